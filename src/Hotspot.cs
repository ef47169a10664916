/*
 * Holds one hotspot as a map from frame index to its point, along with its rollover, lightbox,
 * click and polygon settings. Points on the frames of one row feed a shared ellipse fit:
 * UpdateAutoPath refits it, GetAutoPath plots it, ApplyAutoPath hands the row's keys to it to
 * reposition, and AddPointAtIndex can snap a new point onto it. Every one of these needs at least
 * minSpotsToAutoPath points in the row, and only UpdateAutoPath refits here, so the others see the
 * shape from the last refit. The spot's name is mirrored into its HotspotProjectData. Stored
 * points are scaled and offset into output pixels on request.
 */
namespace Spotter {
  using System;
  using System.Linq;
  using System.IO;

  using System.Drawing;
  using System.Globalization;
  using System.Collections.Generic;

  /// <summary>
  /// Keys are image indices as returned by ImageVault.GetAdjustedImageIndex; a frame with no key
  /// has no point for this spot.
  /// </summary>
  class Hotspot:Dictionary<int,HotspotPoint> {

    /// <summary>
    /// Null or empty input returns an empty string, so callers never get null back.
    /// </summary>
    public static string CRLtoBR( string text ) {
      if( string.IsNullOrEmpty( text ) ) return string.Empty;
      //windows
      text = text.Replace( "\r\n", "<br>" );
      // just in case
      text = text.Replace( "\n\r", "<br>" );
      // mac
      text = text.Replace( "\r", "<br>" );
      // linux
      text = text.Replace( "\n", "<br>" );
      return text;
    }

    public void AddPointAtIndex( int index, HotspotPoint point, ImageVault vault ) {
      // The row is counted before this point is stored, so snapping starts only once five points
      // already exist; polygon spots are never snapped.
      if ( ProjectData.StickToAutoPath && _hotspotEllipse.IsValid && GetRowSpots( vault ).Count >= minSpotsToAutoPath && !_isPoly ) {
        point = _hotspotEllipse.GetStickyPoint( point );        // apply sticky coordinates
      }
      // The indexer replaces any point already at this index instead of throwing as Add would.
      this[index] = point;
    }

    public void AddPointsFromIndex( int pointIndex, ImageVault vault ) {
      // pointIndex is a row position, so it is mapped to the stored key first; with no point
      // there, the method returns and existing points stay untouched.
      int imgIndex = vault.GetAdjustedImageIndex( pointIndex );
      HotspotPoint point;
      if ( !TryGetValue( imgIndex, out point ) ) return;
      // Clearing first is required because Dictionary.Add throws on a key that already exists;
      // afterwards keys 0 to CombinedFileInfos.Count - 1 all hold the same point.
      Clear();
      for ( int i = 0; i < vault.CombinedFileInfos.Count; i++ ) {                       // loop through all frames and add point at index
        Add( i, point );
      }
    }

    public void UpdateAutoPath( ImageVault vault ) {
      // Polygon spots have no auto path, so the fit is left as it is.
      if ( IsPoly ) {
        return;
      }
      try {
        System.Collections.Generic.List<PointF> rowSpots = GetRowSpots( vault );
        // With fewer than five row points, the previous fit is kept rather than reset.
        if ( rowSpots.Count >= minSpotsToAutoPath ) {
          _hotspotEllipse.Recalc( rowSpots );
        }
      } catch ( Exception ) {
      }
    }

    public System.Collections.Generic.List<PointF> GetAutoPath( int canvasWidth, CoordinateSystem coordSystem, ImageVault vault ) {
      // Returns an empty list instead of a plot while the row is short or the fit is not valid;
      // canvasWidth and coordSystem are passed straight to the plot.
      if ( GetRowSpots( vault ).Count < minSpotsToAutoPath || !_hotspotEllipse.IsValid ) {
        return new System.Collections.Generic.List<PointF>();
      }
      return _hotspotEllipse.GetPlot( canvasWidth, coordSystem );
    }

    public void ApplyAutoPath( ImageVault vault ) {
      try {
        // Collects stored keys, not points, so the fit can write back to the matching entries of
        // this dictionary.
        System.Collections.Generic.List<int> rowIndices = new System.Collections.Generic.List<int>();
        for ( int i = 0; i < vault.ImagesNumPerRow; i++ ) {
          int imgIndex = vault.GetAdjustedImageIndex( i );        // get image index from label
          if ( !TryGetDrawingPointValue( imgIndex, out PointF point ) ) continue;
          rowIndices.Add( imgIndex );
        }
        // Unlike UpdateAutoPath this does not check IsPoly; it relies on the fit being valid.
        if ( rowIndices.Count >= minSpotsToAutoPath && _hotspotEllipse.IsValid ) {
          _hotspotEllipse.Apply( this, rowIndices );
        }
      } catch ( Exception ) {
      }
    }

    public System.Collections.Generic.List<PointF> GetRowSpots( ImageVault vault ) {
      // Points come out in row order; frames without a point are skipped. For example, with eight
      // images per row and points on six of them, six points are returned, enough for the auto
      // path.
      System.Collections.Generic.List<PointF> rowSpots = new System.Collections.Generic.List<PointF>();
      for ( int i = 0; i < vault.ImagesNumPerRow; i++ ) {
        int imgIndex = vault.GetAdjustedImageIndex( i );        // get image index from label
        if ( !TryGetDrawingPointValue( imgIndex, out PointF point ) ) continue;
        rowSpots.Add( point );
      }
      return rowSpots;
    }

    /// <summary>
    /// On a miss, point is left at (0,0) and false is returned.
    /// </summary>
    public bool TryGetDrawingPointValue( int index, out PointF point ) {
      point = new PointF();
      if ( TryGetValue( index, out HotspotPoint p ) ) {
        point.X = p.X;
        point.Y = p.Y;
        return true;
      } else {
        return false;
      }
    }

    public PointF ConvertPointToOutputCoordinates( PointF point, ImageDraw resizer, Project project, bool applyCrop = true ) {
      PointF convertedPoint = new PointF();
      // Scaling happens before the crop offset is added. For example, (100,50) with
      // FittedImageScale 0.5, ImageScale 2 and offset (10,20) gives (100,50) then (110,70).
      convertedPoint.X = point.X * resizer.FittedImageScale * project.ImageScale;
      convertedPoint.Y = point.Y * resizer.FittedImageScale * project.ImageScale;
      if ( applyCrop ) {
        convertedPoint.X += resizer.ImageCropOffset.X;
        convertedPoint.Y += resizer.ImageCropOffset.Y;
      }
      return convertedPoint;
    }

    public PointF ConvertToOutputCoordinates( int posIndex, ImageDraw resizer, Project project ) {
      // A missing index yields (0,0) with no crop offset, while a stored point at the origin
      // yields the offset itself.
      if ( !TryGetValue( posIndex, out HotspotPoint point ) ) return new PointF();
      return ConvertPointToOutputCoordinates( new PointF( point.X, point.Y ), resizer, project, true );
    }

    public AdjustableRegionPath PolyPath { get { return _polyPath; } set { _polyPath = value; } }

    public Hotspot() {
      // The name stays empty and the project data is created without a name.
      _projectData = new HotspotProjectData();
    }

    public Hotspot( int prevCount ) {
      // The count is incremented before use, so prevCount 3 gives "spot4".
      _name = "spot" + ++prevCount;
      _projectData = new HotspotProjectData( _name );
    }

    /// <summary>
    /// Copies settings only: the new spot has no frame points, no PolyPath and a fresh ellipse fit;
    /// project data and poly styles are built from the source's via their own constructors.
    /// </summary>
    public Hotspot( int prevCount, Hotspot copySpot ) {
      _name = "spot" + ++prevCount;

      _rolloverText = copySpot.RolloverText;
      _rolloverCDATA = copySpot.RolloverCDATA;
      _rolloverImgPath = copySpot.RolloverImgPath;
      _rolloverTxtCSS = copySpot.RolloverTxtCSS;
      _rolloverImgWidth = copySpot.RolloverImageWidth;
      _rolloverImgWidthMin = copySpot.RolloverImageWidthMin;
      _rolloverImgBckColor = copySpot.RolloverImageBckColor;
      _rolloverImgNoScale = copySpot.RolloverImageNoScale;
      _lightboxShowClose = copySpot.LightboxShowClose;
      _lightboxBackCover = copySpot.LightboxBackCover;
      _lightboxClickActive = copySpot.LightboxClickActive;
      _lightboxPosition = copySpot.LightboxPosition;
      _lbxCloseColor = copySpot.LightboxCloseColor;
      _indicatorImage = copySpot.IndicatorImage;
      _disabled = copySpot.Disabled;

      _xOffset = copySpot.OffsetX;
      _yOffset = copySpot.OffsetY;
      _url = copySpot.URL;
      _urlTarget = copySpot.UrlTarget;
      _clickAction = copySpot.ClickAction;
      _clickData = copySpot.ClickData;
      _clickDataParam = copySpot.ClickDataParam;
      _margin = copySpot.Margin;
      _align = copySpot.Align;
      _renderMode = copySpot.RenderMode;
      _activateOnClick = copySpot.ActivateOnClick;
      _deactivateOnClick = copySpot.DeactivateOnClick;
      _effects = copySpot._effects;
      _link = copySpot._link;
      _alwaysActive = copySpot._alwaysActive;
      _contentFadeIn = copySpot._contentFadeIn;
      _contentFadeOut = copySpot._contentFadeOut;
      _wrap = copySpot._wrap;
      _minIndicatorScale = copySpot.MinIndicatorScale;
      _projectData = new HotspotProjectData( copySpot._projectData );
      // The copy's data goes by the copy's name, which ProjectReader looks the spot up by.
      _projectData.Name = _name;

      _isPoly = copySpot._isPoly;
      _polyStyles = new HotspotPolyStyles( copySpot.PolyStyles );
    }

    /// <summary>
    /// Copies appearance and behaviour only; text, CDATA, image path, URL, target, click action and
    /// data, Disabled, name, project data and polygon settings are left as they are.
    /// </summary>
    public void CopyStyles( Hotspot copySpot ) {
      _rolloverTxtCSS = copySpot.RolloverTxtCSS;
      _rolloverImgWidth = copySpot.RolloverImageWidth;
      _rolloverImgWidthMin = copySpot.RolloverImageWidthMin;
      _rolloverImgBckColor = copySpot.RolloverImageBckColor;
      _rolloverImgNoScale = copySpot.RolloverImageNoScale;
      _lightboxShowClose = copySpot.LightboxShowClose;
      _lightboxBackCover = copySpot.LightboxBackCover;
      _lightboxClickActive = copySpot.LightboxClickActive;
      _lightboxPosition = copySpot.LightboxPosition;
      _lbxCloseColor = copySpot.LightboxCloseColor;
      _indicatorImage = copySpot.IndicatorImage;
      _xOffset = copySpot.OffsetX;
      _yOffset = copySpot.OffsetY;
      _margin = copySpot.Margin;
      _align = copySpot.Align;
      _renderMode = copySpot.RenderMode;
      _activateOnClick = copySpot.ActivateOnClick;
      _deactivateOnClick = copySpot.DeactivateOnClick;
      _effects = copySpot.Effects;
      _link = copySpot.Link;
      _alwaysActive = copySpot.AlwaysActive;
      _contentFadeIn = copySpot.ContentFadeIn;
      _contentFadeOut = copySpot.ContentFadeOut;
      _wrap = copySpot.Wrap;
      _minIndicatorScale = copySpot.MinIndicatorScale;

    }

    /// <summary>
    /// True when any one of the image path, CDATA or text is non-empty.
    /// </summary>
    public bool HasContent { get { return ( RolloverImgPath.Length > 0 || RolloverCDATA.Length > 0 || RolloverText.Length > 0 ); } }

    public bool IsPoly { get { return _isPoly; } set { _isPoly = value; } }

    public HotspotPolyStyles PolyStyles { get { return _polyStyles; } set { _polyStyles = value; } }

    public HotspotProjectData ProjectData { get { return _projectData; } set { _projectData = value; } }

    /// <summary>
    /// Setting the name also renames the project data, keeping both in step.
    /// </summary>
    public string Name { get { return _name; } set { _name = value; _projectData.Name = value; } }
    public string RolloverImgPath { get { return _rolloverImgPath; } set { _rolloverImgPath = value; } }
    public string RolloverText { get { return _rolloverText; } set { _rolloverText = value; } }
    public string RolloverCDATA { get { return _rolloverCDATA; } set { _rolloverCDATA = value; } }
    public string RolloverTxtCSS { get { return _rolloverTxtCSS; } set { _rolloverTxtCSS = value; } }
    public int RolloverImageWidth { get { return _rolloverImgWidth; } set { _rolloverImgWidth = value; } }
    public int RolloverImageWidthMin { get { return _rolloverImgWidthMin; } set { _rolloverImgWidthMin = value; } }
    public string RolloverImageBckColor { get { return _rolloverImgBckColor; } set { _rolloverImgBckColor = value; } }
    public bool LightboxShowClose { get { return _lightboxShowClose; } set { _lightboxShowClose = value; } }
    public bool LightboxBackCover { get { return _lightboxBackCover; } set { _lightboxBackCover = value; } }
    public bool LightboxClickActive { get { return _lightboxClickActive; } set { _lightboxClickActive = value; } }
    public string LightboxPosition { get { return _lightboxPosition; } set { _lightboxPosition = value; } }
    public string LightboxCloseColor { get { return _lbxCloseColor; } set { _lbxCloseColor = value; } }
    public bool RolloverImageNoScale { get { return _rolloverImgNoScale; } set { _rolloverImgNoScale = value; } }
    public string IndicatorImage { get { return _indicatorImage; } set { _indicatorImage = value; } }
    public bool Disabled { get { return _disabled; } set { _disabled = value; } }
    public bool ActivateOnClick { get { return _activateOnClick; } set { _activateOnClick = value; } }
    public bool DeactivateOnClick { get { return _deactivateOnClick; } set { _deactivateOnClick = value; } }

    public int OffsetX { get { return _xOffset; } set { _xOffset = value; } }
    public int OffsetY { get { return _yOffset; } set { _yOffset = value; } }
    public string URL { get { return _url; } set { _url = value; } }
    public URLTarget UrlTarget { get { return _urlTarget; } set { _urlTarget = value; } }
    public string ClickData { get { return _clickData; } set { _clickData = value; } }
    public string ClickDataParam { get { return _clickDataParam; } set { _clickDataParam = value; } }
    public ActionType ClickAction { get { return _clickAction; } set { _clickAction = value; } }
    public string Margin { get { return _margin; } set { _margin = value; } }
    public string Align { get { return _align; } set { _align = value; } }
    /// <summary>
    /// Stored as a plain int rather than as RenderModeTypes.
    /// </summary>
    public int RenderMode { get { return _renderMode; } set { _renderMode = value; } }
    public string Effects { get { return _effects; } set { _effects = value; } }
    public string Link { get { return _link; } set { _link = value; } }
    /// <summary>
    /// Stored as a plain int rather than as AlwaysActiveModes.
    /// </summary>
    public int AlwaysActive { get { return _alwaysActive; } set { _alwaysActive = value; } }

    public int ContentFadeIn { get { return _contentFadeIn; } set { _contentFadeIn = value; } }
    public int ContentFadeOut { get { return _contentFadeOut; } set { _contentFadeOut = value; } }
    public bool Wrap { get { return _wrap; } set { _wrap = value; } }
    public int MinIndicatorScale { get { return _minIndicatorScale; } set { _minIndicatorScale = value; } }

    public void CopyImageToProjectFolder( string destImageFolder ) {
      // FileInfo rejects an empty path, so RolloverImgPath must be set before this is called.
      FileInfo fiSource = new FileInfo( RolloverImgPath );
      DirectoryInfo diDest = new DirectoryInfo( destImageFolder );

      if ( !Directory.Exists( destImageFolder ) ) {          // create directory if it doesn't already exist
        diDest.Create();
      }
      // The destination keeps the source file name inside the target folder.
      string destName = diDest.FullName + "/" + fiSource.Name;
      FileInfo fiDest = new FileInfo( destName );
      // When source and destination resolve to the same file, the copy is skipped; otherwise an
      // existing file of that name is overwritten.
      if ( fiSource.FullName != fiDest.FullName ) {
        File.Copy( RolloverImgPath, destName, true );
      }
    }

    /// <summary>
    /// Values run 0 to 3 in declaration order.
    /// </summary>
    public enum RenderModeTypes {
      GenericRotating = 0,
      RotatingWithFixedRollover,
      FixedNoRotation,
      RotatingLightboxRollover,
    }

    public enum URLTarget {
      /// <summary>
      /// ToString of a member yields the text "_blank" or "_self".
      /// </summary>
      _blank, _self
    }

    public enum ActionType {
      None, StartPlayback, StopPlayback, MoveStepForward, MoveStepBack, PlayToLabel, JumpToLabel, HotspotToggle, ZoomToggle, OpenFullscreen, PlaybackToggle, Callback, ZoomToHotspot, ActivateHotspot
    }


    public enum AlwaysActiveModes {
      None,
      Standard,
      Persistent
    }

    public void PolyStylesFromConfig( string configString ) {
      // Expects background, opacity, background, opacity separated by commas, e.g.
      // "red,0.5,blue,0.8"; parts past the fourth are ignored.
      string[] colors = configString.Split( new[] { ',' } );
      // With fewer than four parts nothing changes, not even IsPoly.
      if ( colors.Length < 4 ) return;

      _isPoly = true;

      // The culture's number format is read-only, so a clone is needed before the separator can be
      // changed; fixing it to "." makes "0.5" parse under any UI culture.
      System.Globalization.NumberFormatInfo floatFormatProvider = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
      floatFormatProvider.NumberDecimalSeparator = ".";
      _polyStyles.InactiveBackground = colors[0];
      _polyStyles.InactiveOpacity = float.Parse( colors[1], floatFormatProvider );
      _polyStyles.ActiveBackground = colors[2];
      _polyStyles.ActiveOpacity = float.Parse( colors[3], floatFormatProvider );
    }

    private int _rolloverImgWidth;
    private int _rolloverImgWidthMin;
    private bool _rolloverImgNoScale;
    private bool _lightboxBackCover;
    private bool _disabled;

    private int _xOffset;
    private int _yOffset;
    private URLTarget _urlTarget;
    private ActionType _clickAction;
    private int _renderMode;
    private bool _activateOnClick;
    private bool _deactivateOnClick;

    private int _alwaysActive;

    private bool _isPoly;
    private AdjustableRegionPath _polyPath;

    private HotspotProjectData _projectData;

    private string _name = string.Empty;
    private string _rolloverText = string.Empty;
    private string _rolloverCDATA = string.Empty;
    private string _rolloverImgPath = string.Empty;
    /// <summary>
    /// Default rollover text style that a new spot starts with.
    /// </summary>
    private string _rolloverTxtCSS = "color:#333333;width:200px;padding:15px 15px;border:1px solid #eeeeee;border-radius:0px;background-color:rgba(255,255,255,1);";
    private string _rolloverImgBckColor = "transparent";
    private bool _lightboxShowClose = true;
    private bool _lightboxClickActive = true;
    private string _lightboxPosition = string.Empty;
    private string _lbxCloseColor = "#a3a3a3";
    private string _indicatorImage = string.Empty;

    private string _url = string.Empty;
    private string _clickData = string.Empty;
    private string _clickDataParam = string.Empty;
    private string _margin = string.Empty;
    private string _align = string.Empty;
    private string _effects = string.Empty;
    private string _link = string.Empty;

    private int _contentFadeIn = constContentFadeIn;
    private int _contentFadeOut = constContentFadeOut;
    private bool _wrap = true;
    private int _minIndicatorScale = constMinIndicatorScale;


    /// <summary>
    /// Each spot owns its own fit; neither copying path shares or copies it.
    /// </summary>
    private HotspotEllipseFit _hotspotEllipse = new HotspotEllipseFit();
    private HotspotPolyStyles _polyStyles = new HotspotPolyStyles();

    /// <summary>
    /// Defaults for the fade and indicator fields; they can be read without an instance.
    /// </summary>
    public const int constContentFadeIn = 300;
    public const int constContentFadeOut = 200;
    public const int constMinIndicatorScale = 100;

    /// <summary>
    /// Shared threshold for snapping, fitting, plotting and applying the auto path.
    /// </summary>
    public const int minSpotsToAutoPath = 5;

  }
}

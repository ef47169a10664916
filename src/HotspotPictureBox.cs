/*
 * Shows a magnifier box that follows the mouse and enlarges the image around either the cursor or
 * the current hotspot's point on the shown frame. Init binds it to a Project and must run first,
 * because every other method reads that project. The UpdateOn methods decide visibility from
 * ShowSpotMagnify and the current spot, pick the image and the center in _realCoord, and then call
 * Draw. Draw renders the view into _bufferedImage and invalidates, and OnPaint copies that buffer
 * to the screen.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Spotter {
    class HotspotPictureBox: PictureBox {

        public HotspotPictureBox() {
            // Double buffering with all painting in WM_PAINT keeps the box from flickering as it
            // is rebuilt on mouse moves, and ResizeRedraw repaints it when its size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        private float _zoomFactor = 2;

        private Image _image;

        private Point _mouseCoord;
        private Point _mouseCoordPrev;
        /// <summary>
        /// Center of the magnified area in image pixels: either the mouse point translated by the
        /// coordinate system or the hotspot point for the frame.
        /// </summary>
        private PointF _realCoord; 

        private Image _bufferedImage;

        Project _project;

        /// <summary>
        /// Keeps the box 50 pixels away from the pointer so it does not sit under it.
        /// </summary>
        private Point _cursorOffset = new Point(50, 50);

        /// <summary>
        /// Half-length of the empty gap at the center of the cross.
        /// </summary>
        private int _crossOpening = 7;

        public void Init(Project project) {
            _project = project;
            _zoomFactor = _project.SpotMagnifyZoom;
            _prevImageIndexInPaint = -1;
            // Starting at (-1, -1) means the first mouse move to a real point differs from the
            // stored one, so it is not skipped.
            _mouseCoord = _mouseCoordPrev = new Point(-1, -1);
            _realCoord = new PointF(-1, -1);
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        private int _prevImageIndexInPaint = -1;

        public void UpdateOnPaint(int curImageIndex) {
            _prevImageIndexInPaint = curImageIndex;
            if (_project.ShowSpotMagnify && _project.HotspotsSettings.CurrentSpot != null) {
                if (!Visible) {
                    Visible = true;
                }
                Image img = _project.ImageVault.DrawingImages[curImageIndex];
                if (img != _image) {
                    _image = img;
                }
                HotspotPoint curPoint;
                // The spot's points are looked up by the adjusted frame index, while DrawingImages
                // is indexed by the raw one. If no point is found, the previous center stays.
                _project.HotspotsSettings.CurrentSpot.TryGetValue(_project.ImageVault.GetAdjustedImageIndex(curImageIndex), out curPoint);
                if (curPoint != null) {
                    _realCoord = new PointF(curPoint.X, curPoint.Y);
                }
                Draw(_project.HotspotsSettings.CurrentSpot, curPoint);
            } else {
                if (Visible) {
                    Visible = false;
                }
            }
        }

        public void UpdateOnMouseMove(Point mousePoint, int curImageIndex, CoordinateSystem coordSys) {
            // Returns at once when the mouse has not moved, so repeated events with the same point
            // do not rebuild the bitmap.
            if (mousePoint.X == _mouseCoord.X && mousePoint.Y == _mouseCoord.Y) {
                return;
            }
            _mouseCoord = mousePoint;

            // The center is updated before the visibility check and follows the mouse even when
            // the frame has a spot point. Here curPoint only places the marker.
            _realCoord = coordSys.TranslatePointToReal(mousePoint);

            if (_project.ShowSpotMagnify && _project.HotspotsSettings.CurrentSpot != null) {
                if (!Visible) {
                    Visible = true;
                }
                _image = _project.ImageVault.DrawingImages[curImageIndex];
                HotspotPoint curPoint;
                _project.HotspotsSettings.CurrentSpot.TryGetValue(_project.ImageVault.GetAdjustedImageIndex(curImageIndex), out curPoint);
                Draw(_project.HotspotsSettings.CurrentSpot, curPoint);
            } else {
                if (Visible) {
                    Visible = false;
                }
            }
        }

        public void UpdateOnMouseWheel(int curImageIndex, int delta) {
            if (_project.ShowSpotMagnify && _project.HotspotsSettings.CurrentSpot != null) {
                _zoomFactor = _project.SpotMagnifyZoom;
                HotspotPoint curPoint;
                _project.HotspotsSettings.CurrentSpot.TryGetValue(_project.ImageVault.GetAdjustedImageIndex(curImageIndex), out curPoint);

                float newZoom;
                if (delta > 0) {
                    newZoom = _zoomFactor + 0.1f;
                } else {
                    newZoom = _zoomFactor - 0.1f;
                }
                // Each wheel event steps the zoom by 0.1 whatever the size of delta, and results
                // outside 1 to 5 are refused. For example, at 4.95 a step up gives 5.05, which is
                // over 5, so 4.95 is kept.
                _project.SpotMagnifyZoom = newZoom > 5 || newZoom < 1 ? _zoomFactor : newZoom;
                _zoomFactor = _project.SpotMagnifyZoom;
                Draw(_project.HotspotsSettings.CurrentSpot, curPoint);
            }
        }

        /// <summary>
        /// Flips the project-wide ShowSpotMagnify flag only while a spot is selected, and recenters
        /// on that spot's point when turning the magnifier on.
        /// </summary>
        public void UpdateOnKeyToggle(int curImageIndex) {
            if (_project.HotspotsSettings.CurrentSpot != null) {
                _project.ShowSpotMagnify = !_project.ShowSpotMagnify;
                Visible = _project.ShowSpotMagnify;
                if (_project.ShowSpotMagnify) {
                    _image = _project.ImageVault.DrawingImages[curImageIndex];
                    HotspotPoint curPoint;
                    _project.HotspotsSettings.CurrentSpot.TryGetValue(_project.ImageVault.GetAdjustedImageIndex(curImageIndex), out curPoint);
                    if (curPoint != null) {
                        _realCoord = new PointF(curPoint.X, curPoint.Y);
                    }
                    Draw(_project.HotspotsSettings.CurrentSpot, curPoint);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe) {
            if (DesignMode) {
                base.OnPaint(pe);
                return;
            }
            // Before the first Draw there is no buffer, so normal PictureBox painting is used.
            if (_bufferedImage == null) {
                base.OnPaint(pe);
                return;
            }
            Image?.Dispose();
            pe.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            pe.Graphics.DrawImage(_bufferedImage, new Rectangle(0, 0, _bufferedImage.Width, _bufferedImage.Height));
        }

        /// <summary>
        /// Needs _image, which the UpdateOn methods set. With a 200 by 200 box and zoom 2, a 200 by
        /// 200 source square centered on _realCoord is stretched into a 400 by 400 bitmap. Its
        /// middle 200 by 200 part, starting at offset (400 - 200) / 2 = 100, is then shown, so the
        /// middle 100 by 100 image pixels appear at twice their size.
        /// </summary>
        public void Draw(Hotspot spot, HotspotPoint currentPosition) {
            _zoomFactor = _project.SpotMagnifyZoom;

            // Positions the box from the last mouse point stored by UpdateOnMouseMove, shifted by
            // the 50-pixel offset.
            Top = _mouseCoord.Y + _cursorOffset.X;
            Left = _mouseCoord.X + _cursorOffset.Y;

            int realWidth = _image.Width;
            int realHeight = _image.Height;

            int halfWidth = Width / 2;
            int halfHeight = Height / 2;

            int bmpWidth = (int)(Width * _zoomFactor);
            int bmpHeight = (int)(Height * _zoomFactor);

            Bitmap zoomBitmap = new Bitmap(bmpWidth, bmpHeight, _image.PixelFormat);

            using (Graphics gr = Graphics.FromImage(zoomBitmap)) {
                // Top-left corner of the source square in image pixels. It can be negative or lie
                // past the image edge near the borders.
                float fragmentX = _realCoord.X - halfWidth;
                float fragmentY = _realCoord.Y - halfHeight;
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                gr.DrawImage(_image, new Rectangle(0, 0, zoomBitmap.Width, zoomBitmap.Height), new Rectangle((int)fragmentX, (int)fragmentY, Width, Height), GraphicsUnit.Pixel);
                if (currentPosition != null) {
                    using (SolidBrush br = new SolidBrush(spot.ProjectData.PathSelColor)) {
                        // The marker is a 10-pixel circle. Its offset inside the source square is
                        // scaled by the zoom, and 5 is subtracted to center it.
                        gr.FillEllipse(br, ((currentPosition.X - fragmentX) * _zoomFactor) - 5, ((currentPosition.Y - fragmentY) * _zoomFactor) - 5, 10f, 10f);
                    }
                }

                //Scale to viewed resulting fragment
                var frame = new Bitmap(Width, Height);
                using (var gr1 = Graphics.FromImage(frame)) {
                    gr1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    gr1.DrawImage(zoomBitmap, new Rectangle(0, 0, Width, Height), (bmpWidth - Width) / 2, (bmpHeight - Height) / 2, Width, Height, GraphicsUnit.Pixel);
                    zoomBitmap.Dispose();

                    //Draw cross
                    using (Pen pen = new Pen(spot.ProjectData.PathColor, spot.ProjectData.PathWidth)) {
                        //top vertical
                        gr1.DrawLine(pen, halfWidth, 10, halfWidth, halfHeight - _crossOpening);
                        //bottom vertical
                        gr1.DrawLine(pen, halfWidth, Height - 10, halfWidth, halfHeight + _crossOpening);
                        //left horizontal
                        gr1.DrawLine(pen, 10, halfHeight, halfWidth - _crossOpening, halfHeight);
                        //right horizontal
                        gr1.DrawLine(pen, Width - 10, halfHeight, halfWidth + _crossOpening, halfHeight);
                    }
                    //Draw frame
                    using (Pen pen = new Pen(System.Drawing.Color.White, 4)) {
                        // The 4-pixel pen is centered on the rectangle, so an inset of 2 puts its
                        // outer edge on the box border.
                        gr1.DrawRectangle(pen, 2, 2, Width - 4, Height - 4);
                    }
                }
                // The old buffer is disposed only once the new frame is ready to replace it.
                if (_bufferedImage != null) {
                    _bufferedImage.Dispose();
                }
                _bufferedImage = frame;
            }

            Invalidate();
        }
    }
}

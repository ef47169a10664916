/*
 * Hosts the main editing window: it loads a project into _project, shows one frame at a time in
 * the preview picture box, and lets the user spin through frames by dragging, keys, the wheel,
 * arrow buttons, playback and inertia timers. Every navigation path ends in RotateNext or
 * RotatePrev, then OnCurrentImageIndexChanged tells the panes and DrawImage renders the frame. A
 * background thread prefetches the neighbouring frame into _bitmapThreadBuffer, and both sides
 * take lock(this) on the form to share that buffer and _project. Tab panes report changes as bit
 * flags through OnPaneValuesChanged, and SetActiveEdits tracks unsaved work for the save prompts.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Spotter
{
	/// <summary>
	/// PriteTia 360 SpotEditor main window
	/// </summary>
	public partial class SpotterForm : System.Windows.Forms.Form
	{
		#region TYPES, VARIABLES AND CONSTRUCTOR

		#region Control declarations
		private PreviewPictureBox _uiPicBox;
		private LabelButton  _uiNextBtn;
		private LabelButton  _uiPrevBtn;
		private LabelButton  _uiSetFolderBtn;
		private System.Windows.Forms.FolderBrowserDialog _uiFolderBrowserDlg;
		private LabelButton  _uiLoadBtn;
		private LabelButton  _uiSaveBtn;
		private System.Windows.Forms.SaveFileDialog _uiSaveDialog;
		private System.Windows.Forms.ContextMenuStrip _uiPicBoxContextMenu;
		private System.Windows.Forms.ToolStripMenuItem deleteCurrentPathToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteCurrentSpotToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.TabControl _uiPanesTabControl;
		private LabelButton _uiCloseBtn;
		private LabelButton  _uiPreviewBtn;
		private System.Windows.Forms.TabPage _uiUserInterfaceTab;
		private UserInterfacePane _uiInterfacePane;
		private System.Windows.Forms.TabPage _uiControlTab;
		private ControlPane _uiControlPane;
		private System.Windows.Forms.TabPage _uiImagesTab;
		private ImagePane _uiImagePane;
		private System.Windows.Forms.ToolStripMenuItem propagateCurrentSpotToAllToolStripMenuItem;
		private LabelButton _uiPlayBtn;
		private System.Windows.Forms.TabPage _uiHotspotTab;
		private HotspotPane _uiHotspotPane;
		private LabelButton  _uiZoomInBtn;
		private LabelButton _uiAboutBtn;
		private System.Windows.Forms.Panel panel2;
		private LabelButton _uiSpotOnOffBtn;
		private System.Windows.Forms.Label _uiImageNameLbl;
		private System.Windows.Forms.Label _uiImageInfoLbl;
		private LabelButton  _uiHelpBtn;
		private System.Windows.Forms.Panel panel1;
		private LabelButton  _uiGetProButton;
		private LabelButton  _uiClipboxOnOffBtn;
		private LabelButton  _uiToolbarGuideBtn;
		private LabelButton  _uiImageGuideBtn;
		private LabelButton  _uiGridGuideBtn;
		private LabelButton  _uiCenterGuideBtn;
		private System.Windows.Forms.ToolTip _uiTooltip;
		private LabelButton  _uiCreateGifBtn;
		/// <summary>
		/// Maps a mode key to the cursor shown over the preview; SetPicCursor reads the "hotspot"
		/// and "imgpath" entries added in the constructor.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, System.Windows.Forms.Cursor> _cursors = 
			new System.Collections.Generic.Dictionary<string, System.Windows.Forms.Cursor>();

		private LabelButton  _uiRowUpBtn;
		private LabelButton  _uiRowDownBtn;
		private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
		private HotspotPictureBox _uiHotspotPicBox;
		private System.Windows.Forms.ToolStripMenuItem magnifyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toggleOnOffToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem increaseZoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decreaseZoomToolStripMenuItem;
		private IntegrationControl _uiIntegrationControl;
		private System.Windows.Forms.Label _uiIntegrationBtn;
		private LabelButton  _uiCreateZipBtn;
		#endregion


		#region Application constant declarations
		private Project _project = new Project();
		/// <summary>
		/// Index of the frame shown within the current row; -1 means no project or no images, and
		/// most handlers return early on that value.
		/// </summary>
		private int _curImageIndex = -1;
		/// <summary>
		/// Index that DrawScaledImage last drew; comparing it with _curImageIndex tells whether the
		/// frame changed and a new prefetch is due.
		/// </summary>
		private int _prevImageIndex = -1;
		/// <summary>
		/// Index the prefetch thread last saw as current; comparing it with _curImageIndex gives
		/// the direction of travel when choosing which neighbour to prefetch.
		/// </summary>
		private int _prevImageBuffIndex = -1;
		#endregion


		#region Control supporting declarations
		/// <summary>
		/// Runs every 500 ms while the pointer is over the preview and gives it focus, so arrow and
		/// Delete keys reach the frame handlers.
		/// </summary>
		private System.Windows.Forms.Timer _picBoxSelectTimer    = new System.Windows.Forms.Timer();
		/// <summary>
		/// After a fast resize, fires after 1000 ms to redraw once more when _redrawBicubic is set.
		/// </summary>
		private System.Windows.Forms.Timer _bicubicRedrawTimer   = new System.Windows.Forms.Timer();
		/// <summary>
		/// Samples the pointer position at the rotation tick rate and turns horizontal movement
		/// into frame steps.
		/// </summary>
		private System.Windows.Forms.Timer _dragTimer            = new System.Windows.Forms.Timer();
		/// <summary>
		/// Delay of 300 ms between pressing an arrow button and the start of auto-repeat.
		/// </summary>
		private System.Windows.Forms.Timer _clickWaitTimer       = new System.Windows.Forms.Timer();
		/// <summary>
		/// Repeats frame steps while an arrow button is held.
		/// </summary>
		private System.Windows.Forms.Timer _clickTimer           = new System.Windows.Forms.Timer();
		/// <summary>
		/// Steps frames while playback is on; its interval is one frame's share of the rotation
		/// period.
		/// </summary>
		private System.Windows.Forms.Timer _playbackTimer        = new System.Windows.Forms.Timer();
		/// <summary>
		/// Keeps spinning after a fast drag, with an interval that grows until it passes the
		/// configured maximum.
		/// </summary>
		private System.Windows.Forms.Timer _intertiaTimer        = new System.Windows.Forms.Timer();
		/// <summary>
		/// Polls until the window sizer has finished before a project passed at startup is opened.
		/// </summary>
		private System.Windows.Forms.Timer _projLoadTimer        = new System.Windows.Forms.Timer();
		/// <summary>
		/// Delays the expired-license prompt until the window has been shown and sized.
		/// </summary>
		private System.Windows.Forms.Timer _licCloseTimer        = new System.Windows.Forms.Timer();
		/// <summary>
		/// Set when the last draw used the fast resize, so the bicubic timer knows one more
		/// full-quality draw is owed.
		/// </summary>
		private bool _redrawBicubic = true;
		private bool _drawSpots = true;
		private bool _stopInertia = false;
		/// <summary>
		/// Holds the time of mouse down, then TryInertia overwrites it with the drag duration in
		/// ms.
		/// </summary>
		private float _dragTimeCount = 0;
		/// <summary>
		/// Holds the _totalMouseMove value at mouse down, then TryInertia overwrites it with the
		/// pixels moved during the drag.
		/// </summary>
		private float _dragMoveCount = 0;
		/// <summary>
		/// Running total of horizontal pointer travel in pixels since the form opened; drags are
		/// measured as differences of it.
		/// </summary>
		private int _totalMouseMove = 0;
		/// <summary>
		/// Milliseconds of drag-timer ticks since the pointer last changed x; a value of 120 or
		/// more means the drag had stalled and inertia is skipped.
		/// </summary>
		private int _sameDragPosSkipTime = 0;
		private float _lastDragSpeed = 0;
		private int _inertiaStartTime = 0;
		private int _lastWheelTickCount = 0;
		private bool _isZoomedInViewing      = false;
		private bool _activeEdits            = false;
		private string _appTitle             = String.Empty;
		private bool _isMouseDown            = false;
		private bool _leftArrowPressed       = false;
		private bool _playbackOn             = false;
		private int  _lastMouseXCoord        = 0;
		private int  _currentMouseXCoord     = 0;
		/// <summary>
		/// Records which user-level direction the last step took, so playback and inertia can keep
		/// going the same way.
		/// </summary>
		private int  _lastRotationDir        = 0;
		/// <summary>
		/// Project path passed on the command line; opened after the window is shown.
		/// </summary>
		private string _prjFilePathOnClick   = String.Empty;
		private SpotterFormSizer _formSizer  = null;
		/// <summary>
		/// Watermark-like canvas object picked by the last mouse down; it is tried first for hit
		/// tests after path effects.
		/// </summary>
		private ICanvasObject _selectedCanvasObj = null;
		/// <summary>
		/// Object under the pointer at mouse down; set only while the button is held and cleared on
		/// mouse up.
		/// </summary>
		private IMouseHitTarget _draggedMouseHitObj = null;
		private System.Collections.Generic.IList<IConfigPane> _configPanes = new
			System.Collections.Generic.List<IConfigPane>();
		// Rendering
		private ImageDraw _imageDraw = new ImageDraw();
		/// <summary>
		/// Separate drawer for the prefetch thread, so its resize state never mixes with the drawer
		/// used on the UI thread.
		/// </summary>
		private ImageDraw _imageBufferDraw = new ImageDraw();
		#endregion


		#region Image loading buffer variables and functions

		private System.Threading.Thread _applyEffectsThread = null;
		private System.Threading.Thread _bitmapBufferThread = null;
		/// <summary>
		/// Holds at most one prefetched, already scaled bitmap keyed by frame index; the prefetch
		/// thread clears it before adding, and DrawScaledImage either takes the entry or disposes
		/// it.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, System.Drawing.Bitmap> _bitmapThreadBuffer = 
			new System.Collections.Generic.Dictionary<int, System.Drawing.Bitmap>();
		/// <summary>
		/// Auto-reset signal that wakes the prefetch thread once per frame change; each Set
		/// releases a single WaitOne.
		/// </summary>
		private System.Threading.EventWaitHandle _bitmapBufferEvent = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
		/// <summary>
		/// True while the pointer is over the preview; the key handlers act only then.
		/// </summary>
		private bool _isPixBoxFocused = false;
		/// <summary>
		/// Set once the window sizer reports its state is loaded; project loading and the new and
		/// open buttons wait for it.
		/// </summary>
		private bool _sizerUpdateFinished = false;
		private System.Threading.Thread _registerThread;
		/// <summary>
		/// Set by InitLicenseType whenever a stored code exists, and cleared only when that code
		/// passes validation and is not past its expiry.
		/// </summary>
		private bool _isExpiredLicense = false;

		#endregion


		#region Constructor/Control initializer
		/// <summary>
		/// Constructor
		/// </summary>
		public SpotterForm(string projectFilePath)
		{
			// Settings are read first, since the license code, selected tab and last paths used
			// below all come from the config.
			AppConfig.CONFIG.ReadAppConfig();
			this.InitializeComponent();
			// Must run before CreateMacMenu, which adds the license and buy items only when
			// _licenseType is still Trial.
			InitLicenseType();
			CreateMacMenu();

			_prjFilePathOnClick = projectFilePath;
			_formSizer  = new SpotterFormSizer(this, _uiIntegrationControl);
			// Keeps the base title so UpdateAppTitle and ResetAll can rebuild it around the
			// project name.
			_appTitle   = this.Text;
			_uiPanesTabControl.SelectedTab = _uiUserInterfaceTab;

			// Order of this list is the order Save, ResetAll and SetCurrentImage visit the panes.
			_configPanes.Add(_uiInterfacePane);
			_configPanes.Add(_uiControlPane);
			_configPanes.Add(_uiImagePane);
			_configPanes.Add(_uiHotspotPane);
			_uiImagePane.ImageChanged += OnImagePaneImageChanged;

			foreach (IConfigPane pane in _configPanes)
				pane.ValuesChanged += OnPaneValuesChanged;

			_uiPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			_uiPicBox.MouseWheel += OnPicBoxMouseWheel;
			_uiPicBox.MouseEnter += OnPicBoxMouseEnter;
			_uiPicBox.MouseLeave += OnPicBoxMouseLeave;
			_uiPicBox.MouseMove  += OnPicBoxMouseMove;
			_uiPicBox.MouseDown  += OnPicBoxMouseDown;
			_uiPicBox.MouseUp    += OnPicBoxMouseUp;
			_uiPicBox.MouseDoubleClick += OnPicBoxDoubleClick;

			// Restores the saved tab before the change handler is attached, so the restore neither
			// rewrites the config nor triggers InitPanes.
			_uiPanesTabControl.SelectedIndex = AppConfig.CONFIG.AppSelectedTab;
			_uiPanesTabControl.SelectedIndexChanged += OnTabControlSelectedIndexChanged;

			_cursors.Add("hotspot", Cursors.Cross);
			_cursors.Add("imgpath", Cursors.Arrow);
			// The empty project made in the field initializer has no selected path effect, so this
			// picks the tab-based cursor.
			SetPicCursor();

			_picBoxSelectTimer.Interval = 500;
			_picBoxSelectTimer.Tick += OnSelectTimerTick;
			_bicubicRedrawTimer.Interval = 1000;
			_bicubicRedrawTimer.Tick += OnBicubicRedrawTimerTick;

			// Lets the form see key events before the focused child, which OnKeyDown relies on.
			this.KeyPreview = true;

			InitializeImageControlTimers();
			// Starts with project controls disabled; only new and open become usable once the
			// sizer has loaded.
			EnableControls(false);
			
			// The prefetch thread runs for the life of the process and sleeps on
			// _bitmapBufferEvent between frame changes; as a background thread it does not keep
			// the process alive.
			_bitmapBufferThread = new System.Threading.Thread(BitmapBufferThread);
			_bitmapBufferThread.IsBackground = true;
			_bitmapBufferThread.Start();

			// The buy button is shown only while the license type is still Trial after
			// InitLicenseType.
			_uiGetProButton.Visible = (LicenseType == Portable.Licensing.LicenseType.Trial);
			_formSizer.LoadStateEvent += OnSizerLoadStateEvent;

			// Only wires the watcher; it starts watching when a project is loaded.
			InitProjectMon();
		}

		/// <summary>
		/// Runs when the sizer finishes loading its state: unlocks new and open, then starts the
		/// registration check on a separate thread, passing the event source along.
		/// </summary>
		private void OnSizerLoadStateEvent(object sender) 
		{
			_sizerUpdateFinished = true;
			_uiSetFolderBtn.Enabled = true;
			_uiLoadBtn.Enabled = true;

			// The check sleeps for three seconds, so it runs off the UI thread to keep the window
			// responsive.
			_registerThread = new System.Threading.Thread(RegisterThread);
			_registerThread.Start(sender);
		}

		/// <summary>
		/// Treats the sender as an UpdatesChecker; any other sender type, or null, leaves nothing
		/// to check. A failed Register shows a message and closes the window, marshalled to the UI
		/// thread with BeginInvoke.
		/// </summary>
		private void RegisterThread(object sender)
		{
			System.Threading.Thread.Sleep(3000);
			var checker = sender as UpdatesChecker;
			if (checker != null && !checker.Register()) 
			{
				this.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
				{
					CustomMessageForm.ShowAndResult(this, "Installation issue detected. Please contact support@vendor.example",
						CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
					Close();
				});
				
			}
		}
		/// <summary>
		/// Both delayed actions use 500 ms timers so they start after the first layout pass instead
		/// of inside it.
		/// </summary>
		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);

			if (!string.IsNullOrEmpty(_prjFilePathOnClick))
			{
				// finish up the drawing after some delay to let everything get sized
				_projLoadTimer.Interval = 500;
				_projLoadTimer.Tick += OnProjectDelayLoad;
				_projLoadTimer.Start();
			}

			if (_isExpiredLicense)
			{
				// finish up the drawing after some delay to let everything get sized
				_licCloseTimer.Interval = 500;
				// One-shot handler: the timer is stopped and disposed on its first tick. Entering
				// a code and pressing OK stores it in the config; any other result closes the
				// window.
				_licCloseTimer.Tick += delegate (object sender, System.EventArgs timerEvent)
				{
					_licCloseTimer.Stop();
					_licCloseTimer.Dispose();
					CustomMessageForm.ShowAndResult(this, "License expired. Upgrade is required to use this version of the software.",
						CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
					LicenseForm licenseForm = new LicenseForm(true);
					licenseForm.SoftwareCode = AppConfig.CONFIG.SoftwareCode;
					if (licenseForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						AppConfig.CONFIG.SoftwareCode = licenseForm.SoftwareCode;
					}
					else
					{
						Close();
					}

				};
				_licCloseTimer.Start();
			} 



		}

		/// <summary>
		/// Entry point for opening a project from outside the UI thread or while it is busy;
		/// BeginInvoke queues the load on the form's message loop.
		/// </summary>
		public void XamarinDelayLoad(string prjFilePath)
		{
			this.BeginInvoke((System.Action<string>)PrepareProjectLoad, prjFilePath);
		}

		/// <summary>
		/// Polls every 500 ms and does nothing until the sizer has finished, then stops itself and
		/// queues the load of the startup path.
		/// </summary>
		private void OnProjectDelayLoad(object sender, System.EventArgs e)
		{
			if (_sizerUpdateFinished)
			{
				_projLoadTimer.Stop();
				_projLoadTimer.Dispose();
				
				if (!string.IsNullOrEmpty(_prjFilePathOnClick))
				{
					this.BeginInvoke((System.Action<string>)PrepareProjectLoad, _prjFilePathOnClick);
				}
			}
		
		}
		#endregion

		#endregion


		#region License validations

		/// <summary>
		/// Init license mode from the stored software code and validate expiry date. 
		/// </summary>
		private void InitLicenseType()
		{
			// Any exception, including a malformed code, is swallowed, which leaves the type at
			// Trial and, if a code was stored, the expired flag set.
			try
			{
				if (!String.IsNullOrEmpty(AppConfig.CONFIG.SoftwareCode))
				{
					// Set before parsing, so a code that fails to load, verify or validate is
					// treated as expired; only a code that passes every check reaches the real
					// expiry test below.
					_isExpiredLicense = true;
					Portable.Licensing.License license = Portable.Licensing.License.Load(AppConfig.CONFIG.SoftwareCode);

					// The signature is checked twice, once directly and once within the validation
					// chain, against the same embedded key string.
					if (license.VerifySignature("MIIBKjCB4wYHKoZIzj0CWRKI0eYBGUOfKpkfvrzZDIBGPuOF/////cBXAQYEIYDKVRKPVAFGBVH///////////////3hGiBe/////jIMQXQIAPNEKGIJWUGIMON///////////////hYPGjWUszrAnIuc+h5UBuPolcaDWdycQPq2tkQWT7z8aIVRbGBmH44TMkvTHWkFvusJ97nf5UuezSTFKHzA2Nj8RsKF/a74zFyzQWqmiT6eM3qE2W8uRkE9TgByuZjZX////4VGREN//////////+76dulshvtsDU4aoW8HsHXQgAMG9UBHHDs1/HmaqpehA1AoT231JgNfZCilded44zpbgMwi8l/ScG97pHeADvPe459GoLlXBMFNtCEA0QQcOvg7cAFxg7="))
					{
						var validationFailures = license.Validate()
							.Signature("MIIBKjCB4wYHKoZIzj0CWRKI0eYBGUOfKpkfvrzZDIBGPuOF/////cBXAQYEIYDKVRKPVAFGBVH///////////////3hGiBe/////jIMQXQIAPNEKGIJWUGIMON///////////////hYPGjWUszrAnIuc+h5UBuPolcaDWdycQPq2tkQWT7z8aIVRbGBmH44TMkvTHWkFvusJ97nf5UuezSTFKHzA2Nj8RsKF/a74zFyzQWqmiT6eM3qE2W8uRkE9TgByuZjZX////4VGREN//////////+76dulshvtsDU4aoW8HsHXQgAMG9UBHHDs1/HmaqpehA1AoT231JgNfZCilded44zpbgMwi8l/ScG97pHeADvPe459GoLlXBMFNtCEA0QQcOvg7cAFxg7=")
							.AssertValidLicense().ToList();

						// An empty failure list means every assertion passed; only then are the
						// license type and its expiry applied.
						if (validationFailures != null && validationFailures.Count() == 0)
						{
							_licenseType = license.Type;
							_isExpiredLicense = AppConfig.IsLicenseExpired(license);
						}
					}
				}
			} catch (Exception)
			{
			}
		}

		/// <summary>
		/// Static so other windows can read the license mode without a form reference; it stays
		/// Trial unless InitLicenseType accepted a stored code.
		/// </summary>
		public static Portable.Licensing.LicenseType LicenseType
		{
			get { return _licenseType; }
		}

		
		#endregion



		#region TabControl

		/// <summary>
		/// Event handler when selected tab is changed
		/// </summary>
		private void OnTabControlSelectedIndexChanged(object sender, System.EventArgs eventArgs)
		{
			// Persists the tab so the next start reopens on it.
			AppConfig.CONFIG.AppSelectedTab = _uiPanesTabControl.SelectedIndex;

			// Release current path effect for selection in preview
			if (_project != null && _project.SelectedPathEffect != null)
			{
				// A path effect picked on one tab must not stay armed on another, so switching
				// tabs clears the selection and repaints without its outline.
				_project.SelectedPathEffect.Selected = false;
				_project.SelectedPathEffect = null;
				_uiPicBox.Invalidate();
			}
			// Initialises only the pane on the newly selected tab.
			InitPanes();
		}

		#endregion TabControl

		/// <summary>
		/// Sets the picture box cursor depending on the current state
		/// </summary>
		private void SetPicCursor()
		{
			// Precedence: a selected path effect decides first, then the hotspot tab, otherwise
			// the hand cursor for dragging.
			if (_project.SelectedPathEffect != null)
			{
				if (_project.SelectedPathEffect.Type != ImagePathEffectType.HotspotPath)
				{
					// An unfinished non-hotspot path shows the drawing cursor; once finished the
					// hand returns since clicks then select or drag.
					if (!_project.SelectedPathEffect.IsFinished)
					{
						_uiPicBox.Cursor = _cursors["imgpath"];
					}
					else
					{
						_uiPicBox.Cursor = Cursors.Hand;
					}
				} 
				else
				{
					// Hotspot paths are tracked per image, so completeness is checked for the
					// current file name.
					System.IO.FileInfo info = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true);
					if (_project.SelectedPathEffect.IsCompleteForImage(info.Name))
					{
						_uiPicBox.Cursor = Cursors.Hand;
					}
					else
					{
						_uiPicBox.Cursor = _cursors["imgpath"];
					}
				}
			}
			else if (_uiPanesTabControl.SelectedTab == _uiHotspotTab)
			{
				_uiPicBox.Cursor = _cursors["hotspot"];
			}
			else
			{
				_uiPicBox.Cursor = Cursors.Hand;
			}
		}

		#region Initializers called on Tab page selection

		/// <summary>
		/// Initializes the right control pane
		/// </summary>
		private void InitPanes()
		{
			// Panes are found by comparing their parent with the selected tab page, so only the
			// visible pane is loaded with the project and current frame.
			foreach (IConfigPane configPane in _configPanes)
			{
				try
				{
					System.Windows.Forms.UserControl pane = configPane as System.Windows.Forms.UserControl;
					if (pane != null && pane.Parent == _uiPanesTabControl.SelectedTab)
					{
						configPane.Init(_project);
						if (_curImageIndex >= 0)
						{
							System.IO.FileInfo info = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true);
							if (info != null)
								configPane.SetCurrentImage(_curImageIndex, info.Name);
						}
					}
				}
				catch (System.Exception ex)
				{
					// An error in one pane is shown and the loop moves on to the others.
					CustomMessageForm.ShowAndResult(this, ex.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
				}
			}
		}

		/// <summary>
		/// All external message events received here
		/// </summary>
		private void OnPaneValuesChanged(IParentNotify parent, NotifyMessages.PaneMessages paneMessage)
		{
			// Panes and the publish forms both raise this; the parent is cast to a pane for the
			// flags that need one and may be null otherwise.
			IConfigPane pane = parent as IConfigPane;
			// Each flag is tested on its own, so one message can trigger several actions, always
			// in this order.
			if ((paneMessage & NotifyMessages.PaneMessages.AllImagesRemoved) == NotifyMessages.PaneMessages.AllImagesRemoved)
			{
				// With no images left DrawImage takes its empty branch, clearing the preview and
				// leaving the index at -1.
				_curImageIndex = -1;
				DrawImage(_curImageIndex);
				_uiImageNameLbl.Text = string.Empty;
				_uiImageInfoLbl.Text = string.Empty;
			}
			if ((paneMessage & NotifyMessages.PaneMessages.ValuesChanged) == NotifyMessages.PaneMessages.ValuesChanged)
			{
				if (pane != null)
				{
					pane.Save();
				}
				SetActiveEdits(true);
			}
			if ((paneMessage & NotifyMessages.PaneMessages.InvlidateView) == NotifyMessages.PaneMessages.InvlidateView)
			{
				// Forces a quick resize now; setting _redrawBicubic afterwards lets the bicubic
				// timer replace it with the full-quality draw.
				_imageDraw.ForceFastResize = true;
				UpdatePixBoxColor();
				DrawImage(_curImageIndex);
				_redrawBicubic = true;
			}
			if ((paneMessage & NotifyMessages.PaneMessages.RedrawLayers) == NotifyMessages.PaneMessages.RedrawLayers)
			{
				_uiPicBox.Invalidate();
			}
			if ((paneMessage & NotifyMessages.PaneMessages.ApplyImageEdits) == NotifyMessages.PaneMessages.ApplyImageEdits)
			{
				// Batch effects run only for non-trial licenses; playback is stopped first so
				// frames do not change while files are rewritten.
				if (LicenseType != Portable.Licensing.LicenseType.Trial)
				{
					StopPlayback();
					_applyEffectsThread = new System.Threading.Thread(ApplyEffectsThreadFunc);
					_applyEffectsThread.IsBackground = true;
					_applyEffectsThread.Start();
				}
				else
				{
					string msg = "Image filters, watermarks and path tools are included for demo purposes and cannot be applied to the originals or published images in the free edition. Please get PRO license (visit http://www.vendor.example).";
					CustomMessageForm.ShowAndResult(this, msg, CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
				}
			}
			if ((paneMessage & NotifyMessages.PaneMessages.SwitchToZoomedIn) == NotifyMessages.PaneMessages.SwitchToZoomedIn)
			{
				// Turning on the viewer box preview before ZoomIn draws the frame zoomed and
				// framed in one pass.
				_project.ClicboxPreview = true;
				ZoomIn();
			}
			// Timers and arrow buttons depend on rotation and image-count settings, so they are
			// rebuilt only when the control or image pane applies changes.
			if ((paneMessage & NotifyMessages.PaneMessages.ApplyChanges) == NotifyMessages.PaneMessages.ApplyChanges && pane != null)
			{
				if (pane.Type == "ControlPane" || pane.Type == "ImagePane")
				{
					RecalculateImageControlTimers();
					UpdateArrowControls(true);
				}
			}
		}

		/// <summary>
		/// Thread safe event notification method from ImageVault, which batch effects on all images
		/// </summary>
		/// <param name="imageIndex"></param>
		private void ImageEffectProcessedThreadCallback(int imageIndex)
		{
			// Called from the worker thread for each processed image; BeginInvoke moves the label
			// update to the UI thread.
			this.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
			{
				_uiImageNameLbl.Text = String.Format("Processing image {0} if {1}... Please wait",
					imageIndex, _project.ImageVault.CombinedFileInfos.Count);
				_uiImageNameLbl.Refresh();
			});
		}

		/// <summary>
		/// Applies effect on all images as Batch process
		/// </summary>
		private void ApplyEffectsThreadFunc()
		{
			// Runs on a background thread: the form is disabled through the UI thread before the
			// vault rewrites images, so no input can change the project meanwhile.
			this.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
			{
				_uiImageNameLbl.Text = "Please wait...";
				_uiImageNameLbl.Refresh();
				this.Enabled = false;
			});
			// Either every image or only the one at the adjusted current index is processed.
			if (_project.ApplyEffectsToAll)
				_project.ImageVault.ApplyImageEffectsToAll(_project.ImageEffects, ImageEffectProcessedThreadCallback);
			else
				_project.ImageVault.ApplyImageEffectsToSingle(_project.ImageVault.GetAdjustedImageIndex(_curImageIndex),
					_project.ImageEffects);

			// Update UI after all effects complete
			this.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
			{
				// The effects are now baked into the images, so they are removed from the project
				// before the form is re-enabled and redrawn.
				_project.ImageEffects.RemoveEffects(true);
				this.Enabled = true;
				DrawImage(_curImageIndex);
			});
		}
		#endregion Initializers called on Tab page selection


		#region Overrides
		/// <summary>
		/// Override for window resize event
		/// </summary>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);

			// Skipped when minimized, where the picture box has no useful size, and when no frame
			// is shown.
			if (WindowState != System.Windows.Forms.FormWindowState.Minimized && _curImageIndex >= 0)
			{
				_uiZoomInBtn.Enabled = true;
				DrawImage(_curImageIndex);
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Offers to save before the integration object is torn down and the window closes.
			NeedSaveActiveEditsCheck();
			if (_project != null && _project.Integration != null)
			{
				_project.Integration.Destroy();
			}
			base.OnClosing(e);
		}
		#endregion Overrides


		#region Events


		/// <summary>
		/// Event on timer for checking selection
		/// </summary>
		private void OnSelectTimerTick(object sender, System.EventArgs e)
		{
			// Keeps keyboard focus on the preview while hovered so frame keys work without a
			// click.
			if (!this._uiPicBox.Focused)
				this._uiPicBox.Focus();
		}

		/// <summary>
		/// Event on timer for redrawing image after resize happened
		/// </summary>
		private void OnBicubicRedrawTimerTick(object sender, System.EventArgs e)
		{
			// One full-quality redraw per pending fast resize; the flag is cleared first so later
			// ticks do nothing until another fast draw sets it.
			if (_redrawBicubic)
			{
				_redrawBicubic = false;
				DrawImage(_curImageIndex);
			}
		}

		/// <summary>
		/// Mouse down event in picture box is processed here
		/// </summary>
		private void OnPicBoxMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right clicks are handled by OnPicBoxClickDown, which opens the context menu.
			if (_curImageIndex == -1)
				return;
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
				return;

			// While a path effect is still being drawn on this image, a click only adds a point
			// and skips selection and dragging.
			if (_project.SelectedPathEffect != null)
			{
				System.IO.FileInfo info = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true);
				if (info == null)
					return;

				// Check state of the drawing
				if (!_project.SelectedPathEffect.IsFinished && !_project.SelectedPathEffect.IsCompleteForImage(info.Name))
				{
					// AddPoint reports through startLoop whether the point closed the figure; only
					// then is the frame redrawn with the effect.
					bool startLoop = false;
					// Draw a point
					_project.SelectedPathEffect.AddPoint(info.Name,
						GetCoordSystem().TranslatePointToReal(new System.Drawing.PointF(e.X, e.Y)), out startLoop);
					if (startLoop)
						DrawImage(_curImageIndex);
					return;
				}
			}

			// Test if selection or moving of some object is active
			IMouseHitTarget hitObj = TestHitTarget(e.X, e.Y);
			if (hitObj != null)
			{
				// Remembered as the drag target until mouse up; selection below is handled per
				// type.
				_draggedMouseHitObj = hitObj;
			}
			if (hitObj is ICanvasObject)
			{
				_selectedCanvasObj = ((ICanvasObject)hitObj);
				_project.CanvasObjects.Select(_selectedCanvasObj);
				_uiPicBox.Invalidate();
			}
			else if (_selectedCanvasObj != null)
			{
				_selectedCanvasObj.Selected = false;
				_selectedCanvasObj = null;
				_uiPicBox.Invalidate();
			}

			if (hitObj is IImagePathEffect)
			{
				_project.SelectedPathEffect = ((IImagePathEffect)hitObj);
				_project.ImageEffects.Select(_project.SelectedPathEffect);
				_project.SelectedPathEffect.Selected = true;
				_uiPicBox.Invalidate();
			}
			else if (_project.SelectedPathEffect != null)
			{
				_project.SelectedPathEffect.Selected = false;
				// A hotspot path stays selected after clicking elsewhere, since hotspot editing
				// keeps using it; other path effects are released.
				if (_project.SelectedPathEffect.Type != ImagePathEffectType.HotspotPath)
					_project.SelectedPathEffect = null;
				_uiPicBox.Invalidate();
			}

			// Input flips and axis swap let drags run against the frame order; for example with
			// flipHorizontalInput a press at x=100 is tracked as -100, so dragging right lowers
			// the value.
			int currentMouseX = _project.RotationSettings.flipHorizontalInput ? -e.X : e.X;
			int currentMouseY = _project.RotationSettings.flipVerticalInput ? -e.Y : e.Y;
			if (_project.RotationSettings.flipAxis)
			{
				int c = currentMouseX;
				currentMouseX = currentMouseY;
				currentMouseY = c;
			}

			_isMouseDown      = true;
			_lastMouseXCoord  = _currentMouseXCoord = currentMouseX;
			// Starting time and travel counter are stored so TryInertia can work out the drag
			// speed on release.
			_dragTimeCount = TotalMilliseconsNow();
			_dragMoveCount = _totalMouseMove;
		}

		/// <summary>
		/// Mouse up event in picture box is processed here
		/// </summary>
		private void OnPicBoxMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing the button while a path is still being drawn must not end a drag or start
			// inertia.
			if (_project != null && _project.SelectedPathEffect != null)
			{
				// Check state of the drawing
				if (!_project.SelectedPathEffect.IsFinished && !_project.SelectedPathEffect.IsCompleteForImage(
					_project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name))
				{
					return;
				}
			}

			// A path effect that was dragged is redrawn into the frame now that its position is
			// final.
			if ((_draggedMouseHitObj != null) && (_project.SelectedPathEffect != null))
				DrawImage(_curImageIndex);

			_isMouseDown = false;
			_draggedMouseHitObj = null;
			// Inertia is off on the hotspot tab, where dragging places points instead of spinning.
			if (_uiPanesTabControl.SelectedTab != _uiHotspotTab && _curImageIndex != -1)
				TryInertia();

		}

		/// <summary>
		/// Mouse double click in picture box area
		/// </summary>
		private void OnPicBoxDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Double click finishes a path figure in progress; otherwise, outside the hotspot tab,
			// it toggles zoom.
			if (_curImageIndex == -1)
				return;

			// Choose to complete drawing
			if (_project.SelectedPathEffect != null)
			{
				_project.SelectedPathEffect.CompleteFigure(true);
				DrawImage(_curImageIndex);
				return;
			}

			if (_uiPanesTabControl.SelectedTab != _uiHotspotTab)
				ZoomToggle();
		}

		/// <summary>
		/// Mouse move event in picture box is processed here
		/// </summary>
		private void OnPicBoxMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Three modes: dragging a canvas object on the images tab, hotspot and path editing,
			// or otherwise measuring horizontal travel for the drag timer.
			if (_curImageIndex == -1)
				return;

			// Process mouse events if watermark or path is selected and dragged
			if ((_selectedCanvasObj != null) && (_draggedMouseHitObj  != null) &&
				!_project.HideWatermarks && !_project.LockWatermarks &&
				_uiPanesTabControl.SelectedTab == _uiImagesTab)
			{
				// Canvas Object selected and being dragged
				_draggedMouseHitObj.SetScreenPosition(new System.Drawing.PointF(e.X, e.Y), String.Empty);
				// Every move while dragging a canvas object counts as an unsaved edit.
				_uiPicBox.Invalidate();
				SetActiveEdits(true);

			} else if (_uiPanesTabControl.SelectedTab == _uiHotspotTab ||
				(_uiPanesTabControl.SelectedTab == _uiImagesTab && _project.SelectedPathEffect != null))
			{
				if (_uiPanesTabControl.SelectedTab == _uiHotspotTab)
				{
					if (e.Button == System.Windows.Forms.MouseButtons.Left)
					{
						// With the left button held, a non-polygon spot follows the pointer,
						// writing a point for this frame in image coordinates on every move.
						if (_project.HotspotsSettings.CurrentSpot != null && !_project.HotspotsSettings.CurrentSpot.IsPoly)
						{
							int imgIndex = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
							System.Drawing.PointF screenPoint = GetCoordSystem().TranslatePointToReal(new System.Drawing.PointF(e.X, e.Y));
							_project.HotspotsSettings.CurrentSpot.AddPointAtIndex(imgIndex, new HotspotPoint(screenPoint), 
								_project.ImageVault);
							if (_project.UseAutoPath && !_project.HotspotsSettings.CurrentSpot.ProjectData.StickToAutoPath)
								_project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
							_uiPicBox.Invalidate();
							SetActiveEdits(true);
						}
					}
					else
					{
						// Without a button the magnifier follows the pointer.
						_uiHotspotPicBox.UpdateOnMouseMove(new System.Drawing.Point(e.X, e.Y), _curImageIndex, GetCoordSystem());
					}
				}

				// Process mouse events
				if (_project.SelectedPathEffect != null)
				{
					string imageName = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name;
					// While a figure is being drawn and no button is held, the pending segment
					// follows the pointer as a drop target.
					if (!_project.SelectedPathEffect.IsFinished && !_project.SelectedPathEffect.IsCompleteForImage(imageName)
						&& e.Button != System.Windows.Forms.MouseButtons.Left)
					{
						_project.SelectedPathEffect.SetDropTarget(GetCoordSystem().TranslatePointToReal(
							new System.Drawing.PointF(e.X, e.Y)));
						_uiPicBox.Invalidate();
					} 
					else if (_draggedMouseHitObj != null)
					{
						_draggedMouseHitObj.SetScreenPosition(new System.Drawing.PointF(e.X, e.Y), imageName);
						_uiPicBox.Invalidate();
						SetActiveEdits(true);
					}
				}
			}
			else
			{
				// Same flips and axis swap as on mouse down, so both handlers measure travel in
				// the same space.
				int currentMouseX = _project.RotationSettings.flipHorizontalInput ? -e.X : e.X;
				int currentMouseY = _project.RotationSettings.flipVerticalInput ? -e.Y : e.Y;
				if (_project.RotationSettings.flipAxis)
				{
					int c = currentMouseX;
					currentMouseX = currentMouseY;
					currentMouseY = c;
				}
				// Adds the absolute step, so back-and-forth movement all counts toward drag speed;
				// for example moving from 100 to 90 and back to 100 adds 20.
				_totalMouseMove += System.Math.Abs(currentMouseX-_currentMouseXCoord);
				_currentMouseXCoord = currentMouseX;
			}

			// Set cursor appropraitely
			SetPicCursor();
		}

		/// <summary>
		/// Tests for picture box content under mouse cursor given in x, y coordinates
		/// </summary>
		private IMouseHitTarget TestHitTarget(int x, int y)
		{
			// Hit priority is the selected unlocked path effect, then any unlocked path effect,
			// then the selected canvas object, then any canvas object; the first hit wins.
			if (_curImageIndex == -1)
				return null;

			string fileName = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name;
			// Locked path effects never take the pointer.
			if (_project.SelectedPathEffect != null && !_project.SelectedPathEffect.Locked)
			{
				if (((IMouseHitTarget)_project.SelectedPathEffect).HitTest(new System.Drawing.PointF(x, y), fileName))
				{
					return _project.SelectedPathEffect as IMouseHitTarget;
				}
			}
			foreach (IImageEffect effect in _project.ImageEffects.Values)
			{
				if (effect is IImagePathEffect)
				{
					if (!((IImagePathEffect)effect).Locked)
					{
						if (((IMouseHitTarget)effect).HitTest(new System.Drawing.PointF(x, y), fileName))
						{
							return effect as IMouseHitTarget;
						}
					}
				}
			}

			if (_selectedCanvasObj != null)
			{
				if (((IMouseHitTarget)_selectedCanvasObj).HitTest(new System.Drawing.PointF(x, y), fileName))
				{
					return _selectedCanvasObj as IMouseHitTarget;
				}
			}

			foreach (ICanvasObject obj in _project.CanvasObjects.Values)
			{
				if (((IMouseHitTarget)obj).HitTest(new System.Drawing.PointF(x, y), fileName))
				{
					return obj as IMouseHitTarget;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Picture box mouse enter events
		/// </summary>
		private void OnPicBoxMouseEnter(object sender, System.EventArgs e)
		{
			// Marks the preview as the target for ProcessCmdKey and OnKeyDown and starts pulling
			// focus to it.
			_isPixBoxFocused = true;
			_picBoxSelectTimer.Start();
		}

		/// <summary>
		/// Picture box mouse leave events
		/// </summary>
		private void OnPicBoxMouseLeave(object sender, System.EventArgs e)
		{
			// Leaving the preview stops both the focus timer and the key handling.
			_isPixBoxFocused = false;
			_picBoxSelectTimer.Stop();
		}

		/// <summary>
		/// Picture box mouse scroll wheel event
		/// </summary>
		private void OnPicBoxMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (_curImageIndex == -1)
				return;

			// Hack in mouse wheel events using the magnification. Modifier keys are prevalent
			if (_uiPanesTabControl.SelectedTab == _uiHotspotTab)
			{
				// On the hotspot tab, Alt plus wheel zooms the magnifier instead of changing
				// frames.
				if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
				{
					_uiHotspotPicBox.UpdateOnMouseWheel(_curImageIndex, e.Delta);
					SetActiveEdits(true);
					return;
				}
				else if (_project.SpotWheelSpeedDown)
				{
					// With SpotWheelSpeedDown set, wheel notches less than 200 ms apart are
					// dropped; for example notches at 0, 150 and 260 ms turn only the first and
					// third into steps. The subtraction of TickCount values stays correct across
					// its wrap.
					int tickCount = Environment.TickCount;
					int moveTime = tickCount - _lastWheelTickCount;
					_lastWheelTickCount = tickCount;
					if (moveTime < 200)
						return;
				}
			}

			StopPlayback();
			// Wheel up goes through MoveImageNext, wheel down through MoveImagePrev.
			if (e.Delta > 0)
				MoveImageNext();
			else
				MoveImagePrev();
		}

		/// <summary>
		/// Arrow keys are caught here, before child controls can use them for focus moves, but only
		/// while the pointer is over the preview.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (_isPixBoxFocused)
			{
				switch (keyData)
				{
					// Alt plus an arrow nudges the current spot point by one pixel.
					case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Up:
						MoveCurrentSpotPoint((int)MoveSpotDir.MoveUp);
						return true;

					case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Down:
						MoveCurrentSpotPoint((int)MoveSpotDir.MoveDown);
						return true;

					case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Left:
						MoveCurrentSpotPoint((int)MoveSpotDir.MoveLeft);
						return true;

					case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Right:
						MoveCurrentSpotPoint((int)MoveSpotDir.MoveRight);
						return true;

					case System.Windows.Forms.Keys.Up:
						MoveRowUp();
						return true;

					case System.Windows.Forms.Keys.Down:
						MoveRowDown();
						return true;

					// Left steps through MoveImageNext and Right through MoveImagePrev, the same
					// mapping ProcessDragPosition gives to leftward and rightward drags.
					case System.Windows.Forms.Keys.Left:
						MoveImageNext();
						return true;

					case System.Windows.Forms.Keys.Right:
						MoveImagePrev();
						return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		


		/// <summary>
		/// Event when key is down only hotspot tab
		/// </summary>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs eventArgs)
		{
			// KeyPreview is on, so the form sees these keys first; they apply only while the
			// pointer is over the preview and a frame is shown.
			if (!_isPixBoxFocused || _curImageIndex == -1)
				return;

			// Delete and Escape act differently on the hotspot tab, where path completeness is
			// checked per image, than on other tabs.
			bool isHotspot = _uiPanesTabControl.SelectedTab == _uiHotspotTab;

			if (isHotspot)
			{
				// Delete first undoes the pending drop point of a figure still open on this image;
				// otherwise it removes the spot point of this frame.
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Delete)
				{
					if (_project.SelectedPathEffect != null && !_project.SelectedPathEffect.IsCompleteForImage(
						_project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name))
					{
						_project.SelectedPathEffect.RollbackDropTarget();
						_uiPicBox.Invalidate();
					}
					else
					{
						RemoveCurrentSpotPoint();
					}
				}
				else if ((eventArgs.KeyCode == System.Windows.Forms.Keys.Escape) && _project.SelectedPathEffect != null 
					&& !_project.SelectedPathEffect.IsCompleteForImage(
						_project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name))
				{
					_project.SelectedPathEffect.CancelFigureProgress();
					_uiPicBox.Invalidate();
				}
			} 
			else 
			{
				// Off the hotspot tab, Delete undoes the last point of an unfinished path, removes
				// a finished path's selected figure, or, with no path selected, deletes the
				// selected canvas object.
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Delete)
				{
					if (_project.SelectedPathEffect != null)
					{
						if (!_project.SelectedPathEffect.IsFinished)
						{
							_project.SelectedPathEffect.RollbackDropTarget();
							_uiPicBox.Invalidate();
						} 
						else
						{
							// A path with one figure or fewer is removed from the effects as a
							// whole; with more, only the selected figure on this image goes.
							if (_project.SelectedPathEffect.FigureCount <= 1)
							{
								_project.ImageEffects.Remove(_project.SelectedPathEffect as IImageEffect);
							} 
							else 
							{
								_project.SelectedPathEffect.RemoveSelectedFigure(
									_project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name);
								DrawImage(_curImageIndex);
							}
							SetActiveEdits(true);
						}
					} 
					else
					{
						this._selectedCanvasObj = null;
						_project.CanvasObjects.RemoveSelected();
						SetActiveEdits(true);
					}
					_uiPicBox.Invalidate();
					eventArgs.Handled = true;
				}
				else if ((eventArgs.KeyCode == System.Windows.Forms.Keys.Escape) && _project.SelectedPathEffect != null 
					&& !_project.SelectedPathEffect.IsFinished)
				{
					_project.SelectedPathEffect.CancelFigureProgress();
					_uiPicBox.Invalidate();
					eventArgs.Handled = true;
				}
			}

			// Alt shortcuts for the hotspot tab; they mirror the context menu entries and need a
			// current spot for the magnifier keys.
			switch (eventArgs.KeyCode)
			{
				case System.Windows.Forms.Keys.S:
					if (eventArgs.Modifiers == System.Windows.Forms.Keys.Alt && isHotspot)
					{
						PropagateCurrentSpotToPrevious();
						eventArgs.Handled = true;
					}
					break;

				case System.Windows.Forms.Keys.X:
					if (eventArgs.Modifiers == System.Windows.Forms.Keys.Alt && isHotspot)
					{
						PropagateCurrentSpotToNext();
						eventArgs.Handled = true;
					}
					break;

				// Hack in mouse wheel magnify events using the magnification. Modifier keys are prevalent
				case System.Windows.Forms.Keys.Oemplus:
					if (eventArgs.Modifiers == System.Windows.Forms.Keys.Alt && _project.HotspotsSettings.CurrentSpot != null && isHotspot)
					{
						_uiHotspotPicBox.UpdateOnMouseWheel(_curImageIndex, 1);
						eventArgs.Handled = true;
					}
					break;
				case System.Windows.Forms.Keys.OemMinus:
					if (eventArgs.Modifiers == System.Windows.Forms.Keys.Alt && _project.HotspotsSettings.CurrentSpot != null && isHotspot)
					{
						_uiHotspotPicBox.UpdateOnMouseWheel(_curImageIndex, -1);
						eventArgs.Handled = true;
					}
					break;
				case System.Windows.Forms.Keys.Z:
					if (eventArgs.Modifiers == System.Windows.Forms.Keys.Alt && _project.HotspotsSettings.CurrentSpot != null && isHotspot)
					{
						_uiHotspotPicBox.UpdateOnKeyToggle(_curImageIndex);
						eventArgs.Handled = true;
					}
					break;
			}


			base.OnKeyDown(eventArgs);
		}

		/// <summary>
		/// Close button click event
		/// </summary>
		private void OnCloseBtnClick(object sender, System.EventArgs e)
		{
			// Offers to save first; ResetAll then discards the project, and the edit flag is
			// cleared so no later prompt repeats.
			NeedSaveActiveEditsCheck();
			ResetAll();
			SetActiveEdits(false);
		}

		/// <summary>
		/// Accepts a drag only when its first item is an existing file with the .wr360 extension,
		/// compared case-insensitively; other drops get no effect, and data that is not a file drop
		/// is ignored.
		/// </summary>
		protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent)
		{
			try
			{
				System.Array dropedFileNames = ((System.Array)drgevent.Data.GetData(System.Windows.Forms.DataFormats.FileDrop));
				if (dropedFileNames != null)
				{
					string filename = dropedFileNames.GetValue(0).ToString();
					bool allowLoad = false;
					if (filename != null && filename.Length > 0)
					{
						System.IO.FileInfo fi = new System.IO.FileInfo(filename);
						if (fi.Exists && fi.Extension.Equals(".wr360", StringComparison.CurrentCultureIgnoreCase))
							allowLoad = true;
					}
					drgevent.Effect = allowLoad ? System.Windows.Forms.DragDropEffects.Copy : System.Windows.Forms.DragDropEffects.None;
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Loading is queued with BeginInvoke so the drop completes and the source application is
		/// released before the project loads.
		/// </summary>
		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
		{
			NeedSaveActiveEditsCheck();
			try
			{
				System.Array dropedFileNames = ((System.Array)drgevent.Data.GetData(System.Windows.Forms.DataFormats.FileDrop));
				if (dropedFileNames != null)
				{
					string filename = dropedFileNames.GetValue(0).ToString();
					this.BeginInvoke((System.Action<string>)PrepareProjectLoad, filename);
					this.Activate();
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Preview button
		/// </summary>
		private void OnPreviewBtnClick(object sender, System.EventArgs e)
		{
			// Publishing works from the saved project, so a failed save stops it.
			if (SaveAll() == false)
				return;
			Publish(false);
		}

		/// <summary>
		/// Animated GIF button
		/// </summary>
		private void OnCreateGifBtnClick(object sender, System.EventArgs e)
		{
			if (SaveAll() == false)
				return;
			PublishGif();
		}

		private void OnCreateZipBtnClick(object sender, System.EventArgs e)
		{
			if (SaveAll() == false)
				return;
			PublishZip();
		}

		/// <summary>
		/// Open button
		/// </summary>
		private void OnOpenBtnClick(object sender, System.EventArgs e)
		{
			// The save prompt comes before the dialog, so cancelling the dialog still leaves any
			// changes saved.
			NeedSaveActiveEditsCheck();
			System.Windows.Forms.OpenFileDialog  dlg = new System.Windows.Forms.OpenFileDialog();
			dlg.Title = "Select PriteTia 360 project (.wr360)";
			dlg.Filter = "PriteTia 360|*.wr360";
			if (AppConfig.CONFIG.LastProjPath.Length > 0)
				dlg.InitialDirectory = AppConfig.CONFIG.LastProjPath;
			if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				return;
			dlg.Dispose();
			PrepareProjectLoad(dlg.FileName.ToString());
		}

		/// <summary>
		/// Shared loader for open, drop, startup and reload: the current project is discarded
		/// first, so a load error leaves the window empty with controls disabled.
		/// </summary>
		private void PrepareProjectLoad(string projectFilePath)
		{
			// Load the settings
			SetActiveEdits(false);
			ResetAll();
			try
			{
				_project = Project.FromProjectFile(projectFilePath);
				_uiImageNameLbl.Text = "Loading. Please wait...";
				_uiImageNameLbl.Refresh();

				// Loads the images; passing false skips the thumbnail and bad-file pass that a new
				// project uses.
				_project.Load(false);
				AppConfig.CONFIG.LastProjPath = _project.ProjectPath;
				AppConfig.CONFIG.LastProjParent = _project.ProjectParentPath;
				// Watching starts only after the project path is known.
				StartProjectMon();
			}
			catch (System.Exception error)
			{
				CustomMessageForm.ShowAndResult(this, error.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
				return;
			}

			// Format the controls
			InitPanes();
			PrepareViews();
			EnableControls(true);
			_uiPicBox.Invalidate();
		}

		/// <summary>
		/// Handle about button
		/// </summary>
		private void OnAboutBtnClick(object sender, System.EventArgs eventArgs)
		{
			// The buy button is handed over so the dialog can change its visibility after a
			// license is entered.
			AboutForm aboutForm = new AboutForm(_uiGetProButton);
			aboutForm.ShowDialog(this);
			aboutForm.Dispose();
		}

		/// <summary>
		/// Event handler for 360 button.
		/// </summary>
		private void OnNew360BtnClick(object sender, System.EventArgs eventArgs)
		{
			// The wizard fills a temporary project, so cancelling leaves the open project
			// untouched.
			NeedSaveActiveEditsCheck();
			var tempProject = new Project();
			// Launch select data parameters
			ProjectWizard projectWizard = new ProjectWizard(tempProject);
			if (projectWizard.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				return;
			projectWizard.Dispose();

			// Now reload files
			SetActiveEdits(false);
			ResetAll();

			// Load files
			_project = tempProject;
			try
			{
				_uiPicBox.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				_uiImageNameLbl.Text = "Loading. Please wait...";
				_uiImageNameLbl.Refresh();

				// This step load thumbnails and validate bad files
				_project.Load(true);

				AppConfig.CONFIG.LastProjPath = _project.ProjectPath;
				AppConfig.CONFIG.LastProjParent = _project.ProjectParentPath;
				AppConfig.CONFIG.LastProjImportSrcPath = _project.SourceImagePath;
				AppConfig.CONFIG.LastProjReference = _project.ProjectReference;

				_uiPicBox.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (System.Exception error)
			{
				CustomMessageForm.ShowAndResult(this, error.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
				return;
			}

			// Format the controls
			InitPanes();
			// Runs before PrepareViews, which reads the first-image setting.
			ValidateTemplate();
			PrepareViews();
			EnableControls(true);
			_uiPicBox.Invalidate();
			// A new project has not been saved yet, so it starts with active edits.
			SetActiveEdits(true);
		}

		/// <summary>
		/// Syncs the guide buttons with the project, builds the integration object, sets timers and
		/// colour, then shows the first frame.
		/// </summary>
		private bool PrepareViews() 
		{
			_uiCenterGuideBtn.Image = (_project.ShowCenterGuide == true ? Properties.Resources.centerguideon : Properties.Resources.centerguideoff);
			_uiGridGuideBtn.Image = (_project.ShowGridGuide == true ? Properties.Resources.gridon : Properties.Resources.gridoff);
			_uiImageGuideBtn.Image = (_project.ShowImageEdges == true ? Properties.Resources.imageguideon : Properties.Resources.imageguideoff);
			_uiToolbarGuideBtn.Image = (_project.ShowToolbarGuide == true ? Properties.Resources.toolbarguideon : Properties.Resources.toolbarguideoff);
			_uiClipboxOnOffBtn.Image = (_project.ClicboxPreview == true ? Properties.Resources.clip : Properties.Resources.noclip);

			// A project saved without fit-to-viewer opens zoomed in.
			if (!_project.ClipboxFitImages)
			{
				_isZoomedInViewing = true;
			    _uiZoomInBtn.Image = Properties.Resources.zoomout;
			}

			_uiImageNameLbl.Text = string.Empty;

			_uiHotspotPicBox.Init(_project);

			_project.Integration = new IntegrationCOMOblanix();
			if (_project.Integration != null)
			{
				_uiIntegrationControl.SetIntegration(_project.Integration);
				_uiIntegrationBtn.Visible = true;
				_uiIntegrationBtn.Enabled = true;
				_uiIntegrationBtn.Image = Properties.Resources.integr_on;
			}

			UpdateAppTitle();
			RecalculateImageControlTimers();
			UpdatePixBoxColor();
			// A saved first image beyond the frame count falls back to frame 0.
			this._curImageIndex = _project.RotationSettings.firstImage;
			if (this._curImageIndex > _project.ImageVault.DrawingImages.Count - 1)
				this._curImageIndex = 0;
			OnCurrentImageIndexChanged();
			// Show current image
			DrawImage(this._curImageIndex);
			// Start the drag timer
			_dragTimer.Start();
			
			CenterToScreen();
			return true;
		}

		/// <summary>
		/// Save button clicked
		/// </summary>
		private void OnSaveBtnClick(object sender, System.EventArgs e)
		{
			SaveAll();
		}

		/// <summary>
		/// Create publish for project
		/// </summary>
		private void Publish(bool runOnLoad)
		{
			// Nothing to publish with no frame shown.
			if (_curImageIndex == -1)
				return;
			PublishForm previewForm = new PublishForm(_project, runOnLoad);
			previewForm.ValuesChanged += OnPaneValuesChanged;
			previewForm.ShowDialog(this);
			previewForm.Dispose();

		}

		/// <summary>
		/// Create Gif animation for project
		/// </summary>
		private void PublishGif()
		{
			if (_curImageIndex == -1)
				return;
			var previewForm = new PublishGifForm(_project);
			previewForm.ValuesChanged += OnPaneValuesChanged;
			previewForm.ShowDialog(this);
			previewForm.Dispose();

		}

		private void PublishZip()
		{
			if (_curImageIndex == -1)
				return;
			var previewForm = new PublishZipForm(_project);
			previewForm.ValuesChanged += OnPaneValuesChanged;
			previewForm.ShowDialog(this);
			previewForm.Dispose();
		}

		/// <summary>
		/// Forces all data to be saved
		/// </summary>
		private bool SaveAll()
		{
			// Pane values and any open path are committed to the project before it is written.
			try
			{
				foreach (IConfigPane pane in _configPanes)
					pane.Save();
				if (_project.SelectedPathEffect != null)
					_project.SelectedPathEffect.FinishPath();

				_uiPicBox.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Saving takes the current coordinate system, so positions are converted with the
				// scale and crop in effect now.
				_project.Save(GetCoordSystem());
				_uiPicBox.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (System.Exception error)
			{
				// On failure the edit flag stays set and callers such as publishing stop.
				CustomMessageForm.ShowAndResult(this, error.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
				return false;
			}
			SetActiveEdits(false);
			return true;
		}

		private void ValidateTemplate()
		{
			// Resets only a first image past the count; an index equal to the count is left for
			// PrepareViews to clamp.
			if (_project.RotationSettings.firstImage > _project.ImageVault.CombinedFileInfos.Count)
				_project.RotationSettings.firstImage = 0;
		}

		/// <summary>
		/// Resets any options or navigation so the data model can be discarded
		/// </summary>
		private void ResetAll()
		{
			// Everything that could touch the project is stopped first: playback, repeat, drag,
			// inertia and redraw timers.
			StopPlayback();
			StopClickTimers();
			_dragTimer.Stop();
			_intertiaTimer.Stop();
			_bicubicRedrawTimer.Stop();

			foreach (IConfigPane pane in _configPanes)
			{
				System.Windows.Forms.UserControl ctrl = pane as System.Windows.Forms.UserControl;
				if (ctrl != null)
				{
					// The visible pane resets fully; hidden panes are only marked uninitialized
					// and reload when their tab is shown.
					if (ctrl.Parent == _uiPanesTabControl.SelectedTab)
					{
						pane.ResetAll();
					}
					else
					{
						pane.ResetInitialized();
					}
				}
			}

			_uiPanesTabControl.Enabled = false;

			this.Text              = _appTitle;
			_draggedMouseHitObj    = null;
			_selectedCanvasObj     = null;
			_redrawBicubic         = true;
			_imageDraw             = new ImageDraw();
			_isZoomedInViewing     = false;
			_curImageIndex         = -1;
			_prevImageIndex        = -1;
			_prevImageBuffIndex    = -1;
			_uiPicBox.Image        = null;
			_uiImageNameLbl.Text   = string.Empty;
			_uiImageInfoLbl.Text   = string.Empty;

			_uiZoomInBtn.Image     = Properties.Resources.zoomin;
			_uiSpotOnOffBtn.Image  = Properties.Resources.spoton;
			_uiClipboxOnOffBtn.Image = Properties.Resources.clip;
			_uiCenterGuideBtn.Image = Properties.Resources.centerguideon;
			_uiGridGuideBtn.Image  = Properties.Resources.gridoff;
			_uiImageGuideBtn.Image = Properties.Resources.imageguideon;
			_uiToolbarGuideBtn.Image = Properties.Resources.toolbarguideoff;

			_uiPicBox.BackColor    = System.Drawing.Color.Gray;
			_uiHotspotPicBox.Visible = false;

			_uiIntegrationBtn.Visible = false;
			_uiIntegrationControl.Reset();
			if (_project != null && _project.Integration != null)
			{
				_project.Integration.Destroy();
			}
			
			StopProjectMon();

			// The vault is disposed, the prefetched bitmap dropped and the project let go under the
			// same lock the prefetch thread renders under.
			lock (this)
			{
				if (_project != null && _project.ImageVault != null)
				{
					_project.ImageVault.Dispose();
				}
				foreach (System.Drawing.Bitmap bufImage in _bitmapThreadBuffer.Values)
				{
					bufImage.Dispose();
				}
				_bitmapThreadBuffer.Clear();
				// From here until the next load, _project is null; the prefetch thread and
				// UpdateArrowControls check for that.
				_project = null;
			}

			_uiPicBox.Invalidate();
			EnableControls(false);
		}

		/// <summary>
		/// One switch for every control that needs an open project; new, open and about stay as
		/// they are.
		/// </summary>
		private void EnableControls(bool enable)
		{
			_uiCloseBtn.Enabled = enable;
			_uiPreviewBtn.Enabled = enable;
			_uiCreateGifBtn.Enabled = enable;
			_uiCreateZipBtn.Enabled = enable;
			_uiZoomInBtn.Enabled = enable;
			_uiSpotOnOffBtn.Enabled = enable;
			_uiPanesTabControl.Enabled = enable;
			_uiClipboxOnOffBtn.Enabled = enable;
			_uiCenterGuideBtn.Enabled = enable;
			_uiGridGuideBtn.Enabled = enable;
			_uiImageGuideBtn.Enabled = enable;
			_uiToolbarGuideBtn.Enabled = enable;

			UpdateArrowControls(enable);
		}

		/// <summary>
		/// Frame arrows and playback need more than one image; row buttons need more than one row.
		/// With enable false the other tests are skipped, so a null project is never read.
		/// </summary>
		private void UpdateArrowControls(bool enable)
		{
			if (enable && _project.ImageVault != null && _project.ImageVault.CombinedFileInfos.Count > 1) 
			{
				_uiPrevBtn.Enabled = true;
				_uiNextBtn.Enabled = true;
				_uiPlayBtn.Enabled = true;
			}
			else
			{
				_uiPrevBtn.Enabled = false;
				_uiNextBtn.Enabled = false;
				_uiPlayBtn.Enabled = false;
			}

			if (enable && _project.ImageVault != null && _project.ImageVault.ImageRowCount > 1) 
			{
				_uiRowUpBtn.Enabled = true;
				_uiRowDownBtn.Enabled = true;
			}
			else
			{
				_uiRowUpBtn.Enabled = false;
				_uiRowDownBtn.Enabled = false;
			}
		}


		/// <summary>
		/// Visibility of the integration overlay is toggled and the button icon follows it.
		/// </summary>
		private void OnIntegrationBtnClick(object sender, System.EventArgs e)
		{
			// Toggle
			_uiIntegrationControl.Visible = !_uiIntegrationControl.Visible;
			_uiIntegrationBtn.Image = (_uiIntegrationControl.Visible == true ? Properties.Resources.integr_on : Properties.Resources.integr_off);
		}


		/// <summary>
		/// Each guide toggle changes a project setting, so it counts as an unsaved edit; repainting
		/// draws the guide in OnPicBoxPaint.
		/// </summary>
		private void OnCenterGuideBtnClick(object sender, System.EventArgs e)
		{
			// Toggle
			_project.ShowCenterGuide = !_project.ShowCenterGuide;
			_uiPicBox.Invalidate();
			_uiCenterGuideBtn.Image = (_project.ShowCenterGuide == true ? 
				Properties.Resources.centerguideon : Properties.Resources.centerguideoff);
			SetActiveEdits(true);
		}

		private void OnGridGuideBtnClick(object sender, System.EventArgs e)
		{
			// Toggle
			_project.ShowGridGuide = !_project.ShowGridGuide;
			_uiPicBox.Invalidate();
			_uiGridGuideBtn.Image = (_project.ShowGridGuide == true ? Properties.Resources.gridon : Properties.Resources.gridoff);
			SetActiveEdits(true);
		}

		private void OnImageGuideBtnClick(object sender, System.EventArgs e)
		{
			// Toggle
			_project.ShowImageEdges = !_project.ShowImageEdges;
			_uiPicBox.Invalidate();
			_uiImageGuideBtn.Image = (_project.ShowImageEdges == true ? 
				Properties.Resources.imageguideon : Properties.Resources.imageguideoff);
			SetActiveEdits(true);
		}

		private void OnToolbarGuideBtnClick(object sender, System.EventArgs e)
		{
			// Toggle
			_project.ShowToolbarGuide = !_project.ShowToolbarGuide;
			_uiPicBox.Invalidate();
			_uiToolbarGuideBtn.Image = (_project.ShowToolbarGuide == true ?
				Properties.Resources.toolbarguideon : Properties.Resources.toolbarguideoff);
			SetActiveEdits(true);
		}

		/// <summary>
		/// Switching the viewer box changes the panel size used for scaling, so the frame is
		/// redrawn, not just repainted.
		/// </summary>
		private void OnClipboxOnOffBtnClick(object sender, System.EventArgs e)
		{
			// Toggle
			_project.ClicboxPreview = !_project.ClicboxPreview;
			UpdatePixBoxColor();
			DrawImage(_curImageIndex);
			_uiClipboxOnOffBtn.Image = (_project.ClicboxPreview == true ? Properties.Resources.clip : Properties.Resources.noclip);
			SetActiveEdits(true);
		}

		/// <summary>
		/// The playback timer drives the steps; StopPlayback also resets the icon that
		/// OnPlaybackTimer switches to pause.
		/// </summary>
		private void OnPlayBtnClick(object sender, System.EventArgs e)
		{
			if (!_playbackOn)
			{
				_playbackOn = true;
				_playbackTimer.Start();
			}
			else
			{
				StopPlayback();
			}
		}

		/// <summary>
		/// A press steps once at once, then after the 300 ms wait timer the repeat timer takes over
		/// in the direction given by _leftArrowPressed; release stops both.
		/// </summary>
		private void OnPrevBtnDown(object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			this.MoveImageNext();
			StopPlayback();
			StopClickTimers();
			_leftArrowPressed = true;
			_clickWaitTimer.Start();
		}

		private void OnNextBtnDown(object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			this.MoveImagePrev();
			StopPlayback();
			StopClickTimers();
			_leftArrowPressed = false;
			_clickWaitTimer.Start();
		}

		private void OnNextBtnUp(object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			StopClickTimers();
		}

		private void OnPrevBtnUp(object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			StopClickTimers();
		}

		private void OnRowDownBtnClick(object sender, System.EventArgs e)
		{
			MoveRowDown();
		}

		private void OnRowUpBtnClick(object sender, System.EventArgs e)
		{
			MoveRowUp();
		}

		/// <summary>
		/// Only changes drawing; hotspot data is untouched.
		/// </summary>
		private void OnSpotOnOffBtnClick(object sender, System.EventArgs eventArgs)
		{
			if (_drawSpots)
			{
				_drawSpots = false;
				_uiSpotOnOffBtn.Image = Properties.Resources.spotoff;
			} 
			else
			{
				_drawSpots = true;
				_uiSpotOnOffBtn.Image = Properties.Resources.spoton;
			}
			_uiPicBox.Invalidate();
		}

		#region Hotspot view events
		/// <summary>
		/// Wired to MouseDown alongside OnPicBoxMouseDown; any click stops playback, and on the
		/// hotspot tab a left click places the current spot point while a right click opens the
		/// context menu.
		/// </summary>
		private void OnPicBoxClickDown(object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			StopPlayback();
			if (_uiPanesTabControl.SelectedTab != _uiHotspotTab)
				return;
			if (_curImageIndex == -1)
				return;

			if (_project.HotspotsSettings.CurrentSpot == null)
			{
				CustomMessageForm.ShowAndResult(this, "Select an existing hotspot or create a new hotspot via New Hotspot.",
					CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
				return;
			}

			// Fixed-position spots are not placed per frame, so clicks are refused with a message.
			if (_project.HotspotsSettings.CurrentSpot.RenderMode == (int)Hotspot.RenderModeTypes.FixedNoRotation)
			{
				CustomMessageForm.ShowAndResult(this, "This is a fixed position hotspot. Use Hotspot form to edit its position.",
					CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
				return;
			}

			if (eventArgs.Button == System.Windows.Forms.MouseButtons.Left && !_project.HotspotsSettings.CurrentSpot.IsPoly)
			{
				// Points are stored by the adjusted index, which folds in the current row.
				int index = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
				System.Drawing.PointF screenPoint = GetCoordSystem().TranslatePointToReal(new System.Drawing.Point(eventArgs.X, eventArgs.Y));
				_project.HotspotsSettings.CurrentSpot.AddPointAtIndex(index, new HotspotPoint(screenPoint), _project.ImageVault);
				if (_project.UseAutoPath && !_project.HotspotsSettings.CurrentSpot.ProjectData.StickToAutoPath)
					_project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
				_uiPicBox.Invalidate();
				SetActiveEdits(true);
				return;
			}

			if (eventArgs.Button == System.Windows.Forms.MouseButtons.Right)
			{
				_uiPicBoxContextMenu.Show(System.Windows.Forms.Control.MousePosition);
			}
		}
		
		/// <summary>
		/// Clears every point of the current spot; polygon spots also lose all their figures.
		/// </summary>
		private void OnDeleteCurrentPathToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			if (_curImageIndex == -1 || _project.HotspotsSettings.CurrentSpot == null)
				return;
			Hotspot currentSpot = _project.HotspotsSettings.CurrentSpot;
			if (currentSpot.IsPoly)
				currentSpot.PolyPath.RemoveAllFigures();
			currentSpot.Clear();
			_uiPicBox.Invalidate();
			SetActiveEdits(true);
		}

		/// <summary>
		/// The magnifier menu items pass 1 and -1 as wheel deltas, the same calls the Alt shortcuts
		/// make.
		/// </summary>
		private void OnMagnifyZoomInMenuItemClick(object sender, System.EventArgs e)
		{
			_uiHotspotPicBox.UpdateOnMouseWheel(_curImageIndex, 1);
		}

		private void OnMagnifyZoomOutMenuItemClick(object sender, System.EventArgs e)
		{
			_uiHotspotPicBox.UpdateOnMouseWheel(_curImageIndex, -1);
		}

		private void OnMangnifyToggleMenuItemClick(object sender, System.EventArgs e)
		{
			_uiHotspotPicBox.UpdateOnKeyToggle(_curImageIndex);
		}

		/// <summary>
		/// Marks an edit even when there is no current spot and nothing was removed.
		/// </summary>
		private void OnDeleteCurrentSpotToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			RemoveCurrentSpotPoint();
			SetActiveEdits(true);
		}

		private void OnPropagateCurrentSpotToNextToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			PropagateCurrentSpotToNext();
		}

		private void OnPropagateCurrentSpotToPreviousToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			PropagateCurrentSpotToPrevious();
		}

		/// <summary>
		/// Copies this frame's point to the other frames; it does nothing unless the current frame
		/// already has a point.
		/// </summary>
		private void OnPropagateCurrentSpotToAllToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			if (_curImageIndex == -1 || _project.HotspotsSettings.CurrentSpot == null)
				return;
			HotspotPoint hp;
			int index = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
			if (!_project.HotspotsSettings.CurrentSpot.TryGetValue(index, out hp))
				return;
			_project.HotspotsSettings.CurrentSpot.AddPointsFromIndex(index, _project.ImageVault);
			_uiPicBox.Invalidate();
			SetActiveEdits(true);
		}
		#endregion Hotspot view events


		#region Thread safe delegates

		/// <summary>
		/// Called from Image Pane when selection is changed
		/// </summary>
		private void OnImagePaneImageChanged(int newImageIndex)
		{
			_curImageIndex = newImageIndex;
			OnCurrentImageIndexChanged();
			DrawImage(_curImageIndex);
		}


		#endregion Thread safe delegates


		#region Drawing functions

		/// <summary>
		/// Custom draw the guidelines
		/// </summary>
		private void DrawGuides(System.Drawing.Graphics graphics, System.Drawing.Rectangle viewerRect, System.Drawing.Rectangle imageRect)
		{
			// Guides are drawn within viewerRect, the viewer box when shown or else the image
			// itself, while the image edge uses imageRect.
			if (_project.ShowCenterGuide)
			{
				int centerx = viewerRect.Left + viewerRect.Width / 2;
				int centery = viewerRect.Top + viewerRect.Height / 2;
				System.Drawing.Pen centerPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, 0, 0, 0), 1.0f);
				float[] centerPenDash = { 15, 5 };
				centerPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
				centerPen.DashPattern = centerPenDash;
				graphics.DrawLine(centerPen, centerx, viewerRect.Top, centerx, viewerRect.Top + viewerRect.Height);
				graphics.DrawLine(centerPen, viewerRect.Left, centery, viewerRect.Left + viewerRect.Width, centery);
				centerPen.Dispose();
			}
			if (_project.ShowGridGuide)
			{
				System.Drawing.Pen gridPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(70, 0, 0, 0), 1.0f);
				gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				// Dots sit every 15 px with one extra for the far edge; for example a 600 px wide
				// viewer gives 41 columns at offsets 0 to 600.
				int numx = viewerRect.Width / 15 + 1;
				int numy = viewerRect.Height / 15 + 1;
				for (int horz = 0; horz < numx; horz++)
				{
					int x = viewerRect.Left + 15 * horz;
					for (int vert = 0; vert < numy; vert++)
					{
						int y = viewerRect.Top + 15 * vert;
						graphics.DrawEllipse(gridPen, x - 1, y - 1, 1, 1);
					}
				}
				gridPen.Dispose();
			}
			if (_project.ShowImageEdges)
			{
				System.Drawing.Pen imageEdgePen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 74, 255, 255), 1.0f);
				imageEdgePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				graphics.DrawRectangle(imageEdgePen, imageRect);
				imageEdgePen.Dispose();
			}
			// The toolbar line marks where the viewer skin's toolbar starts, measured up from the
			// bottom, and only makes sense with the viewer box shown.
			if (_project.ShowToolbarGuide && _project.ClicboxPreview)
			{
				System.Drawing.Pen imageEdgePen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 255, 0, 0), 1.0f);
				imageEdgePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				int height = ViewerSkin.ToolbarHeight(_project.SkinType);
				graphics.DrawLine(imageEdgePen, viewerRect.Left, viewerRect.Bottom - height, viewerRect.Right - 1, viewerRect.Bottom - height);
				imageEdgePen.Dispose();
			}
		}

		/// <summary>
		/// Custom draw the viewer box
		/// </summary>
		private void DrawClippingViewerBox(System.Drawing.Graphics graphics)
		{
			// The image is centred in the picture box, matching CenterImage, and the rectangle is
			// shrunk by one pixel so DrawRectangle stays inside it.
			if (_uiPicBox.Image == null)
				return;
			
			System.Drawing.Rectangle imageRect = new System.Drawing.Rectangle((_uiPicBox.Width - _uiPicBox.Image.Width)/2,
				(_uiPicBox.Height - _uiPicBox.Image.Height)/2, _uiPicBox.Image.Width-1, _uiPicBox.Image.Height-1);
			// Without the viewer box the guides are laid over the image itself.
			if (!_project.ClicboxPreview)
			{
				DrawGuides(graphics, imageRect, imageRect);
				return;
			}

			System.Drawing.Rectangle clipRect = new System.Drawing.Rectangle((_uiPicBox.Width - _project.ViewerSize.Width)/2,
				(_uiPicBox.Height - _project.ViewerSize.Height)/2, _project.ViewerSize.Width, _project.ViewerSize.Height);
			
			// XOR of the whole box with the centred viewer rectangle leaves only the area outside
			// the viewer, which is then darkened with alpha 230.
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Rectangle outer = new System.Drawing.Rectangle(0, 0, _uiPicBox.Width + 1, _uiPicBox.Height);
			path.AddRectangle(outer);
			System.Drawing.Region reg = new System.Drawing.Region(path);
			reg.Xor(clipRect);
			System.Drawing.Brush colorBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(230, 0, 0, 0));
			graphics.FillRegion(colorBrush, reg);
			colorBrush.Dispose();
			reg.Dispose();
			path.Dispose();


			DrawGuides(graphics, clipRect, imageRect);
		}

		/// <summary>
		/// Draws all watermarks on image
		/// </summary>
		private void DrawCanvasObjects(System.Drawing.Graphics graphics)
		{
			// Each canvas object gets the current coordinate system before drawing, so it follows
			// the latest scale and crop.
			if (_curImageIndex >= 0)
			{
				CoordinateSystem coordSystem = GetCoordSystem();
				foreach (ICanvasObject obj in _project.CanvasObjects.Values)
				{
					if (!_project.HideWatermarks)
					{
						obj.CoordSystem = coordSystem;
						obj.Draw(graphics, _imageDraw.FittedImageScale, new CoordTransform(coordSystem.TranslatePointToScreen));
					}
				}
			}
		}

		/// <summary>
		/// Draw hot spots on top layer
		/// </summary>
		private void DrawHotspots(System.Drawing.Graphics graphics)
		{
			// Draws every spot's path across the frames of the current row; the current frame's
			// point gets a larger ring.
			if (_project.HotspotsSettings == null || !_drawSpots)
				return;

			System.Drawing.PointF snsp = new System.Drawing.PointF(-1, -1);
			CoordinateSystem coordSystem = GetCoordSystem();

			foreach (Hotspot hotspot in _project.HotspotsSettings.AllSpots.Values)
			{
				if (_project.HideInactiveSpotPath && hotspot != _project.HotspotsSettings.CurrentSpot)
					continue;

				int m = -1;
				int firstImage = -1;
				int lastImage = -1;
				
				System.Drawing.Pen pathPen = new System.Drawing.Pen(hotspot.ProjectData.PathColor, hotspot.ProjectData.PathWidth);
				System.Drawing.Pen pathPenSelected = new System.Drawing.Pen(hotspot.ProjectData.PathSelColor, hotspot.ProjectData.PathSelWidth);
				// m runs from 0 along the row; each frame's point is joined to the point of the
				// frame before it in adjusted index order.
				for (int col = 0; col < _project.ImageVault.ImagesNumPerRow; col++)
				{
					m++;
					int adjMImage = _project.ImageVault.GetAdjustedImageIndex(m);
					firstImage = _project.ImageVault.GetAdjustedImageIndex(0);
					lastImage = _project.ImageVault.GetAdjustedImageIndex(_project.ImageVault.ImagesNumPerRow - 1);
					System.Drawing.PointF tmpSnsp;
					if (hotspot.TryGetDrawingPointValue(adjMImage, out tmpSnsp))
					{
						tmpSnsp = coordSystem.TranslatePointToScreen(tmpSnsp);
						int i = adjMImage - 1;
						// No segment leads back from the first frame of the row; the loop is
						// closed separately below.
						if (!_project.HideInactiveSpot && i >= firstImage)
						{
							if (hotspot.TryGetDrawingPointValue(i, out snsp))
							{
								snsp = coordSystem.TranslatePointToScreen(snsp);
								graphics.DrawLine(pathPen, tmpSnsp, snsp);
							}
						}
						if (m == _curImageIndex)
						{
							// A 20 px ring around the point on the current frame; the small dot is
							// drawn for every frame unless inactive spots are hidden.
							graphics.DrawEllipse(pathPenSelected, tmpSnsp.X - 10, tmpSnsp.Y - 10, 20, 20);	
						}
						if (m == _curImageIndex || !_project.HideInactiveSpot)
						{
							graphics.DrawEllipse(pathPen, tmpSnsp.X - 1, tmpSnsp.Y - 1, 2, 2);
						}
					}
				}
				// Draw line for the end of the loop
				if (!_project.HideInactiveSpot)
				{
					if (hotspot.TryGetDrawingPointValue(firstImage, out snsp))
					{
						System.Drawing.PointF preSnsp;
						if (hotspot.TryGetDrawingPointValue(lastImage, out preSnsp))
						{
							snsp = coordSystem.TranslatePointToScreen(snsp);
							preSnsp = coordSystem.TranslatePointToScreen(preSnsp);
							graphics.DrawLine(pathPen, snsp, preSnsp);
						}
                    }
				}
				pathPen.Dispose();
				pathPenSelected.Dispose();
			}
		}

		/// <summary>
		/// Draws path outlines for currently selected filters
		/// </summary>
		private void DrawPathOutlines(System.Drawing.Graphics graphics)
		{
			// Outlines are drawn only for a selected path and a current index inside the frame
			// list.
			if (_project.SelectedPathEffect != null && _project.ImageVault.CombinedFileInfos.Count > 0 &&
				_project.ImageVault.CombinedFileInfos.Count > _curImageIndex && _curImageIndex >= 0)
			{
				System.IO.FileInfo info = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true);
				_project.SelectedPathEffect.CoordSystem = GetCoordSystem();
				_project.SelectedPathEffect.PaintOutline(graphics, info.Name);
			}
		}

		/// <summary>
		/// Draws auto path if selected
		/// </summary>
		private void DrawAutoPath(System.Drawing.Graphics graphics)
		{
			// The auto path is built from the current frame's width and drawn dashed in the spot's
			// path colour; an empty result draws nothing.
			Hotspot hspot = _project.HotspotsSettings.CurrentSpot;
			if (hspot == null)
				return;

			System.Drawing.Image img = _project.ImageVault.DrawingImages[_curImageIndex];
			System.Collections.Generic.List<System.Drawing.PointF> pnts = hspot.GetAutoPath(img.Width, GetCoordSystem(), _project.ImageVault);
			if (pnts.Count == 0)
				return;

			System.Drawing.Pen pathPen = new System.Drawing.Pen(hspot.ProjectData.PathColor, 1);
			pathPen.DashPattern = new float[] { 5, 4 };
			graphics.DrawPolygon(pathPen, pnts.ToArray());
			pathPen.Dispose();

		}
		#endregion Drawing functions


		#region Undocummented events

		/// <summary>
		/// Layers run in this order: canvas objects, hotspots, viewer box overlay, path outlines,
		/// auto path. Anything drawn before the overlay is dimmed outside the viewer box, while
		/// outlines and the auto path stay at full strength.
		/// </summary>
		private void OnPicBoxPaint(System.Object sender, System.Windows.Forms.PaintEventArgs eventArgs)
		{
			if (_curImageIndex == -1)
				return;

			System.Drawing.Graphics graphics = eventArgs.Graphics;
			DrawCanvasObjects(graphics);
			DrawHotspots(graphics);
			DrawClippingViewerBox(graphics);
			DrawPathOutlines(graphics);
			// The auto path is rebuilt on every paint before being drawn.
			if (_project.UseAutoPath && _project.HotspotsSettings.CurrentSpot != null)
			{
				_project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
				DrawAutoPath(graphics);
			}

			// The magnifier refreshes after the preview has painted.
			_uiHotspotPicBox.UpdateOnPaint(_curImageIndex);
		}

		/// <summary>
		/// Link to go to corporate website.
		/// </summary>
		private void OnSiteLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FileHelpers.OpenWithSystem("http://www.vendor.example");
		}

		#endregion Undocumented events


		#region Hot Spots

		/// <summary>
		/// Moves the current spot point by one pixel in the given direction
		/// </summary>
		private void MoveCurrentSpotPoint(int dir)
		{
			// Needs a current spot with a point on this frame; the changed point is written back
			// through AddPointAtIndex.
			if (_curImageIndex == -1 || _project.HotspotsSettings.CurrentSpot == null)
				return;
			HotspotPoint hp;
			int index = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
			if (!_project.HotspotsSettings.CurrentSpot.TryGetValue(index, out hp))
				return;

			switch (dir)
			{
				case (int)MoveSpotDir.MoveUp:
					--hp.Y;
					break;
				case (int)MoveSpotDir.MoveDown:
					++hp.Y;
					break;
				case (int)MoveSpotDir.MoveLeft:
					--hp.X;
					break;
				case (int)MoveSpotDir.MoveRight:
					++hp.X;
					break;
			}
			_project.HotspotsSettings.CurrentSpot.AddPointAtIndex(index, hp, _project.ImageVault);
			// A spot not stuck to the auto path has its auto path rebuilt after each nudge.
			if (_project.UseAutoPath && !_project.HotspotsSettings.CurrentSpot.ProjectData.StickToAutoPath)
				_project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
			_uiPicBox.Invalidate();
			SetActiveEdits(true);
		}

		/// <summary>
		/// Removes the current spot point on the current image
		/// </summary>
		private void RemoveCurrentSpotPoint()
		{
			// Nothing to remove without a current spot. Polygon spots also lose the selected figure
			// on this image.
			if (_project.HotspotsSettings.CurrentSpot == null)
				return;
			// Polygon spots also drop the figure selected on this frame before the point itself is
			// removed.
			if (_project.HotspotsSettings.CurrentSpot.IsPoly)
			{
				_project.HotspotsSettings.CurrentSpot.PolyPath.RemoveSelectedFigure(
					_project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true).Name);
			}

			int index = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
			_project.HotspotsSettings.CurrentSpot.Remove(index);
			_uiPicBox.Invalidate();
			SetActiveEdits(true);
		}
		#endregion Hot Spots

		#endregion



		/// <summary>
		/// Waits for a frame change, then renders one neighbour of the current frame so the next
		/// step can skip the full resize.
		/// </summary>
		private void BitmapBufferThread()
		{
			while (true)
			{
				_bitmapBufferEvent.WaitOne();
				lock (this)
				{
					// No project is open after a close, and one being loaded has no vault yet.
					if (_project == null || _project.ImageVault == null)
						continue;
					// clear buffers
					_bitmapThreadBuffer.Clear();
					// Picks the neighbour in the direction of travel and wraps it into 0..num-1.
					// With num 36: 5 to 6 prefetches 7; 35 to 0 prefetches 1; 0 to 35 prefetches
					// 34; 7 to 6 prefetches 5; 34 to 35 gives 36, which wraps to 0.
					int num = _project.ImageVault.ImagesNumPerRow;
					int buf_index = _curImageIndex > _prevImageBuffIndex || (_curImageIndex == 0 && _prevImageBuffIndex == (num - 1))
						? ((_curImageIndex == num - 1 && _prevImageBuffIndex == 0) ? _curImageIndex - 1 : _curImageIndex + 1)
							: _curImageIndex - 1;

					if (buf_index > num - 1)
						buf_index = 0;
					else if (buf_index < 0)
						buf_index = num - 1;

					// Stored before rendering so the next frame change is compared against this
					// one.
					_prevImageBuffIndex = _curImageIndex;
					System.Drawing.Bitmap tmp = RenderBufferImage(buf_index);
					if (tmp != null)
					{
						_bitmapThreadBuffer.Add(buf_index, tmp);
					}
				}
			}
		}

		/// <summary>
		/// Scales the frame the same way DrawScaledImage does, with a forced fast resize, and
		/// applies preview effects when they are on. An index past the image count gives null.
		/// </summary>
		private System.Drawing.Bitmap RenderBufferImage(int index)
		{
			System.IO.FileInfo info = null;
			System.Drawing.Image img = null;
			System.Drawing.Bitmap tmp = null;
                    // Held while reading the vault so a row switch cannot replace its images
                    // mid-render.
                    lock (ImageVault.LOCKROWUPDATE)
                    {
                        if (index > _project.ImageVault.ImageCount - 1)
						    return null;

					    info = _project.ImageVault.GetFileInfoFromImageIndex(index, true);
					    img = _project.ImageVault.DrawingImages[index];
					    System.Drawing.SizeF panelSize = new System.Drawing.SizeF();

					    // Panel size: the viewer box when fitting, else the picture box when no
					    // viewer box is shown, else an empty size left to ResizeCropAndDraw.
					    if (_project.ClipboxFitImages)
						    panelSize = _project.ViewerSize.ToSize();
					    else if (!_project.ClicboxPreview)
						    panelSize = new System.Drawing.SizeF( _uiPicBox.Width, _uiPicBox.Height);
					    _imageBufferDraw.ForceFastResize = true;
					    tmp = _imageBufferDraw.ResizeCropAndDraw((System.Drawing.Bitmap)img, _project.ImageScale,
						    panelSize, _project.CropMargins, _project.CropFillColor, false);
				    }
			if (!_project.PreviewEffects)
				return tmp;
			return _project.ImageEffects.Render(info.Name, tmp, true, false);
		}

		/// <summary>
		/// Shows a frame by either taking the prefetched bitmap or resizing now, then swaps it into
		/// the picture box.
		/// </summary>
		private System.Drawing.Size DrawScaledImage(string fileName, System.Drawing.Image image, float imageScaleFactor)
		{ 
			// Decides which fetch image to show
			_bicubicRedrawTimer.Stop();
			System.Drawing.SizeF panelSize = new System.Drawing.SizeF();
			if (_project.ClipboxFitImages)
				panelSize = _project.ViewerSize.ToSize();
			else if (!_project.ClicboxPreview)
				panelSize = new System.Drawing.SizeF(_uiPicBox.Width, _uiPicBox.Height);

			System.Drawing.Bitmap draw_img = null;
			// True when the frame index changed since the last draw; only then is the draw forced
			// fast and the prefetch thread woken.
			bool buffer_included = (_prevImageIndex != _curImageIndex);
			lock (this)
			{
				_prevImageIndex = _curImageIndex;

				System.Drawing.Bitmap buffer = null;
				// A prefetch hit was rendered fast, so the bicubic timer is armed for a quality
				// redraw.
				if (_bitmapThreadBuffer.TryGetValue(_curImageIndex, out buffer))
				{
					draw_img = buffer;
					_bicubicRedrawTimer.Start();
					_redrawBicubic = true;
				}
				else
				{
					// A miss means the prefetched frame is stale, so it is disposed.
					foreach (System.Drawing.Bitmap bufImage in _bitmapThreadBuffer.Values)
					{
						bufImage.Dispose();
					}
				}
				// The buffer is emptied in both cases; a hit bitmap now belongs to the picture
				// box.
				_bitmapThreadBuffer.Clear();
				
				if (draw_img == null)
				{
					if (buffer_included)
						_imageDraw.ForceFastResize = true;
					draw_img = _imageDraw.ResizeCropAndDraw((System.Drawing.Bitmap)image, imageScaleFactor, panelSize,
						_project.CropMargins, _project.CropFillColor, false);
					if (_imageDraw.IsLastResizeFast)
					{
						_bicubicRedrawTimer.Start();
						_redrawBicubic = true;
					}
					// Effects need the coordinate system of this draw to place their paths.
					_project.ImageEffects.CoordSystem = GetCoordSystem();
					draw_img = _project.PreviewEffects ? _project.ImageEffects.Render(fileName, draw_img, true, false) : draw_img;
				}
			}
			if (buffer_included)
			{
				// Signalled after leaving the lock so the prefetch thread can take it straight
				// away.
				_bitmapBufferEvent.Set();
			}

			// The old bitmap is disposed only after the new one is assigned, so the picture box
			// never holds a disposed image.
			var old = _uiPicBox.Image;
			_uiPicBox.Image = draw_img;
			if (old != null)
			{
				old.Dispose();
			}

			return draw_img.Size;
		}

		/// <summary>
		/// With bounce on, clamps an index that ran past either end back to that end and reports
		/// true; without bounce it reports false and the caller wraps.
		/// </summary>
		private bool IsBouncedIndexReached()
		{
			if (_project.RotationSettings.bounce)
			{
				if (_curImageIndex >= _project.ImageVault.ImagesNumPerRow - 1)
				{
					_curImageIndex = _project.ImageVault.ImagesNumPerRow - 1;
					return true;
				}
				else if (_curImageIndex <= 0)
				{
					_curImageIndex = 0;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Copies the current frame's point to the next frame, wrapping from the last frame to 0;
		/// for example with 36 frames, frame 35 copies to frame 0.
		/// </summary>
		private void PropagateCurrentSpotToNext()
		{
			if (_curImageIndex == -1 || _project.HotspotsSettings.CurrentSpot == null)
				return;
			HotspotPoint hp;
			int index = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
			if (!_project.HotspotsSettings.CurrentSpot.TryGetValue(index, out hp))
				return;
			int new_m = _curImageIndex + 1 > _project.ImageVault.ImagesNumPerRow - 1 ? 0 : _curImageIndex + 1;
			_project.HotspotsSettings.CurrentSpot.AddPointAtIndex(_project.ImageVault.GetAdjustedImageIndex(new_m), new HotspotPoint(hp),
				_project.ImageVault);
			_uiPicBox.Invalidate();
			SetActiveEdits(true);
		}

		/// <summary>
		/// Same as the next-frame copy but backwards, wrapping from frame 0 to the last frame.
		/// </summary>
		private void PropagateCurrentSpotToPrevious()
		{
			if (_curImageIndex == -1 || _project.HotspotsSettings.CurrentSpot == null)
				return;
			HotspotPoint hp;
			int index = _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
			if (!_project.HotspotsSettings.CurrentSpot.TryGetValue(index, out hp))
				return;
			int new_m = _curImageIndex - 1 < 0 ? _project.ImageVault.ImagesNumPerRow - 1 : _curImageIndex - 1;
			_project.HotspotsSettings.CurrentSpot.AddPointAtIndex(_project.ImageVault.GetAdjustedImageIndex(new_m), new HotspotPoint(hp),
				_project.ImageVault);
			_uiPicBox.Invalidate();
			SetActiveEdits(true);
		}

		/// <summary>
		/// Goes to the next row, wrapping to 0 at the top unless bounceRows is on, which keeps it
		/// on the last row; for example with 3 rows, row 2 goes to row 0 only without bounce.
		/// </summary>
		private void MoveRowUp()
		{
			if (_curImageIndex == -1)
				return;
			int num = _project.ImageVault.ImageRowCount;
			if (num <= 1)
				return;

			int rowIndex = _project.ImageVault.CurrentRowIndex;
			if (rowIndex < num - 1)
				rowIndex++;
			else if (!_project.RotationSettings.bounceRows)
				rowIndex = 0;
			_project.ImageVault.SwitchCurrentRowIndex(rowIndex);
			if (_project.HotspotsSettings.CurrentSpot != null && _project.UseAutoPath)
				_project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
			OnCurrentImageIndexChanged();
			// Show current
			DrawImage(_curImageIndex);
		}

		/// <summary>
		/// Goes to the previous row, wrapping to the last row unless bounceRows keeps it at 0.
		/// </summary>
		private void MoveRowDown()
		{
			if (_curImageIndex == -1)
				return;
			int num = _project.ImageVault.ImageRowCount;
			if (num <= 1)
				return;

			int rowIndex = _project.ImageVault.CurrentRowIndex;
			if (rowIndex > 0)
				rowIndex--;
			else if (!_project.RotationSettings.bounceRows)
				rowIndex = num - 1;
			_project.ImageVault.SwitchCurrentRowIndex(rowIndex);
			if (_project.HotspotsSettings.CurrentSpot != null && _project.UseAutoPath)
				_project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
			OnCurrentImageIndexChanged();
			// Show current
			DrawImage(_curImageIndex);
		}

		/// <summary>
		/// Maps a user-level next step to a rotation: forced direction always rotates one way,
		/// otherwise DIR_LEFT reverses which rotation next means. Returns false when a bounce end
		/// was hit.
		/// </summary>
		private bool MoveImageNext()
		{
			if (_curImageIndex == -1)
				return false;
			else if (_project.RotationSettings.forceDirection == "true")
			{
				if (_project.RotationSettings.rotateDirection == (int)Rotationdir.DIR_LEFT)
					return RotatePrev();
				else
					return RotateNext();
			}
			else if (_project.RotationSettings.rotateDirection == (int)Rotationdir.DIR_LEFT)
				return RotatePrev();
			else
				return RotateNext();
		}

		/// <summary>
		/// Mirror of MoveImageNext, so in unforced mode prev and next step opposite ways; with
		/// forceDirection both move the same way.
		/// </summary>
		private bool MoveImagePrev()
		{
			if (_curImageIndex == -1)
				return false;
			else if (_project.RotationSettings.forceDirection == "true")
			{
				if (_project.RotationSettings.rotateDirection == (int)Rotationdir.DIR_LEFT)
					return RotatePrev();
				else
					return RotateNext();
			}
			else if (_project.RotationSettings.rotateDirection == (int)Rotationdir.DIR_LEFT)
				return RotateNext();
			else
				return RotatePrev();
		}

		/// <summary>
		/// Steps forward and wraps past the last frame to 0 unless bounce clamps it. It returns
		/// false at a bounce end so the playback and inertia callers turn around; for example at
		/// frame 35 of 36 with bounce it stays on 35 and the caller then steps back to 34.
		/// </summary>
		private bool RotateNext()
		{
			bool ret = false;
			if (++_curImageIndex > _project.ImageVault.ImagesNumPerRow - 1)
			{
				if (!(ret = IsBouncedIndexReached()))
					_curImageIndex = 0;
			}
			OnCurrentImageIndexChanged();
			// Show current
			DrawImage(_curImageIndex);
			// Save direction of spin
			_lastRotationDir = (_project.RotationSettings.rotateDirection == (int)Rotationdir.DIR_LEFT) ? (int)Rotationdir.DIR_RIGHT : (int)Rotationdir.DIR_LEFT;
			return !ret;
		}

		/// <summary>
		/// Steps back, wrapping from 0 to the last frame unless bounce clamps it at 0.
		/// </summary>
		private bool RotatePrev()
		{
			bool ret = false;
			if (--_curImageIndex < 0)
			{
				if (!(ret = IsBouncedIndexReached()))
					_curImageIndex = _project.ImageVault.ImagesNumPerRow - 1;
			}
			OnCurrentImageIndexChanged();
			// Show current
			DrawImage(_curImageIndex);
			// Save direction of spin
			_lastRotationDir = (_project.RotationSettings.rotateDirection == (int)Rotationdir.DIR_LEFT) ? (int)Rotationdir.DIR_LEFT : (int)Rotationdir.DIR_RIGHT;
			return !ret;
		}

		/// <summary>
		/// Image index has changed
		/// </summary>
		private void OnCurrentImageIndexChanged()
		{
			// Update handlers
			System.IO.FileInfo imageInfo = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true);
			if (imageInfo != null)
			{
				foreach (IConfigPane pane in _configPanes)
					pane.SetCurrentImage(_curImageIndex, imageInfo.Name);
			}
		}

		private bool IsHighresViewing()
		{
			return _isZoomedInViewing;
		}

		/// <summary>
		/// Draws an image at the specified index in the picture box
		/// Returns true if image drawn, false if not
		/// </summary>
		private bool DrawImage(int index)
		{
			if (_project.ImageVault.DrawingImages.Count <= 0)
			{
				var old = _uiPicBox.Image;
				_uiPicBox.Image = null;
				_uiPicBox.BackColor = System.Drawing.Color.Gray;
				if (old != null)
				{
					old.Dispose();
				}

				_curImageIndex = -1;
				_uiImageNameLbl.Text = string.Empty;
				_uiImageInfoLbl.Text = string.Empty;
				return false;
			}
			else
			{
				System.IO.FileInfo info = _project.ImageVault.GetFileInfoFromImageIndex(_curImageIndex, true);
				System.Drawing.Image img = _project.ImageVault.DrawingImages[_curImageIndex];
				System.Drawing.Size size = DrawScaledImage(info.Name, (System.Drawing.Bitmap) img, _project.ImageScale);
				_uiImageNameLbl.Text = info.Name;
				// Example: 2 rows of 36 images on row index 0 with 1200x800 frames reads "2 rows
				// by 36 images; row: 1; image size: 1200x800px".
				_uiImageInfoLbl.Text = string.Format("{0} row{1} by {2} images; row: {3}; image size: {4}x{5}px", _project.ImageVault.ImageRowCount,
					_project.ImageVault.ImageRowCount > 1 ? "s" : string.Empty, 
					_project.ImageVault.ImagesNumPerRow, _project.ImageVault.CurrentRowIndex + 1, img.Width, img.Height);
				if (_project.ImageScale < 1f)
					_uiImageInfoLbl.Text += String.Format(" [resize: {0}x{1}px]", size.Width, size.Height);
			}
			return true;
		}

		/// <summary>
		/// Derives timer rates from the rotation period: a 5 s period with 36 images gives 138.9 ms
		/// per frame, so playback uses 138 ms; a drag speed of 0.5 makes the drag and repeat tick
		/// 69.4, rounded up to 70 ms. Without a period or images the ticks are 50 ms and playback
		/// 500 ms.
		/// </summary>
		private void RecalculateImageControlTimers()
		{
			float tick = 50.0f;
			float ps = 500.0f;
			if (_project.ImageVault.ImagesNumPerRow > 0 && _project.RotationSettings.rotatePeriod > 0)
			{
				ps = ((float)_project.RotationSettings.rotatePeriod / (float)_project.ImageVault.ImagesNumPerRow) * 1000.0f;
				tick = ps;
				if (_project.ControlSettings.dragSpeed > 0.0f)
				{
					tick *= _project.ControlSettings.dragSpeed;
				}
			}
			tick = (float)System.Math.Ceiling(tick);
			_dragTimer.Interval      = (int)tick;
			_clickWaitTimer.Interval = 300;
			_clickTimer.Interval     = (int)tick;
			_playbackTimer.Interval  = (int)ps;
		}

		/// <summary>
		/// Tick handlers are attached once in the constructor; the intervals are set later by
		/// RecalculateImageControlTimers.
		/// </summary>
		private void InitializeImageControlTimers()
		{
			_dragTimer.Tick += OnDragTimer;
			_clickWaitTimer.Tick += OnClickWaitTimerComplete;
			_clickTimer.Tick += OnClickTimer;
			_playbackTimer.Tick += OnPlaybackTimer;
			_intertiaTimer.Tick += OnInertiaTimer;
		}

		private void OnZoomInBtnClick(object sender, System.EventArgs e)
		{
			this.ZoomToggle();
		}

		private void ZoomToggle() 
		{
			if (_isZoomedInViewing)
			{
				this.ZoomOut();
			}
			else
			{
				this.ZoomIn();
			}
		}

		/// <summary>
		/// Zooming in turns off fit-to-viewer so frames scale to the picture box, then redraws.
		/// </summary>
		private void ZoomIn() 
		{
			_isZoomedInViewing = true;
			_project.ClipboxFitImages = false;
			DrawImage(_curImageIndex);
			_uiZoomInBtn.Image = Properties.Resources.zoomout;
			_redrawBicubic = true;
		}
		private void ZoomOut() 
		{
			_project.ClipboxFitImages = true;
			_isZoomedInViewing = false;
			DrawImage(_curImageIndex);
			_uiZoomInBtn.Image = Properties.Resources.zoomin;
			_redrawBicubic = true;
		}

		private void OnDragTimer(object obj, System.EventArgs args)
		{
			ProcessDragPosition();
		}

		/// <summary>
		/// On release, speed is pixels moved per ms since mouse down; inertia starts only above 0.1
		/// px/ms and when the pointer moved within the last 120 ms. For example 300 px in 1000 ms
		/// gives 0.3 and starts it.
		/// </summary>
		private void TryInertia()
		{
			if (!_project.RotationSettings.useInertia)
				return;
			_stopInertia = false;
			_dragTimeCount = TotalMilliseconsNow() - _dragTimeCount;
			_dragMoveCount = _totalMouseMove - _dragMoveCount;
			float dragSpeed = _dragMoveCount / _dragTimeCount;
			if (dragSpeed > 0.1 && _sameDragPosSkipTime < 120)
			{
				_lastDragSpeed = dragSpeed;
				ProcessInertia(true);
			}
		}

		/// <summary>
		/// Milliseconds since midnight of the previous day, at most about 172.8 million, which fits
		/// in an int; only differences of it are used.
		/// </summary>
		private int TotalMilliseconsNow()
		{
			System.DateTime now = System.DateTime.Now;
			return (int)now.Subtract(System.DateTime.Today.AddDays(-1)).TotalMilliseconds;
		}

		/// <summary>
		/// Starting arms the inertia timer at the drag tick. Later calls return the next interval:
		/// maxInterval times the square of elapsed over end time, plus the drag tick, or -1 once
		/// that passes the maximum. With a 300 ms maximum, 1000 ms end time and 70 ms tick, 500 ms
		/// in gives 145 ms and it stops after about 876 ms.
		/// </summary>
		private int ProcessInertia(bool isStartInteria)
		{
			if (!isStartInteria)
			{
				// With inertiaRelToDragSpeed, faster drags spin for longer before stopping.
				float endTime = _project.RotationSettings.inertiaRelToDragSpeed ?
					_project.RotationSettings.inertiaTimeToStop * _lastDragSpeed : _project.RotationSettings.inertiaTimeToStop;
				float maxTime = _project.RotationSettings.inertiaMaxInterval;
				float lastTime = TotalMilliseconsNow() - _inertiaStartTime;
				float lastTimeToEndTimeRatio = lastTime / endTime;
				int interval = (int)(maxTime * lastTimeToEndTimeRatio * lastTimeToEndTimeRatio + _dragTimer.Interval);
				if (interval > maxTime)
					return -1;
				return interval;
			}
			else
			{
				_inertiaStartTime = TotalMilliseconsNow();
				_intertiaTimer.Interval = _dragTimer.Interval;
				_intertiaTimer.Start();
			}
			return -1;
		}

		/// <summary>
		/// Each tick takes one step and then stretches the interval, so the spin slows down until
		/// ProcessInertia returns -1.
		/// </summary>
		private void OnInertiaTimer(object obj, System.EventArgs args)
		{
			if (_stopInertia)
				_intertiaTimer.Stop();

			AdvanceInertia();
			int newInterval = ProcessInertia(false);
			if (newInterval == -1)
			{
				_intertiaTimer.Stop();
				return;
			}
			_intertiaTimer.Interval = newInterval;
		}

		/// <summary>
		/// Continues in the last direction; a false result at a bounce end turns it the other way.
		/// </summary>
		private void AdvanceInertia()
		{
			if (_lastRotationDir == (int)Rotationdir.DIR_LEFT)
			{
				if (!MoveImageNext())
					MoveImagePrev();
			}
			else
			{
				if (!MoveImagePrev())
					MoveImageNext();
			}
		}

		private void OnClickWaitTimerComplete(object obj, System.EventArgs args)
		{
			_clickTimer.Start();
		}

		private void OnClickTimer(object obj, System.EventArgs args)
		{
			if (_leftArrowPressed)
				MoveImageNext();
			else
				MoveImagePrev();
		}

		/// <summary>
		/// Playback steps like inertia and reverses at bounce ends; the pause icon is set on every
		/// tick.
		/// </summary>
		private void OnPlaybackTimer(object obj, System.EventArgs args)
		{
			_uiPlayBtn.Image = Properties.Resources.pause;
			if (_lastRotationDir == (int)Rotationdir.DIR_LEFT)
			{
				if (!MoveImageNext())
					MoveImagePrev();
			}
			else
			{
				if (!MoveImagePrev())
					MoveImageNext();
			}
		}

		/// <summary>
		/// Runs on each drag tick while the button is down or hover-drag is on; a leftward change
		/// in x steps next and a rightward change steps prev, one frame per tick.
		/// </summary>
		private void ProcessDragPosition()
		{
			if (_isMouseDown || _project.ControlSettings.mouseHoverDrag)
			{
				_sameDragPosSkipTime += _dragTimer.Interval;
				// In multi-row projects, horizontal moves smaller than dragSensitivity are
				// ignored, and the last position is kept so small moves add up.
				if ((_project.ImageVault.ImageRowCount > 1) && (_project.ControlSettings.dragSensitivity > 0)
					&& (System.Math.Abs(_currentMouseXCoord - _lastMouseXCoord) < _project.ControlSettings.dragSensitivity))
				{
					return;
				}
				if (_currentMouseXCoord != _lastMouseXCoord)
					_sameDragPosSkipTime = 0;
				if (_currentMouseXCoord < _lastMouseXCoord)
					MoveImageNext();
				if (_currentMouseXCoord > _lastMouseXCoord)
					MoveImagePrev();
				_lastMouseXCoord = _currentMouseXCoord;
			}
		}

		private void StopClickTimers()
		{
			_clickWaitTimer.Stop();
			_clickTimer.Stop();
		}

		private void StopPlayback()
		{
			_uiPlayBtn.Image = Properties.Resources.play;
			if (_playbackOn)
			{
				_playbackOn = false;
				_playbackTimer.Stop();
			}
		}

		/// <summary>
		/// The string is copied first because ModifyString makes MeasureText write the shortened
		/// text into the string passed in.
		/// </summary>
		public string ShortenPath(string path, int fieldWidth, System.Drawing.Font font)
		{
			string fileText = System.String.Copy(path);
			System.Drawing.Size sizeProposed = new System.Drawing.Size(fieldWidth, 0);
			System.Windows.Forms.TextRenderer.MeasureText(fileText, font, sizeProposed,
				System.Windows.Forms.TextFormatFlags.PathEllipsis | System.Windows.Forms.TextFormatFlags.ModifyString);
			return fileText;
		}

		/// <summary>
		/// The save button is enabled exactly while there are unsaved edits.
		/// </summary>
		private void SetActiveEdits(bool editsOn)
		{
			_activeEdits = editsOn;
			_uiSaveBtn.Enabled = editsOn;
		}

		/// <summary>
		/// Checks for active edits, to prevent accidental data loss
		/// </summary>
		private void NeedSaveActiveEditsCheck()
		{
			// Prompts only when edits are pending; answering yes saves, answering no drops them.
			if (_activeEdits && CustomMessageForm.ShowAndResult(this, "Do you want to save changes?",
				CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
			{
				SaveAll();
			}
		}

		private void UpdateAppTitle()
		{
			// Title reads as the base title, the project name in brackets and its path.
			this.Text = _appTitle + " [" + _project.ProjectName +  "] ~ " + _project.ProjectPath;
		}

		private void OnHelpBtnClick(object sender, System.EventArgs e)
		{
			FileHelpers.OpenWithSystem("https://downloads.vendor.example/Resources/Readme.pdf");
		}

		private void OnGetPROLicense(object sender, System.EventArgs e)
		{
			FileHelpers.OpenWithSystem("http://www.vendor.example/360-product-viewer-buy.html");
		}

		#region Coordinate system

		/// <summary>
		/// Built fresh on each call from the last resize scale, crop offset and the sizes of the
		/// box and its image, so it matches what is on screen right now.
		/// </summary>
		private CoordinateSystem GetCoordSystem()
		{
			return new CoordinateSystem(_imageDraw.FittedImageScale, _project.ImageScale, 
				_imageDraw.ImageCropOffset, _uiPicBox.Size, _uiPicBox.Image != null ? _uiPicBox.Image.Size : new System.Drawing.Size(0, 0)); 
		}

		private int GetAdjustedRowIndex()
		{
			return _project.ImageVault.GetAdjustedImageIndex(_curImageIndex);
		}

		#endregion Coordinate system

		#region Project file monitor

		private readonly System.IO.FileSystemWatcher _projectMonWatcher = new System.IO.FileSystemWatcher();
		private void InitProjectMon()
		{
			// Captured by the handler so that only one reload prompt is open at a time.
			bool waitingForInput = false;
			// Watcher events arrive on a worker thread, so the prompt and reload are queued onto
			// the UI thread.
			_projectMonWatcher.Created += (sender, e) =>
			{
				string[] ext = { ".wr360" };
				string prjExt = System.IO.Path.GetExtension(e.FullPath).ToLower();
				string prjName = System.IO.Path.GetFileNameWithoutExtension(e.FullPath).ToLower();
				// Matches only a .wr360 file whose name, minus the extension, is the project name
				// plus ".xml", compared case-insensitively; for project Demo that is
				// demo.xml.wr360.
				if (!ext.Contains(prjExt) || prjName != (_project.ProjectName.ToLower() + ".xml") || waitingForInput)
					return;

				waitingForInput = true;
				this.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
				{
					if (CustomMessageForm.ShowAndResult(this, "Project has been modified. Reload?",
						CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
					{
						PrepareProjectLoad(e.FullPath);
					}
					waitingForInput = false;
				});
			};

			// Add event handler.
			_projectMonWatcher.Error += (sender, e) =>
			{
				// Watcher errors are logged and otherwise ignored.
				AppConfig.LogException(e.GetException());
			};
			_projectMonWatcher.IncludeSubdirectories = false;
			_projectMonWatcher.Filter = "*.*";
		}

		/// <summary>
		/// Starts monitoring the active project folder
		/// </summary>
		private void StartProjectMon()
		{
			// Watching is opt-in per project; otherwise the watcher stays off.
			if (!_project.ProjectFileMonitor)
				return;
			_projectMonWatcher.Path = _project.ProjectPath;
			_projectMonWatcher.EnableRaisingEvents = true;
		}

		/// <summary>
		/// Stop monitoring the active project
		/// </summary>
		private void StopProjectMon()
		{
			_projectMonWatcher.EnableRaisingEvents = false;
		}
		#endregion Project file monitor


		/// <summary>
		/// The viewer background colour applies only while the viewer box is shown; otherwise the
		/// preview is gray.
		/// </summary>
		private void UpdatePixBoxColor()
		{
			_uiPicBox.BackColor = _project.ClicboxPreview ? _project.ViewerBackColor : System.Drawing.Color.Gray;
		}

		/// <summary>
		/// Builds the macOS menu bar; most items call the matching button handler only while that
		/// button is enabled, so the menu follows the same rules as the window.
		/// </summary>
		private void CreateMacMenu() 
		{
			AppKit.NSMenu menuBar = new AppKit.NSMenu("");

			// Apple menu
			AppKit.NSMenuItem mainMenuItem = new AppKit.NSMenuItem();

			AppKit.NSMenu mainMenu = new AppKit.NSMenu("SpotEditor");
			AppKit.NSMenuItem aboutItem = new AppKit.NSMenuItem("About PriteTia 360 SpotEditor...");
			aboutItem.Activated += OnAboutBtnClick;

			AppKit.NSMenuItem chupdItem = new AppKit.NSMenuItem("Check For Updates");
			chupdItem.Activated += delegate (object sender, System.EventArgs e) {
				var checker = new UpdatesChecker(this.Text);
				checker.CheckProductUpgrade(this);
			};
			AppKit.NSMenuItem quitItem = new AppKit.NSMenuItem("Quit") { KeyEquivalent = "q" };
			quitItem.Activated += delegate (object sender, System.EventArgs e) { this.Close(); };
			mainMenu.AddItem(aboutItem);
			mainMenu.AddItem(chupdItem);
			// License and buy entries appear only in trial mode; entering a license hides the buy
			// button when the dialog returns a license code.
			if (_licenseType == Portable.Licensing.LicenseType.Trial)
			{
				AppKit.NSMenuItem licenseItem = new AppKit.NSMenuItem("Add License...");
				licenseItem.Activated += delegate (object sender, System.EventArgs e) {
					LicenseForm licenseForm = new LicenseForm(false);
					licenseForm.SoftwareCode = AppConfig.CONFIG.SoftwareCode;
					if (licenseForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						AppConfig.CONFIG.SoftwareCode = licenseForm.SoftwareCode;
						_uiGetProButton.Visible = string.IsNullOrEmpty(licenseForm.LicenseCode);
					}
				};
				mainMenu.AddItem(licenseItem);
				mainMenu.AddItem(AppKit.NSMenuItem.SeparatorItem);

				AppKit.NSMenuItem buyPROItem = new AppKit.NSMenuItem("Buy PriteTia 360 PRO");
				buyPROItem.Activated += OnGetPROLicense;
				mainMenu.AddItem(buyPROItem);
			}
			
			mainMenu.AddItem(AppKit.NSMenuItem.SeparatorItem);
			mainMenu.AddItem(quitItem);

			menuBar.AddItem(mainMenuItem);
			menuBar.SetSubmenu(mainMenu, mainMenuItem);

			AppKit.NSMenuItem projectMenuItem = new AppKit.NSMenuItem();

			AppKit.NSMenu projectMenu = new AppKit.NSMenu("Project");
			AppKit.NSMenuItem newProjectItem = new AppKit.NSMenuItem("New Project...") { KeyEquivalent = "n" };
			newProjectItem.Activated += delegate(object sender, System.EventArgs e) {
				if (_uiSetFolderBtn.Enabled)
					OnNew360BtnClick(sender, e);
			};
			AppKit.NSMenuItem openBtn = new AppKit.NSMenuItem("Open Existing Project...") { KeyEquivalent = "o" };
			openBtn.Activated += delegate(object sender, System.EventArgs e) {
				if (_uiLoadBtn.Enabled)
					OnOpenBtnClick(sender, e);
			};
			AppKit.NSMenuItem saveProjBtn = new AppKit.NSMenuItem("Save Project") { KeyEquivalent = "s" };
			saveProjBtn.Activated += delegate(object sender, System.EventArgs e) {
				if (_uiSaveBtn.Enabled)
					OnSaveBtnClick(sender, e);
			};
			AppKit.NSMenuItem closeProjBtn = new AppKit.NSMenuItem("Close Project") { KeyEquivalent = "w" };
			closeProjBtn.Activated += delegate(object sender, System.EventArgs e) {
				if (_uiCloseBtn.Enabled)
					OnCloseBtnClick(sender, e);
			};

			projectMenu.AddItem(newProjectItem);
			projectMenu.AddItem(openBtn);
			projectMenu.AddItem(saveProjBtn);
			projectMenu.AddItem(closeProjBtn);

			menuBar.AddItem(projectMenuItem);
			menuBar.SetSubmenu(projectMenu, projectMenuItem);

			AppKit.NSMenuItem publishMenuItem = new AppKit.NSMenuItem();

			AppKit.NSMenu publishMenu = new AppKit.NSMenu("Publish");
			AppKit.NSMenuItem publBtn = new AppKit.NSMenuItem("Publish...") { KeyEquivalent = "p" };
			publBtn.Activated += delegate(object sender, System.EventArgs e) {
				if (_uiPreviewBtn.Enabled)
					OnPreviewBtnClick(sender, e);
			};
			AppKit.NSMenuItem republBtn = new AppKit.NSMenuItem("Republish") { KeyEquivalent = "r" };
			republBtn.Activated += delegate(object sender, System.EventArgs e)
			{
				// Republish saves first and only publishes with a project open; the fast variant
				// sets SkipImagePublishing to skip image rendering.
				if (_uiPreviewBtn.Enabled && _project != null && SaveAll())
				{
					_project.SkipImagePublishing = false;
					Publish(true);
				}
						
			};
			// An uppercase key equivalent is the shifted form of the key in AppKit, so this is the
			// shifted variant of Republish.
			AppKit.NSMenuItem republFastBtn = new AppKit.NSMenuItem("Republish Fast (Skip Image Rendering)") { KeyEquivalent = "R" };
			republFastBtn.Activated += delegate(object sender, System.EventArgs e) 
			{
				if (_uiPreviewBtn.Enabled && _project != null && SaveAll())
				{
					_project.SkipImagePublishing = true;
					Publish(true);
				}
			};
			AppKit.NSMenuItem exportGifBtn = new AppKit.NSMenuItem("Publish Animated GIF...") { KeyEquivalent = "g" };
			exportGifBtn.Activated += delegate(object sender, System.EventArgs e) {
				if (_uiCreateGifBtn.Enabled)
					OnCreateGifBtnClick(sender, e);
			};

			publishMenu.AddItem(publBtn);
			publishMenu.AddItem(republBtn);
			publishMenu.AddItem(republFastBtn);
			publishMenu.AddItem(AppKit.NSMenuItem.SeparatorItem);
			publishMenu.AddItem(exportGifBtn);

			menuBar.AddItem(publishMenuItem);
			menuBar.SetSubmenu(publishMenu, publishMenuItem);

			AppKit.NSMenuItem helpMenuItem = new AppKit.NSMenuItem();

			AppKit.NSMenu helpMenu = new AppKit.NSMenu("Help");
			AppKit.NSMenuItem userBtn = new AppKit.NSMenuItem("User Guide (PDF)");
			userBtn.Activated += delegate(object sender, System.EventArgs e) {
				OnHelpBtnClick(sender, e);
			};
			AppKit.NSMenuItem forumBtn = new AppKit.NSMenuItem("Community Forum");
			forumBtn.Activated += delegate(object sender, System.EventArgs e) {
				FileHelpers.OpenWithSystem("https://forum.vendor.example/forum/");
			};
			AppKit.NSMenuItem supportBtn = new AppKit.NSMenuItem("Contact Support");
			supportBtn.Activated += delegate(object sender, System.EventArgs e) {
				FileHelpers.OpenWithSystem("https://www.vendor.example/support.aspx");
			};

			helpMenu.AddItem(userBtn);
			helpMenu.AddItem(forumBtn);
			helpMenu.AddItem(supportBtn);
			menuBar.AddItem(helpMenuItem);
			menuBar.SetSubmenu(helpMenu, helpMenuItem);

			AppKit.NSApplication.SharedApplication.Menu = menuBar;

		}
	}
}

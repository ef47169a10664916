/*
 * Persists the main window's normal (non-maximized) bounds and its maximized flag through
 * AppConfig. It restores them on Load, tracks them on Move and Resize, and writes them on Closing.
 * Load also starts a 300 ms one-shot timer that shows the purchase dialog for trial licenses, runs
 * the startup upgrade check and then raises LoadStateEvent. Closing raises SaveStateEvent before
 * WriteAppConfig, so anything subscribers set on AppConfig is included in that write. Resize also
 * keeps the integration toolbar horizontally centered in its parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Portable.Licensing;

namespace Spotter
{
    class SpotterFormSizer
    {
        private SpotterForm _parent;

        private int _normalLeft;
        private int _normalTop;
        private int _normalWidth;
        private int _normalHeight;
        private FormWindowState _windowState;
        private IntegrationControl _integrationControl;

        Timer _purchaseTimer = new Timer();




        public SpotterFormSizer(SpotterForm parent, IntegrationControl integrationControl)
        {
            this._parent = parent;
            this._parent.Closing += new CancelEventHandler(OnClosing);
            this._parent.Resize += new EventHandler(OnResize);
            this._parent.Move += new EventHandler(OnMove);
            this._parent.Load += new EventHandler(OnLoad);

            // These seed values are overwritten from AppConfig in OnLoad.
            _normalWidth = _parent.Width;
            _normalHeight = _parent.Height;
            this._integrationControl = integrationControl;
        }



        #region Event source
        private void OnResize(object sender, EventArgs e) //center toolbar on resize
        {
            // Integer centering: with a parent 800 wide and a toolbar 300 wide, Left becomes 250.
            _integrationControl.Left = (_integrationControl.Parent.Width - _integrationControl.Width) / 2;

		    // Only Normal-state bounds are remembered, so a maximized or minimized size never
		    // replaces the size to restore.
		    if (_parent.WindowState == FormWindowState.Normal) 
		    {
			    _normalWidth = _parent.Width;
			    _normalHeight = _parent.Height;
		    }
        }


        private void OnMove(object sender, EventArgs e)
        {
		    if (_parent.WindowState == FormWindowState.Normal) 
		    {
			    _normalLeft = _parent.Left;
			    _normalTop = _parent.Top;
		    }
		
		    // The window state is recorded only on Move, not on Resize, and OnClosing saves
		    // whatever was last recorded here.
		    _windowState = _parent.WindowState;
        }




        private void OnClosing(object sender, CancelEventArgs e)
        {
		    AppConfig.CONFIG.AppWndLeft = _normalLeft;
		    AppConfig.CONFIG.AppWndTop = _normalTop;
		    AppConfig.CONFIG.AppWndWidth = _normalWidth;
		    AppConfig.CONFIG.AppWndHeight = _normalHeight;		
		    AppConfig.CONFIG.AppWndMaximized = (_windowState == FormWindowState.Maximized);


            if (SaveStateEvent != null)
            {
                SaveStateEvent(this);
            }

            
            AppConfig.CONFIG.WriteAppConfig();

        }


        private void OnLoad(object sender, EventArgs e)
        {
            _normalLeft = AppConfig.CONFIG.AppWndLeft;
            _normalTop = AppConfig.CONFIG.AppWndTop;
            _normalWidth = AppConfig.CONFIG.AppWndWidth;
            _normalHeight = AppConfig.CONFIG.AppWndHeight;

            if (AppConfig.CONFIG.AppWndMaximized)
            {
                _parent.WindowState = FormWindowState.Maximized;
            }
            else
            {
                _parent.Location = new Point(_normalLeft, _normalTop);
                _parent.Size = new Size(_normalWidth, _normalHeight);
            }

            // Runs after the restore, so saved bounds that fall outside the current screen's
            // working area are pulled back onto it.
            EnsureFormVisible();

            _purchaseTimer.Interval = 300;
            _purchaseTimer.Tick += new EventHandler(OnDelayPurchaseTimer);
            _purchaseTimer.Start();

        }


        /// <summary>
        /// Clamps the form to the working area of its screen. The top edge cannot sit above the
        /// area, at least 40 px must stay above the bottom, 80 px must reach right of the left edge
        /// and 60 px must stay left of the right edge. Example: with an area 1920 wide and Left
        /// 1900, 1900 + 60 &gt; 1920, so Left becomes 1860.
        /// </summary>
        public void EnsureFormVisible()
        {
            Rectangle primaryWorkingArea = Screen.GetWorkingArea(_parent);

            if (_parent.Top < primaryWorkingArea.Top)
                _parent.Top = primaryWorkingArea.Top;

            if (_parent.Top + 40 > primaryWorkingArea.Bottom)
                _parent.Top = primaryWorkingArea.Bottom - 40;

            if (_parent.Right - 80 < primaryWorkingArea.Left)
                _parent.Left = primaryWorkingArea.Left - _parent.Width + 80;

            if (_parent.Left + 60 > primaryWorkingArea.Right)
                _parent.Left = primaryWorkingArea.Right - 60;

        }




        private void OnDelayPurchaseTimer(object sender, EventArgs e)
        {
            // Stopped and disposed on the first tick, so the promo and the upgrade check run once
            // per Load.
            _purchaseTimer.Stop();
            _purchaseTimer.Dispose();


            if (SpotterForm.LicenseType == Portable.Licensing.LicenseType.Trial)     //show purchase promo
            {
                PurchaseForm purchForm = new PurchaseForm();
                purchForm.ShowDialog(_parent);
            }


            //We delay check for upgrade 
            UpdatesChecker checker = new UpdatesChecker(_parent.Text);
            checker.CheckProductUpgradeOnStartup(_parent);


            // Subscribers receive the UpdatesChecker as the sender, not this sizer.
            if (LoadStateEvent != null)
            {
                LoadStateEvent(checker);
            }


        }



        #endregion






        public delegate void WindowStateDelegate(object sender);
        public event WindowStateDelegate LoadStateEvent;
        public event WindowStateDelegate SaveStateEvent;



    }
}

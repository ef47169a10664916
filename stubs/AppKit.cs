// Stand-in for Xamarin.Mac's AppKit and Foundation namespaces, with only the members the program
// calls. Linux has no Cocoa, so it does the host's part with Windows Forms: Terminate ends the
// process, files named on the command line are handed to the delegate's OpenFile once the main
// window has been shown, and menu key equivalents (Command+key on macOS) work as Ctrl+key on the
// main window ("r" is Ctrl+R, "R" is Ctrl+Shift+R). Menus are not shown.

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Foundation
{
    public class NSObject
    {
    }
}

namespace AppKit
{
    using Foundation;

    public class NSApplication : NSObject
    {
        private static readonly NSApplication _shared = new NSApplication();

        private NSApplicationDelegate _delegate;
        private NSMenu _menu;
        private bool _waitingForWindow;
        private bool _filesHandedOver;
        private bool _filterAdded;

        private NSApplication()
        {
        }

        public static NSApplication SharedApplication
        {
            get { return _shared; }
        }

        public NSApplicationDelegate Delegate
        {
            get { return _delegate; }
            set
            {
                _delegate = value;
                if (value != null && !_waitingForWindow && !_filesHandedOver)
                {
                    _waitingForWindow = true;
                    Application.Idle += OnIdle;
                }
            }
        }

        public NSMenu Menu
        {
            get { return _menu; }
            set
            {
                _menu = value;
                if (!_filterAdded)
                {
                    _filterAdded = true;
                    Application.AddMessageFilter(new KeyEquivalentFilter());
                }
            }
        }

        public void Terminate(NSObject sender)
        {
            Environment.Exit(0);
        }

        // The main window is the first open form that is showing.
        internal static Form MainForm()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible)
                {
                    return form;
                }
            }
            return null;
        }

        // Idle runs on the UI thread; once the main window is up, each command-line argument is
        // handed to the delegate once, as macOS hands documents to an app it opens.
        private void OnIdle(object sender, EventArgs e)
        {
            if (MainForm() == null)
            {
                return;
            }

            Application.Idle -= OnIdle;
            _waitingForWindow = false;
            _filesHandedOver = true;

            string[] args = Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length; i++)
            {
                if (_delegate != null)
                {
                    _delegate.OpenFile(this, args[i]);
                }
            }
        }

        private class KeyEquivalentFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int WM_SYSKEYDOWN = 0x104;

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }

                Keys modifiers = Control.ModifierKeys;
                if ((modifiers & Keys.Control) == 0 || (modifiers & Keys.Alt) != 0)
                {
                    return false;
                }

                NSMenu menu = SharedApplication.Menu;
                if (menu == null)
                {
                    return false;
                }

                // After a dialog has closed, Mono sends the key with no window; it then belongs to
                // the active form.
                Control target = Control.FromChildHandle(m.HWnd);
                if ((target == null ? Form.ActiveForm : target.TopLevelControl) != MainForm())
                {
                    return false;
                }

                Keys key = (Keys)(int)m.WParam.ToInt64() & Keys.KeyCode;
                NSMenuItem item = menu.FindKeyEquivalent(key, (modifiers & Keys.Shift) != 0);
                if (item == null)
                {
                    return false;
                }

                item.RaiseActivated();
                return true;
            }
        }
    }

    public class NSApplicationDelegate : NSObject
    {
        public virtual bool OpenFile(NSApplication sender, string filename)
        {
            return false;
        }
    }

    public class NSMenu : NSObject
    {
        private readonly List<NSMenuItem> _items = new List<NSMenuItem>();

        public NSMenu(string title)
        {
        }

        public void AddItem(NSMenuItem newItem)
        {
            _items.Add(newItem);
        }

        public void SetSubmenu(NSMenu aMenu, NSMenuItem anItem)
        {
            anItem.Submenu = aMenu;
        }

        // Searches this menu and its submenus for the item whose key equivalent is the key.
        internal NSMenuItem FindKeyEquivalent(Keys key, bool shift)
        {
            foreach (NSMenuItem item in _items)
            {
                if (item.Matches(key, shift))
                {
                    return item;
                }
                if (item.Submenu != null)
                {
                    NSMenuItem found = item.Submenu.FindKeyEquivalent(key, shift);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    public class NSMenuItem : NSObject
    {
        public NSMenuItem()
            : this("")
        {
        }

        public NSMenuItem(string title)
        {
            KeyEquivalent = "";
        }

        public event EventHandler Activated;

        // A new item each time, since one separator can sit in only one place.
        public static NSMenuItem SeparatorItem
        {
            get { return new NSMenuItem(); }
        }

        public string KeyEquivalent { get; set; }

        internal NSMenu Submenu { get; set; }

        // Only a single ASCII letter is reachable: lower-case is Ctrl+letter, upper-case adds
        // Shift. An empty key equivalent is not reachable by key.
        internal bool Matches(Keys key, bool shift)
        {
            string k = KeyEquivalent;
            if (k == null || k.Length != 1)
            {
                return false;
            }

            char c = k[0];
            bool upper = c >= 'A' && c <= 'Z';
            bool lower = c >= 'a' && c <= 'z';
            if (!upper && !lower)
            {
                return false;
            }

            return key == (Keys)char.ToUpperInvariant(c) && shift == upper;
        }

        internal void RaiseActivated()
        {
            EventHandler handler = Activated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}

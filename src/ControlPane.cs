using System.Windows.Forms;

namespace Spotter
{
    internal partial class ControlPane : UserControl, IConfigPane, IParentNotify
    {
        private Project _project = null;
        private bool _initialized = false;

        public event PaneValuesChanged ValuesChanged;

        public ControlPane()
        {
            InitializeComponent();
        }

        public string Type { get { return "ControlPane"; } }

        /// <summary>
        /// Runs on every selection of the pane's tab; the controls are filled once per project.
        /// </summary>
        public void Init(Project project)
        {
            if (_initialized && _project == project)
                return;
            _project = project;
            _initialized = true;
        }

        public void SetCurrentImage(int imageIndex, string imageName)
        {
        }

        /// <summary>
        /// The pane writes straight into the project, so there is nothing left to save.
        /// </summary>
        public void Save()
        {
        }

        public void ResetAll()
        {
            _project = null;
            _initialized = false;
        }

        public void ResetInitialized()
        {
            _initialized = false;
        }

        private void SetValuesChanged(NotifyMessages.PaneMessages message)
        {
            ValuesChanged?.Invoke(this, message);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "ControlPane";
            this.Size = new System.Drawing.Size(229, 795);
            this.ResumeLayout(false);
        }
    }
}

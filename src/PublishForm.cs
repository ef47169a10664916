using System.Windows.Forms;

namespace Spotter
{
    internal class PublishForm : Form, IParentNotify
    {
        private Project _project;

        public event PaneValuesChanged ValuesChanged;

        public PublishForm(Project project, bool runOnLoad)
        {
            _project = project;
        }
    }
}

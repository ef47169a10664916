using System.Windows.Forms;

namespace Spotter
{
    internal class PublishZipForm : Form, IParentNotify
    {
        private Project _project;

        public event PaneValuesChanged ValuesChanged;

        public PublishZipForm(Project project)
        {
            _project = project;
        }
    }
}

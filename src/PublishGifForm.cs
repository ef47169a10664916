using System.Windows.Forms;

namespace Spotter
{
    internal class PublishGifForm : Form, IParentNotify
    {
        private Project _project;

        public event PaneValuesChanged ValuesChanged;

        public PublishGifForm(Project project)
        {
            _project = project;
        }
    }
}

using System.Drawing;

namespace Spotter
{
    /// <summary>
    /// Toolbar button of an integration command; the command that is running is shown as blocking.
    /// It has no hover highlight, which would paint over that colour.
    /// </summary>
    internal class IntegrationCommandButton : LabelButton
    {
        private bool _blocking;

        public IntegrationCommandButton(IIntegrationCommand command) : base(false)
        {
            Command = command;
            Image = command.Image;
        }

        public IIntegrationCommand Command { get; private set; }

        public bool Blocking
        {
            get { return _blocking; }
            set
            {
                _blocking = value;
                BackColor = value ? Color.DarkOrange : Color.Gray;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;

namespace Spotter
{
    /// <summary>
    /// An outside device or program that the integration toolbar drives.
    /// </summary>
    public interface IIntegration
    {
        event Action<string> OnUpdateCommands;
        event Action<string> OnError;

        List<IIntegrationCommand> GetCommands();

        void ProcessCommand(string name);

        void Destroy();
    }

    /// <summary>
    /// One command of an integration, shown as a toolbar button.
    /// </summary>
    public interface IIntegrationCommand
    {
        string Name { get; }
        string Command { get; }
        string Tooltip { get; }
        bool Enabled { get; set; }
        bool Blocking { get; set; }
        Image Image { get; }
    }
}

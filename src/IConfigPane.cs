using System;

namespace Spotter
{
    internal static class NotifyMessages
    {
        [Flags]
        public enum PaneMessages
        {
            ValuesChanged = 1,
            // A change that redraws the preview or its layers is an edit of the project as well.
            InvlidateView = ValuesChanged | 2,
            RedrawLayers = ValuesChanged | 4,
            ApplyImageEdits = 8,
            SwitchToZoomedIn = 16,
            ApplyChanges = 32,
            AllImagesRemoved = 64,
            // Images or rows were added, removed or moved: save, redraw, and update the spin controls.
            UserControlChangesDone = ValuesChanged | InvlidateView | ApplyChanges
        }
    }

    internal delegate void PaneValuesChanged(IParentNotify sender, NotifyMessages.PaneMessages message);

    /// <summary>
    /// A pane or dialog that tells the main window about its changes.
    /// </summary>
    internal interface IParentNotify
    {
        event PaneValuesChanged ValuesChanged;
    }

    /// <summary>
    /// A settings pane of the main window's tabs.
    /// </summary>
    internal interface IConfigPane : IParentNotify
    {
        string Type { get; }

        void Init(Project project);

        void SetCurrentImage(int imageIndex, string imageName);

        void Save();

        void ResetAll();

        void ResetInitialized();
    }
}

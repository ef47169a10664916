/*
 * Tests the interface and control settings panes. Edits made through named controls must raise the
 * expected change messages and be stored in the project. They must also survive a save and reopen
 * and show again in a new pane initialised on the reopened project.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class PaneSettingsTests
    {
        /// <summary>
        /// Searches the whole control tree by name and casts the first match; an unknown name
        /// throws an index error.
        /// </summary>
        private static T Find<T>(Control pane, string name) where T : Control
        {
            return (T)pane.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InterfacePaneEditsRedrawThePreviewAndReadBack()
        {
            Project project = TestProjects.NewProject(6);
            UserInterfacePane pane = new UserInterfacePane();
            List<NotifyMessages.PaneMessages> messages = new List<NotifyMessages.PaneMessages>();
            // Subscribed before Init, so the exact sequence asserted below also leaves no room for
            // messages raised by Init.
            pane.ValuesChanged += (sender, message) => messages.Add(message);
            pane.Init(project);

            Find<TextBox>(pane, "_uiViewerWidthEdit").Text = "800";
            // The combo's indices follow the enum, so the cast picks the round skin.
            Find<ComboBox>(pane, "_uiSkinCombo").SelectedIndex = (int)ViewerSkin.SkinType.round;
            Find<CheckBox>(pane, "_uiToolbarAutohideCheck").Checked = true;
            Find<ComboBox>(pane, "_uiPreloaderCombo").SelectedIndex = 2;
            Project reopened = TestProjects.SaveAndReopen(project);
            // A new pane on the reopened project must read the saved values back into its
            // controls.
            UserInterfacePane shown = new UserInterfacePane();
            shown.Init(reopened);

            Assert.Equal(new[] { NotifyMessages.PaneMessages.InvlidateView, NotifyMessages.PaneMessages.RedrawLayers,
                NotifyMessages.PaneMessages.RedrawLayers, NotifyMessages.PaneMessages.ValuesChanged }, messages.ToArray());
            Assert.Equal(800, reopened.ViewerSize.Width);
            Assert.Equal(ViewerSkin.SkinType.round, reopened.SkinType);
            Assert.True(reopened.UserInterface.toolbarAutohide);
            Assert.Equal("800", Find<TextBox>(shown, "_uiViewerWidthEdit").Text);
            Assert.Equal(2, Find<ComboBox>(shown, "_uiPreloaderCombo").SelectedIndex);
        }

        [Fact]
        public void ControlPaneEditsRetimeTheSpinAndReadBack()
        {
            Project project = TestProjects.NewProject(6);
            ControlPane pane = new ControlPane();
            List<NotifyMessages.PaneMessages> messages = new List<NotifyMessages.PaneMessages>();
            pane.ValuesChanged += (sender, message) => messages.Add(message);
            pane.Init(project);

            Find<NumericUpDown>(pane, "_uiRotatePeriodEdit").Value = 3;
            Find<ComboBox>(pane, "_uiDirectionCombo").SelectedIndex = 1;
            // Index 1 is left and index 2 is "once", as the read-back checks below confirm.
            Find<ComboBox>(pane, "_uiRotateCombo").SelectedIndex = 2;
            Project reopened = TestProjects.SaveAndReopen(project);
            ControlPane shown = new ControlPane();
            shown.Init(reopened);

            // A single message must carry both flags together.
            Assert.Contains(NotifyMessages.PaneMessages.ValuesChanged | NotifyMessages.PaneMessages.ApplyChanges, messages);
            Assert.Equal(3, reopened.RotationSettings.rotatePeriod);
            Assert.Equal((int)Rotationdir.DIR_LEFT, reopened.RotationSettings.rotateDirection);
            Assert.Equal("once", reopened.RotationSettings.rotate);
            Assert.Equal(3, Find<NumericUpDown>(shown, "_uiRotatePeriodEdit").Value);
            Assert.Equal("Left", Find<ComboBox>(shown, "_uiDirectionCombo").Text);
        }

        [Fact]
        public void ViewerWidthPastTheMaximumKeepsTheMaximum()
        {
            Project project = TestProjects.NewProject(2);
            UserInterfacePane pane = new UserInterfacePane();
            pane.Init(project);
            TextBox width = Find<TextBox>(pane, "_uiViewerWidthEdit");

            // One digit typed past the maximum is dropped again.
            width.Text = (AppConfig.CONFIG.MaxViewerWidth * 10).ToString();

            Assert.Equal(AppConfig.CONFIG.MaxViewerWidth, project.ViewerSize.Width);
            // The text box is rewritten as well, not only the stored width.
            Assert.Equal(AppConfig.CONFIG.MaxViewerWidth.ToString(), width.Text);
        }
    }
}

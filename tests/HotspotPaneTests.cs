/*
 * Drives the hotspot pane, its editor and two of its dialogs through their controls. Results are
 * read back from the live project and from a saved and reopened copy. Controls are found by name,
 * and private handlers are run by reflection. Modal dialogs are worked from WinForms timer ticks,
 * which keep firing inside the dialog's own message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class HotspotPaneTests
    {
        /// <summary>
        /// The pane as the main window hosts it, initialised with the project; its messages go to sent.
        /// </summary>
        private static HotspotPane OpenPane(Project project, List<NotifyMessages.PaneMessages> sent)
        {
            HotspotPane pane = new HotspotPane();
            Form host = new Form();
            // Button.PerformClick does nothing on a control that cannot be selected, which
            // includes one that is not shown, so the pane is put in a visible form.
            host.Controls.Add(pane);
            host.Show();
            // Subscribed before Init, so any message Init raises is recorded too.
            pane.ValuesChanged += (sender, message) => sent.Add(message);
            pane.Init(project);
            return pane;
        }

        /// <summary>
        /// Takes the first control of that name anywhere under parent. A missing name throws
        /// IndexOutOfRangeException and a control of another type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>
        /// Runs a non-public instance method by name. With no method of that name GetMethod gives
        /// null and the call fails with NullReferenceException.
        /// </summary>
        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>
        /// Clicks Edit in the pane and runs edit on the editor once it is open; a message box it shows is
        /// recorded and closed. Returns the message, or null.
        /// </summary>
        private static string EditSpot(HotspotPane pane, Action<SpotEditForm> edit)
        {
            string message = null;
            bool edited = false;
            // The Edit click returns only after the editor closes. So the editor and any message
            // box it raises are handled from ticks of this timer.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // A visible box is checked first on each tick. Its text is kept and setting
                // DialogResult closes it, so a later box overwrites message and the method returns
                // the last one shown.
                CustomMessageForm box = Application.OpenForms.OfType<CustomMessageForm>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    message = box.Controls.Find("_uiMessageLabel", false)[0].Text;
                    box.DialogResult = DialogResult.OK;
                }
                SpotEditForm editor = Application.OpenForms.OfType<SpotEditForm>().FirstOrDefault(f => f.Visible);
                // edited limits edit to a single run, although the editor stays visible over many
                // ticks.
                if (editor != null && !edited)
                {
                    edited = true;
                    // Posted rather than run inside the tick. The tick can then return, and later
                    // ticks can still close a message box that edit's OK raises while edit waits
                    // on it.
                    editor.BeginInvoke(new Action(() => edit(editor)));
                }
            };
            timer.Start();
            Find<Button>(pane, "_uiEditSpotBtn").PerformClick();
            // Reached only once the editor has closed, so no tick is needed after this.
            timer.Dispose();
            return message;
        }

        [Fact]
        public void NewHotspotBecomesCurrentAndIsSaved()
        {
            Project project = TestProjects.NewProject(6);
            List<NotifyMessages.PaneMessages> sent = new List<NotifyMessages.PaneMessages>();
            HotspotPane pane = OpenPane(project, sent);

            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            Project reopened = TestProjects.SaveAndReopen(project);

            Assert.Same(project.HotspotsSettings.AllSpots["spot1"], project.HotspotsSettings.CurrentSpot);
            Assert.Equal("spot1", Find<ListView>(pane, "_uiSpotList").SelectedItems[0].Text);
            // Creating the spot is expected to send RedrawLayers once and nothing else.
            Assert.Equal(new[] { NotifyMessages.PaneMessages.RedrawLayers }, sent.ToArray());
            Assert.Equal(new[] { "spot1" }, reopened.HotspotsSettings.AllSpots.Keys);
        }

        [Fact]
        public void PointsPlacedOnTwoFramesForTheNewSpotAreSavedAndReadBack()
        {
            // Runs in the main window, so each point comes from a mouse press and release on the
            // picture box rather than from the pane alone.
            SpotterForm form = TestProjects.OpenInMainWindow(TestProjects.NewProject(6, name: "Placed"), out string projectFile);

            Find<TabControl>(form, "_uiPanesTabControl").SelectedTab = Find<TabPage>(form, "_uiHotspotTab");
            Find<Button>(form, "_uiNewSpotBtn").PerformClick();
            PictureBox picBox = Find<PictureBox>(form, "_uiPicBox");
            foreach (Point click in new[] { new Point(300, 200), new Point(320, 210) })
            {
                Call(picBox, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0));
                Call(picBox, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0));
                // Moving to the next frame between the two clicks puts the points on different
                // frames, at different x.
                Call(form, "MoveImageNext");
            }
            Call(form, "SaveAll");
            // The spot is read from the window's private project before the window is disposed.
            Hotspot placed = ((Project)typeof(SpotterForm).GetField("_project", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).HotspotsSettings.AllSpots["spot1"];
            form.Dispose();
            Project reopened = Project.FromProjectFile(projectFile);
            reopened.Load(false);
            Hotspot read = reopened.HotspotsSettings.AllSpots["spot1"];

            Assert.Equal(2, placed.Count);
            Assert.NotEqual(placed.First().Value.X, placed.Last().Value.X);
            Assert.Equal(placed.Keys, read.Keys);
            foreach (int frame in placed.Keys)
            {
                // Positions are compared to three decimal places.
                Assert.Equal(placed[frame].X, read[frame].X, 3);
                Assert.Equal(placed[frame].Y, read[frame].Y, 3);
            }
        }

        [Fact]
        public void CopyKeepsItsOwnNameAfterTheOriginalIsDeletedAndReloaded()
        {
            Project project = TestProjects.NewProject(6);
            HotspotPane pane = OpenPane(project, new List<NotifyMessages.PaneMessages>());
            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            // Frame 1 gets a point, so the original has data when it is copied.
            project.HotspotsSettings.CurrentSpot.Add(1, new HotspotPoint(5, 6));
            // The copy is expected to take the next free name, spot2.
            Call(pane, "OnCopySpotBtnClick", pane, EventArgs.Empty);

            Find<ListView>(pane, "_uiSpotList").Items[0].Selected = true;
            // Item 0 is the original, spot1. The delete asks a question, whose text comes back
            // here.
            string question = TestProjects.PumpUntil(() => false, true, 5, () => Call(pane, "OnDeleteSpotBtnClick", pane, EventArgs.Empty));
            Project reopened = TestProjects.SaveAndReopen(project);

            Assert.Equal("Do you want to delete this hotspot?", question);
            Assert.Equal(new[] { "spot2" }, reopened.HotspotsSettings.AllSpots.Keys);
            Assert.Equal("spot2", reopened.HotspotsSettings.AllSpots["spot2"].ProjectData.Name);
            Assert.Null(project.HotspotsSettings.CurrentSpot);
        }

        [Fact]
        public void NewHotspotAfterReloadTakesAFreeName()
        {
            Project project = TestProjects.NewProject(6);
            HotspotPane pane = OpenPane(project, new List<NotifyMessages.PaneMessages>());
            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            Project reopened = TestProjects.SaveAndReopen(project);

            // A fresh pane on the reopened project, so it knows only the names read from the file.
            HotspotPane reopenedPane = OpenPane(reopened, new List<NotifyMessages.PaneMessages>());
            Find<Button>(reopenedPane, "_uiNewSpotBtn").PerformClick();

            // The third spot must take spot3 rather than a name that the reloaded spots already
            // use.
            Assert.Equal(new[] { "spot1", "spot2", "spot3" }, reopened.HotspotsSettings.AllSpots.Keys);
        }

        [Fact]
        public void EditorOkWritesTheFieldsUnderTheNewNameAndCancelDoesNot()
        {
            Project project = TestProjects.NewProject(6);
            List<NotifyMessages.PaneMessages> sent = new List<NotifyMessages.PaneMessages>();
            HotspotPane pane = OpenPane(project, sent);
            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            // Two spots exist; the second, spot2, is current and is the one edited.
            Hotspot spot = project.HotspotsSettings.CurrentSpot;
            // Cleared so that only the edits' messages are counted.
            sent.Clear();

            string refusal = EditSpot(pane, editor =>
            {
                // spot1 belongs to the other spot, so this OK is refused with a message and the
                // editor stays open for the next values.
                Find<TextBox>(editor, "_uiNameEdit").Text = "spot1";
                Find<Button>(editor, "_uiOkBtn").PerformClick();
                Find<TextBox>(editor, "_uiNameEdit").Text = "cap";
                Find<RadioButton>(editor, "_uiRenderMode2").Checked = true;
                Find<TextBox>(editor, "_uiSpotDescrTxt").Text = "Screw cap";
                Find<Button>(editor, "_uiOkBtn").PerformClick();
            });
            EditSpot(pane, editor =>
            {
                Find<TextBox>(editor, "_uiNameEdit").Text = "lid";
                Find<RadioButton>(editor, "_uiRenderMode0").Checked = true;
                // Cancel is expected to leave the name, render mode and messages as the accepted
                // OK left them.
                Find<Button>(editor, "_uiCancelBtn").PerformClick();
            });

            Assert.Equal("Enter a name that no other hotspot uses.", refusal);
            // The renamed spot keeps its place after spot1 in the project and in the list.
            Assert.Equal(new[] { "spot1", "cap" }, project.HotspotsSettings.AllSpots.Keys);
            Assert.Same(spot, project.HotspotsSettings.AllSpots["cap"]);
            Assert.Equal("cap", spot.Name);
            Assert.Equal((int)Hotspot.RenderModeTypes.FixedNoRotation, spot.RenderMode);
            Assert.Equal("Screw cap", spot.RolloverText);
            Assert.Equal("cap", Find<ListView>(pane, "_uiSpotList").Items[1].Text);
            // One RedrawLayers for the accepted OK; the refused OK and the Cancel add none.
            Assert.Equal(new[] { NotifyMessages.PaneMessages.RedrawLayers }, sent.ToArray());
        }

        [Fact]
        public void LineHeightDialogOpensOnAHeightAboveItsRange()
        {
            // Setting NumericUpDown.Value outside its range throws, so the dialog must bring 120
            // down to its maximum of 100 when it opens.
            using (DecimalAquireForm dialog = new DecimalAquireForm(120, "Line Height", "Line height in pixels (0 = default):"))
            {
                dialog.Show();
                Assert.Equal(100, Find<NumericUpDown>(dialog, "_uiNumberCtrl").Value);
            }
        }

        [Fact]
        public void IndicatorDialogListsAPictureWhoseFileIsGone()
        {
            // Nothing writes gone.png into the new folder, so the listed picture file does not
            // exist.
            Dictionary<string, string> indicators = new Dictionary<string, string> { { "gone.png", Path.Combine(TestProjects.NewFolder(), "gone.png") } };
            using (SpotIndicatorSelectionForm dialog = new SpotIndicatorSelectionForm(indicators, false, new HotspotPolyStyles()))
            {
                dialog.Show();
                Assert.Equal("gone.png", Assert.Single(Find<ListView>(dialog, "_uiSpotListView").Items.Cast<ListViewItem>()).Text);
            }
        }

        [Fact]
        public void PolygonSpotWithoutAnOutlineIsSavedAndReadBackTwice()
        {
            Project project = TestProjects.NewProject(6);
            HotspotPane pane = OpenPane(project, new List<NotifyMessages.PaneMessages>());
            Find<Button>(pane, "_uiNewSpotBtn").PerformClick();
            // As the editor's OK makes it a polygon, after the pane selected it.
            project.HotspotsSettings.CurrentSpot.IsPoly = true;

            // Two round trips check that a spot written from a read-back project keeps IsPoly, not
            // only one saved from memory.
            Project reopened = TestProjects.SaveAndReopen(TestProjects.SaveAndReopen(project));

            Assert.True(reopened.HotspotsSettings.AllSpots["spot1"].IsPoly);
        }
    }
}

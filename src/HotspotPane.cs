using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class HotspotPane : UserControl, IConfigPane, IParentNotify
    {
        private Project _project = null;
        private bool _initialized = false;
        // Set while the pane fills its controls, so filling is not taken for an edit.
        private bool _blockEvents = false;

        public event PaneValuesChanged ValuesChanged;

        public HotspotPane()
        {
            InitializeComponent();
        }

        public string Type { get { return "HotspotPane"; } }

        /// <summary>
        /// Runs on every selection of the pane's tab; the controls are filled once per project.
        /// </summary>
        public void Init(Project project)
        {
            if (_initialized && _project == project)
            {
                // The tab switch drops the selected path, so a polygon spot gets its outline back.
                SelectPolyPath();
                return;
            }
            ResetAll();
            _project = project;
            // The magnifier is also switched and zoomed on the preview (Alt+Z, Alt+wheel).
            _project.OnModified += OnProjectModified;

            _blockEvents = true;
            foreach (Hotspot spot in _project.HotspotsSettings.AllSpots.Values)
            {
                _uiSpotList.Items.Add(new ListViewItem(spot.Name) { Tag = spot });
            }
            _uiAutoPathCheck.Checked = _project.UseAutoPath;
            _uiHideInactiveSpotPathCheck.Checked = _project.HideInactiveSpotPath;
            _uiHideInactiveSpotCheck.Checked = _project.HideInactiveSpot;
            _uiWheelSpeedCheck.Checked = _project.SpotWheelSpeedDown;
            OnProjectModified(string.Empty);
            _blockEvents = false;

            EnableControls(true);
            SelectSpot(_project.HotspotsSettings.CurrentSpot);
            _initialized = true;
        }

        public void SetCurrentImage(int imageIndex, string imageName)
        {
            // The points of the current frame are placed and drawn by the main form.
        }

        /// <summary>
        /// The pane writes straight into the project, so there is nothing left to save.
        /// </summary>
        public void Save()
        {
        }

        public void ResetAll()
        {
            // The main form may call this before any project was loaded.
            if (_project != null)
            {
                _project.OnModified -= OnProjectModified;
            }
            _project = null;
            _initialized = false;
            _blockEvents = true;
            _uiSpotList.Items.Clear();
            _blockEvents = false;
            EnableControls(false);
        }

        public void ResetInitialized()
        {
            _initialized = false;
        }

        private void SetValuesChanged(NotifyMessages.PaneMessages message)
        {
            ValuesChanged?.Invoke(this, message);
        }

        private void EnableControls(bool enable)
        {
            foreach (Control control in new Control[] { _uiNewSpotBtn, _uiSpotList, _uiAutoPathCheck, _uiHideInactiveSpotPathCheck,
                _uiHideInactiveSpotCheck, _uiWheelSpeedCheck, _uiMagnifyCheck, _uiMagnifyZoomEdit })
            {
                control.Enabled = enable;
            }
            UpdateSpotControls();
        }

        /// <summary>
        /// The spot tools need a current spot; the auto path ones also need the auto path, which
        /// polygon spots do not have.
        /// </summary>
        private void UpdateSpotControls()
        {
            Hotspot spot = _project == null ? null : _project.HotspotsSettings.CurrentSpot;
            _uiEditSpotBtn.Enabled = spot != null;
            _uiCopySpotBtn.Enabled = spot != null;
            _uiDeleteSpotBtn.Enabled = spot != null;
            _uiStickToAutoPathCheck.Enabled = spot != null && !spot.IsPoly && _project.UseAutoPath;
            _uiApplyAutoPathBtn.Enabled = _uiStickToAutoPathCheck.Enabled;
        }

        /// <summary>
        /// Makes spot (or none, for null) the current hotspot, the one the preview places points
        /// for, and shows it selected in the list.
        /// </summary>
        private void SelectSpot(Hotspot spot)
        {
            _project.HotspotsSettings.CurrentSpot = spot;
            SelectPolyPath();
            _blockEvents = true;
            foreach (ListViewItem item in _uiSpotList.Items)
            {
                item.Selected = item.Tag == spot;
            }
            _uiStickToAutoPathCheck.Checked = spot != null && spot.ProjectData.StickToAutoPath;
            _blockEvents = false;
            UpdateSpotControls();
        }

        /// <summary>
        /// A polygon spot is drawn as a path on the preview, so its outline becomes the selected
        /// path; any other spot leaves no path selected.
        /// </summary>
        private void SelectPolyPath()
        {
            Hotspot spot = _project.HotspotsSettings.CurrentSpot;
            if (_project.SelectedPathEffect != null)
            {
                _project.SelectedPathEffect.Selected = false;
                _project.SelectedPathEffect = null;
            }
            if (spot == null || !spot.IsPoly)
            {
                return;
            }
            // A polygon spot that has no outline yet (a copy, or one read without any) gets an
            // empty one, as ConfigReader makes it.
            if (spot.PolyPath == null)
            {
                spot.PolyPath = new AdjustableRegionPath(spot.ProjectData);
            }
            _project.SelectedPathEffect = spot.PolyPath;
        }

        private ListViewItem FindSpotItem(Hotspot spot)
        {
            return _uiSpotList.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Tag == spot);
        }

        /// <summary>
        /// Adds a new hotspot, or a copy of copySpot, and makes it the current one.
        /// </summary>
        private void AddSpot(Hotspot copySpot)
        {
            Hotspots hotspots = _project.HotspotsSettings;
            // SpotCount is not saved, and a spot may have been renamed to a later number, so the
            // numbers in use are skipped: the new name is always free.
            while (hotspots.AllSpots.ContainsKey("spot" + (hotspots.SpotCount + 1)))
            {
                hotspots.SpotCount++;
            }
            Hotspot spot = copySpot == null ? new Hotspot(hotspots.SpotCount) : new Hotspot(hotspots.SpotCount, copySpot);
            hotspots.SpotCount++;
            hotspots.AllSpots.Add(spot.Name, spot);
            _uiSpotList.Items.Add(new ListViewItem(spot.Name) { Tag = spot });
            SelectSpot(spot);
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnNewSpotBtnClick(object sender, EventArgs e)
        {
            AddSpot(null);
        }

        private void OnCopySpotBtnClick(object sender, EventArgs e)
        {
            if (_project.HotspotsSettings.CurrentSpot == null)
            {
                return;
            }
            AddSpot(_project.HotspotsSettings.CurrentSpot);
        }

        private void OnDeleteSpotBtnClick(object sender, EventArgs e)
        {
            Hotspot spot = _project.HotspotsSettings.CurrentSpot;
            if (spot == null)
            {
                return;
            }
            if (!CustomMessageForm.ShowAndResult(this, "Do you want to delete this hotspot?", CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
            {
                return;
            }
            _project.HotspotsSettings.AllSpots.Remove(spot.Name);
            // Deselected first, so removing the item does not count as a selection.
            SelectSpot(null);
            _uiSpotList.Items.Remove(FindSpotItem(spot));
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnEditSpotBtnClick(object sender, EventArgs e)
        {
            Hotspot spot = _project.HotspotsSettings.CurrentSpot;
            if (spot == null)
            {
                return;
            }
            string name = spot.Name;
            List<string> imageLabels = _project.ImageVault.GetAllImageLabels().Select(p => p.Label).ToList();
            using (SpotEditForm dlg = new SpotEditForm(spot, _project.HotspotsSettings.AllSpots, imageLabels))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // The name is the spot's key in the project, so a renamed spot is filed again.
            if (spot.Name != name)
            {
                _project.HotspotsSettings.AllSpots.Remove(name);
                _project.HotspotsSettings.AllSpots.Add(spot.Name, spot);
                FindSpotItem(spot).Text = spot.Name;
            }
            // The editor may have made the spot a polygon, or a plain spot again.
            SelectSpot(spot);
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnSpotListSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            // A click beside the items clears the selection, and with it the current spot.
            Hotspot spot = _uiSpotList.SelectedItems.Count > 0 ? _uiSpotList.SelectedItems[0].Tag as Hotspot : null;
            if (spot == _project.HotspotsSettings.CurrentSpot)
            {
                return;
            }
            SelectSpot(spot);
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnSpotListMouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnEditSpotBtnClick(sender, e);
        }

        private void OnAutoPathCheckCheckedChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            _project.UseAutoPath = _uiAutoPathCheck.Checked;
            UpdateSpotControls();
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnStickToAutoPathCheckCheckedChanged(object sender, EventArgs e)
        {
            // New points of the spot then snap onto the fitted path. The flag is not saved with the
            // project, so there is no edit to report.
            if (_blockEvents || _project.HotspotsSettings.CurrentSpot == null)
            {
                return;
            }
            _project.HotspotsSettings.CurrentSpot.ProjectData.StickToAutoPath = _uiStickToAutoPathCheck.Checked;
        }

        private void OnApplyAutoPathBtnClick(object sender, EventArgs e)
        {
            Hotspot spot = _project.HotspotsSettings.CurrentSpot;
            if (spot == null)
            {
                return;
            }
            // The path is fitted to the current row's points first, as the preview draws it.
            spot.UpdateAutoPath(_project.ImageVault);
            spot.ApplyAutoPath(_project.ImageVault);
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnHideInactiveSpotPathCheckCheckedChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            _project.HideInactiveSpotPath = _uiHideInactiveSpotPathCheck.Checked;
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnHideInactiveSpotCheckCheckedChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            _project.HideInactiveSpot = _uiHideInactiveSpotCheck.Checked;
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnWheelSpeedCheckCheckedChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            _project.SpotWheelSpeedDown = _uiWheelSpeedCheck.Checked;
            SetValuesChanged(NotifyMessages.PaneMessages.ValuesChanged);
        }

        private void OnMagnifyCheckCheckedChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            _project.ShowSpotMagnify = _uiMagnifyCheck.Checked;
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnMagnifyZoomEditValueChanged(object sender, EventArgs e)
        {
            if (_blockEvents)
            {
                return;
            }
            _project.SpotMagnifyZoom = (float)_uiMagnifyZoomEdit.Value;
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        /// <summary>
        /// Raised for the magnifier settings. A change made on the preview reaches the controls
        /// here, and through their handlers it marks the project edited as well; a change made
        /// here comes back with the same value and stops.
        /// </summary>
        private void OnProjectModified(string propName)
        {
            _uiMagnifyCheck.Checked = _project.ShowSpotMagnify;
            decimal zoom = Math.Round((decimal)_project.SpotMagnifyZoom, 1);
            _uiMagnifyZoomEdit.Value = Math.Min(Math.Max(zoom, _uiMagnifyZoomEdit.Minimum), _uiMagnifyZoomEdit.Maximum);
        }
    }
}

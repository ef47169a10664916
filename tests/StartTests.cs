using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensInTrialWithItsFourTabsAndCloses()
        {
            SpotterForm form = new SpotterForm(string.Empty);
            form.Show();
            Application.DoEvents();

            TabControl tabs = form.Controls.Find("_uiPanesTabControl", true).OfType<TabControl>().Single();
            Assert.Equal(new[] { "Interface", "Control", "Hotspots", "Images" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(Portable.Licensing.LicenseType.Trial, SpotterForm.LicenseType);

            form.Close();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }
    }
}

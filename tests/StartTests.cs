using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensInTrialWithItsFourTabsAndThePromoAndCloses()
        {
            SpotterForm form = new SpotterForm(string.Empty);
            form.Show();

            // The Trial promo opens once the window has settled.
            string promo = TestProjects.PumpUntil(() => false, seconds: 5);

            TabControl tabs = form.Controls.Find("_uiPanesTabControl", true).OfType<TabControl>().Single();
            Assert.Equal(new[] { "Interface", "Control", "Hotspots", "Images" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(Portable.Licensing.LicenseType.Trial, SpotterForm.LicenseType);
            Assert.Equal(new PurchaseForm().Text, promo);

            form.Close();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }
    }
}

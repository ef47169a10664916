/*
 * Shows a borderless banner; clicking its background opens a pricing page through FileHelpers and
 * closes the form, while the close label only closes it.
 */
using Spotter.Properties;
using System;
using System.Diagnostics;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace Spotter
{
    internal partial class PurchaseForm : Form
    {
        public PurchaseForm()
        {
            InitializeComponent();
        }

        private void PurchaseForm_Load(object sender, EventArgs e)
        {
            // Clicks on the close label don't raise this event, so they never open the page.
            Click += OnPurchaseFormClick;
        }

        private void OnPurchaseFormClick(object sender, EventArgs e)
        {
            FileHelpers.OpenWithSystem("http://www.shop.example/pricing.aspx");
            Close();
        }

        private void OnCloseLabelClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Windows.Forms;

namespace Spotter
{
    internal class CustomNumericUpDown : NumericUpDown
    {

        /// <summary>
        /// Hides the base ValueChanged event, so handlers attached through this type only fire from
        /// the text-change override below.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Override for OnTextBoxTextChanged that clamps the typed value to the allowed range.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            // Text that does not parse, including an empty box, resets the value to Minimum.
            if (!decimal.TryParse(this.Text, out var val))
            {
                this.Value = this.Minimum;
            }
            else
            {
                if (val < this.Minimum) { this.Value = this.Minimum; }
                else if (val > this.Maximum) { this.Value = this.Maximum; }
                else { this.Value = val; }
            }

            base.OnTextBoxTextChanged(source, e);
            // Raised after the base handler on every text change, even when the value did not
            // change.
            this.ValueChanged?.Invoke(this, new EventArgs());
        }
    }
}

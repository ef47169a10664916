using System;
using System.Windows.Forms;

namespace Spotter
{
    static class TextBoxValidators
    {
        /// <summary>
        /// Note that max comes before min. Empty or non-numeric text gives oldVal. The box is only
        /// rewritten when a cursor position was set; otherwise the typed text stays.
        /// </summary>
        public static int    ValidateIntEdit(TextBox edit, int oldVal, int max, int min)
        {
            int retval;
            int newCursorPos = -1;

            if (String.IsNullOrEmpty(edit.Text))
            {
                retval = oldVal;
                newCursorPos = 0;
            }
            else if (int.TryParse(edit.Text, out retval) == false)
            {
                retval = oldVal;                     //invalid value entered, not a number
                newCursorPos = edit.Text.Length; 
            }

            if (retval > max)
            {
                // Drops the last typed character: with max 100, "1005" gives 100. A number still
                // above max, such as one pasted in, gives max.
                retval = Math.Min(Convert.ToInt32(edit.Text.Substring(0, edit.Text.Length - 1)), max);   //remove last digit (max 35 -> 3)
                newCursorPos = edit.Text.Length;
            }
            else if (retval < min)
            {
                retval = min;       //revert to min
                newCursorPos = 0;
            }
            else if (edit.Text.Length > 0 && edit.Text[0] == '0')
            {
                // Leading zero: "07" is rewritten as "7".
                newCursorPos = 0;
            }  


            if (newCursorPos != -1)
            {
                edit.Text = retval.ToString();
                edit.SelectionStart = newCursorPos;
            }


            return retval;
        }




    }
}

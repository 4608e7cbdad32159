/*
 * Validates and normalizes the frequency text of two channels, A and B, on this configuration
 * form. When a frequency box loses focus, its text is parsed and checked against the range of the
 * band picked in that channel's combo box. It is then either reset to the band's lower limit with
 * a message, or padded to nine characters. Channel B's text is also trimmed as it is typed, and a
 * form-wide key filter drops most characters before they reach any box. Pressing Enter moves focus
 * to groupBox1, which makes the focused box lose focus and so runs its Leave check, while bufData
 * keeps band and text values these handlers read or write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace SQ5R.View
{
    public partial class FormFunConfig : Form
    {
        /// <summary>
        /// Holds the band index and frequency text of each channel as plain get/set pairs with no
        /// checks; being a struct, it is copied on assignment.
        /// </summary>
        private struct FormFunCFGData
        {
            private int cbB_A_Band;
            public int CbB_A_Band
            {
                get { return cbB_A_Band; }
                set { cbB_A_Band = value; }
            }

            private int cbB_B_Band;
            public int CbB_B_Band
            {
                get { return cbB_B_Band; }
                set { cbB_B_Band = value; }
            }

            private string tB_A_CurFreq;
            public string TB_A_CurFreq
            {
                get { return tB_A_CurFreq; }
                set { tB_A_CurFreq = value; }
            }

            private string tB_B_CurFreq;
            public string TB_B_CurFreq
            {
                get { return tB_B_CurFreq; }
                set { tB_B_CurFreq = value; }
            }
        }

        private void tB_A_CurFreq_Leave(object sender, EventArgs e)
        {
            // Empty text is not parsed; the else branch instead fills in the lower limit of the
            // band stored in bufData, not the one now picked in the combo box.
            if (tB_A_CurFreq.Text != "")
            {
                bool state = false;
                double value;
                // The whole text is parsed, fraction included, so "173.999" is above 173.9975.
                // Text that is no number, such as ".145.5", leaves value at 0, out of range.
                double.TryParse(tB_A_CurFreq.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
                // Index 1 selects the 400 to 519.9975 range; any other index, including -1 with
                // nothing picked, falls to 136 to 173.9975.
                if (cbB_A_Band.SelectedIndex == 1)
                {
                    if (value < 400 || value > 519.9975)
                    {
                        // The message language follows the language field; any value other than
                        // this exact string gives the English text.
                        if (language == "中文")
                        {
                            MessageBox.Show("超出频率范围!");
                        }
                        else
                        {
                            MessageBox.Show("The Value is out of the range!");
                        }
                        // Resetting to the lower limit leaves state false, so this text, already
                        // nine characters long, skips the padding below.
                        tB_A_CurFreq.Text = "400.00000";
                    }
                    else
                    {
                        state = true;
                    }
                }
                else
                {
                    if (value < 136 || value > 173.9975)
                    {
                        if (language == "中文")
                        {
                            MessageBox.Show("超出频率范围!");
                        }
                        else
                        {
                            MessageBox.Show("The Value is out of the range!");
                        }
                        tB_A_CurFreq.Text = "136.00000";
                    }
                    else
                    {
                        state = true;
                    }
                }
                if (state)
                {
                    // Padding gives a fixed width of nine characters. For example, "145.5" (5
                    // chars) gains four zeros and becomes "145.50000", "145." becomes
                    // "145.00000", and "145" gains the point too. A value of nine characters or
                    // more stays as it is.
                    int leng = tB_A_CurFreq.Text.Length;
                    string str1 = tB_A_CurFreq.Text;
                    if (leng < 9 && leng >= 4)
                    {
                        for (int i = 0; i < (9 - leng); i++)
                        {
                            str1 += "0";
                        }
                    }
                    else if (leng < 4)
                    {
                        str1 += ".";
                        // Here leng + 1 counts the added point, so 9 - (leng + 1) zeros bring the
                        // total to nine.
                        for (int i = 0; i < (9 - (leng + 1)); i++)
                        {
                            str1 += "0";
                        }
                    }
                    tB_A_CurFreq.Text = str1;
                }
            }
            else
            {
                if (bufData.CbB_A_Band == 0)
                    tB_A_CurFreq.Text = "136.00000";
                else
                    tB_A_CurFreq.Text = "400.00000";
            }
        }

        /// <summary>
        /// Trims channel B's text as it is typed: at every length but four the last character must
        /// be a digit, and at length four it must be a point, so a point is kept only after three
        /// digits. Setting Text here raises this event again, so each removal is rechecked; for
        /// example "145a" drops to "145", whose last char '5' passes. bufData.TB_B_CurFreq is
        /// updated only when a character is removed.
        /// </summary>
        private void tB_B_CurFreq_TextChanged(object sender, EventArgs e)
        {
            string str = tB_B_CurFreq.Text;
            int leng = str.Length;
            if (leng > 0)
            {
                if (leng != 4)
                {
                    if (str[leng - 1] < '0' || str[leng - 1] > '9')
                    {
                        tB_B_CurFreq.Text = str.Remove(leng - 1, 1);
                        bufData.TB_B_CurFreq = tB_B_CurFreq.Text;
                    }
                }
                else
                {
                    if (str[leng - 1] != '.')
                    {
                        tB_B_CurFreq.Text = str.Remove(leng - 1, 1);
                        bufData.TB_B_CurFreq = tB_B_CurFreq.Text;
                    }
                }
                // Puts the caret at the end of the text so typing continues after the last kept
                // character.
                tB_B_CurFreq.Select(tB_B_CurFreq.Text.Length, 1);
            }
        }

        /// <summary>
        /// Works as tB_A_CurFreq_Leave does, but on channel B's box, combo box and stored band.
        /// </summary>
        private void tB_B_CurFreq_Leave(object sender, EventArgs e)
        {
            if (tB_B_CurFreq.Text != "")
            {
                bool state = false;
                double value;
                // A failed parse leaves value at 0, which lies below both ranges and so triggers
                // the reset.
                double.TryParse(tB_B_CurFreq.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
                if (cbB_B_Band.SelectedIndex == 1)
                {
                    if (value < 400 || value > 519.9975)
                    {
                        if (language == "中文")
                        {
                            MessageBox.Show("超出频率范围!");
                        }
                        else
                        {
                            MessageBox.Show("The Value is out of the range!");
                        }
                        tB_B_CurFreq.Text = "400.00000";
                    }
                    else
                    {
                        state = true;
                    }
                }
                else
                {
                    if (value < 136 || value > 173.9975)
                    {
                        if (language == "中文")
                        {
                            MessageBox.Show("超出频率范围!");
                        }
                        else
                        {
                            MessageBox.Show("The Value is out of the range!");
                        }
                        tB_B_CurFreq.Text = "136.00000";
                    }
                    else
                    {
                        state = true;
                    }
                }
                if (state)
                {
                    int leng = tB_B_CurFreq.Text.Length;
                    string str1 = tB_B_CurFreq.Text;
                    if (leng < 9 && leng >= 4)
                    {
                        for (int i = 0; i < (9 - leng); i++)
                        {
                            str1 += "0";
                        }
                    }
                    else if (leng < 4)
                    {
                        str1 += ".";
                        for (int i = 0; i < (9 - (leng + 1)); i++)
                        {
                            str1 += "0";
                        }
                    }
                    tB_B_CurFreq.Text = str1;
                }
            }
            else
            {
                // The stored band decides here: 0 gives 136.00000 and any other value 400.00000,
                // unlike the combo check above, which tests for index 1.
                if (bufData.CbB_B_Band == 0)
                    tB_B_CurFreq.Text = "136.00000";
                else
                    tB_B_CurFreq.Text = "400.00000";
            }
        }

        private void FormFunConfig_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Besides digits, the point and Backspace, only 'D', 'I' and 'N' are let through;
            // every other key is swallowed. This needs KeyPreview on the form to catch keys meant
            // for child controls.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != 'D' && e.KeyChar != 'I' && e.KeyChar != 'N')
            {
                // Setting Handled stops the character from being entered in the focused box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves focus to groupBox1 so the focused frequency box raises Leave and its value
        /// is checked and padded; the key is still passed on to the base handler, so it is not
        /// swallowed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.groupBox1.Focus();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Releases the designer's components container when disposing is true, then lets the base
        /// form free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

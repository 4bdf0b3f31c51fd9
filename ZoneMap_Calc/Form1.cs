/*
 * Turns a 28-bit value into a hex string and back, as 28 check boxes in seven group boxes of four.
 * Each group box's Text holds one hex digit, and the check boxes' Tag gives the bit within that
 * digit. Ticking a box rewrites its group's digit through SetHexBit, then rebuilds the hex string
 * from all seven digits. Pressing Enter in the text box parses the input with ConvertText and
 * splits it with ValueToZoneMap, one nibble per group.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ZoneMap_Calc
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Row i holds the nibble for bits 4i to 4i+3, lowest first; column j is bit j inside that
        /// nibble, matching the boxes' Tag values.
        /// </summary>
        RadCheckBox[,] CheckBoxArray = new RadCheckBox[7, 4];
        public Form1()
        {
            InitializeComponent();

            CheckBoxArray[0, 0] = radCheckBox1;
            CheckBoxArray[0, 1] = radCheckBox2;
            CheckBoxArray[0, 2] = radCheckBox3;
            CheckBoxArray[0, 3] = radCheckBox4;

            CheckBoxArray[1, 0] = radCheckBox5;
            CheckBoxArray[1, 1] = radCheckBox6;
            CheckBoxArray[1, 2] = radCheckBox7;
            CheckBoxArray[1, 3] = radCheckBox8;

            CheckBoxArray[2, 0] = radCheckBox9;
            CheckBoxArray[2, 1] = radCheckBox10;
            CheckBoxArray[2, 2] = radCheckBox11;
            CheckBoxArray[2, 3] = radCheckBox12;

            CheckBoxArray[3, 0] = radCheckBox13;
            CheckBoxArray[3, 1] = radCheckBox14;
            CheckBoxArray[3, 2] = radCheckBox15;
            CheckBoxArray[3, 3] = radCheckBox16;

            CheckBoxArray[4, 0] = radCheckBox17;
            CheckBoxArray[4, 1] = radCheckBox18;
            CheckBoxArray[4, 2] = radCheckBox19;
            CheckBoxArray[4, 3] = radCheckBox20;

            CheckBoxArray[5, 0] = radCheckBox21;
            CheckBoxArray[5, 1] = radCheckBox22;
            CheckBoxArray[5, 2] = radCheckBox23;
            CheckBoxArray[5, 3] = radCheckBox24;

            CheckBoxArray[6, 0] = radCheckBox25;
            CheckBoxArray[6, 1] = radCheckBox26;
            CheckBoxArray[6, 2] = radCheckBox27;
            CheckBoxArray[6, 3] = radCheckBox28;
        }

        private void radCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The check box's parent must be its group box, since the group's Text stores the
            // digit that is being edited.
            Telerik.WinControls.UI.RadGroupBox radGroupBox = (Telerik.WinControls.UI.RadGroupBox)((Telerik.WinControls.UI.RadCheckBox)sender).Parent;
            byte position = System.Convert.ToByte(((Telerik.WinControls.UI.RadCheckBox)sender).Tag.ToString());
            radGroupBox.Text = SetHexBit(((Telerik.WinControls.UI.RadCheckBox)sender).Checked, radGroupBox.Text, position);

            // Digits are joined from the most significant group (bits 24-27) down to the least.
            // For example, ticking only "Bit 5" gives 0x0000020.
            radTextBox1.Text = "0x" + radGroupBox7.Text + radGroupBox6.Text + radGroupBox5.Text + radGroupBox4.Text + radGroupBox3.Text + radGroupBox2.Text + radGroupBox1.Text;
        }

        /// <summary>
        /// Text must be a hex string. It is parsed, bit Position is set or cleared, and the result
        /// comes back as uppercase hex without leading zeros. For example, "5" with Position 1 set
        /// gives "7", and "7" with Position 2 cleared gives 7 &amp; ~4 = 3, so "3".
        /// </summary>
        public string SetHexBit(bool Check, string Text, byte Position)
        {
            UInt16 position = 0;
            UInt16 value = System.Convert.ToUInt16(Text.Trim(), 16);

            if (Check == true)
            {
                position = (UInt16)(1 << Position);
                value = (UInt16)(value | position);
            }
            else
            {
                position = (UInt16)(1 << Position);
                position = (UInt16)(~position);

                value = (UInt16)(value & position);
            }

            value = (UInt16)(value & 0xFFFF);

            return value.ToString("X");
        }

        private void radTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string strValue = radTextBox1.Text.Trim();

                // The Int64 result is cast to int, so only its low 32 bits remain. A parsed value
                // of -1 is handled the same way as a parse failure.
                int value = (int)ConvertText(strValue);
                if (value == -1)
                {
                    return;
                }

                for (int i = 0; i < 7; i++)
                {
                    bool[] Result = ValueToZoneMap(value);

                    for (int j = 0; j < 4; j++)
                    {
                        CheckBoxArray[i, j].Checked = Result[j];
                    }

                    // Shifting right by 4 moves the next nibble into the low bits for the next
                    // group. Only seven nibbles are read, so any bits above 27 are ignored.
                    value >>= 4;
                }
            }
        }

        /// <summary>
        /// Index i of the result is bit i of the low nibble. For example, 0xA gives false, true,
        /// false, true.
        /// </summary>
        private bool[] ValueToZoneMap(int Value)
        {
            bool[] ReturnValue = new bool[4];
            int value = Value & 0x000F;

            for (int i = 0; i < 4; i++)
            {
                if (((value >> i) & 1) == 1)
                {
                    ReturnValue[i] = true;
                }
                else
                {
                    ReturnValue[i] = false;
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// To Convet Number String(10進位 或者 16進位) To Dec_Int64
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Int64 ConvertText(string text)
        {
            Int64 returnValue = -1;

            try
            {
                text = text.ToLower();

                // When "0x" occurs anywhere in the text, the first two characters are dropped and
                // the rest is read as hex. Otherwise the text is read as a decimal number.
                if (text.IndexOf("0x") != -1)
                {
                    text = text.Substring(2);
                    returnValue = Int64.Parse(text, System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    returnValue = Int64.Parse(text, System.Globalization.NumberStyles.Number);
                }
            }
            catch
            {
                // Any parse failure, such as empty, malformed or overflowing text, returns -1.
                return -1;
            }

            return returnValue;

        }
    }
}

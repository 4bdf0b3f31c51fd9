using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace NORVENOR.Tests
{
    public class ZoneMapCalcTests
    {
        static RadCheckBox Bit(ZoneMap_Calc.Form1 form, int n)
        {
            return Reach.Field<RadCheckBox>(form, "radCheckBox" + (n + 1));
        }

        static void Enter(ZoneMap_Calc.Form1 form, string text)
        {
            var box = Reach.Field<RadTextBox>(form, "radTextBox1");
            box.Text = text;
            typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void TickingBitsShowsTheHexValue()
        {
            using (var form = new ZoneMap_Calc.Form1())
            {
                var box = Reach.Field<RadTextBox>(form, "radTextBox1");
                Bit(form, 0).Checked = true;
                Bit(form, 1).Checked = true;
                Bit(form, 5).Checked = true;
                Assert.Equal("0x0000023", box.Text);

                Bit(form, 1).Checked = false;
                Assert.Equal("0x0000021", box.Text);
            }
        }

        [Fact]
        public void EnteringAValueTicksExactlyItsBits()
        {
            using (var form = new ZoneMap_Calc.Form1())
            {
                Enter(form, "0x1A3");
                var ticked = new[] { 0, 1, 5, 7, 8 };
                for (int n = 0; n < 28; n++)
                    Assert.Equal(System.Array.IndexOf(ticked, n) >= 0, Bit(form, n).Checked);
                Assert.Equal("0x00001A3", Reach.Field<RadTextBox>(form, "radTextBox1").Text);

                Bit(form, 2).Checked = true;
                Enter(form, "419");
                for (int n = 0; n < 28; n++)
                    Assert.Equal(System.Array.IndexOf(ticked, n) >= 0, Bit(form, n).Checked);

                Enter(form, "no number");
                for (int n = 0; n < 28; n++)
                    Assert.Equal(System.Array.IndexOf(ticked, n) >= 0, Bit(form, n).Checked);
            }
        }
    }
}

// Stand-in for Telerik UI for WinForms (not served by any registry here): RadGroupBox on a WinForms GroupBox.
// The header is the group box's Text; the image and style members keep their values and draw nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadGroupBoxStyle
    {
        Standard,
        Office,
        Card
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadGroupBoxStyle GroupBoxStyle { get; set; }
        public Padding HeaderMargin { get; set; }
        public int HeaderImageIndex { get; set; }
        public string HeaderImageKey { get; set; }
        public int FooterImageIndex { get; set; }
        public string FooterImageKey { get; set; }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

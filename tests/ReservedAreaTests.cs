using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LANRANEX;
using Telerik.WinControls.UI;
using Xunit;
using static NORVENOR.Tests.Reach;
using Base = TaskFile.Base;

namespace NORVENOR.Tests
{
    /// <summary>Reserved area and firmware tracks from the main window's controls.</summary>
    public class ReservedAreaTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        const string Serial = "TRKTESTSN";


        static void DoubleClick(RadListView list, int index)
        {
            typeof(RadListView).GetMethod("OnItemMouseDoubleClick", Private).Invoke(list, new object[] { new ListViewItemEventArgs(list.Items[index]) });
        }

        /// <summary>Both heads: reserved zone 0 = cylinders -4..-1 of 4 sectors, zone 1 = 0..99 of 8; track -3 of head 0 holds module 0x20 at 0x200.</summary>
        static DriveFolder Drive(out byte[] reserved)
        {
            DriveFolder drive = DriveFolder.Licensed();
            for (int head = 0; head < 2; head++)
            {
                byte[] z = new byte[512];
                z[2] = 2;
                BitConverter.GetBytes(-4).CopyTo(z, 50);
                BitConverter.GetBytes(-1).CopyTo(z, 54);
                z[66] = 4;
                BitConverter.GetBytes(99).CopyTo(z, 72);
                z[84] = 8;
                drive.File("physzones_" + head + ".bin", z);
            }
            reserved = new byte[2048];
            DriveFolder.Royl(0x20).CopyTo(reserved, 0x200);
            drive.File("track_0_-3.bin", reserved);
            drive.File("track_1_-3.bin", DriveFolder.Royl(0x21, 4));
            drive.Module(2, m => { m[50] = 0x40; System.Text.Encoding.ASCII.GetBytes(Serial).CopyTo(m, 0x42); });
            return drive;
        }

        static byte[] Track(int cyl, int head, int sector, int count)
        {
            Assert.True(RDWRCHS.RdCHS((uint)cyl, head, sector, count, false));
            return Base.ReadBuffer;
        }

        [Fact]
        public void LoadsTheOverlayIntoTheDrive()
        {
            byte[] track;
            using (DriveFolder drive = Drive(out track))
            using (Form1 form = new Form1())
            {
                string file = Path.Combine(drive.Dir, "0x11.bin");
                File.WriteAllBytes(file, DriveFolder.Royl(0x11, 2));
                Dialogs.Run(() => Click(form, "radButton32"), Dialogs.File(file));
                Base.ReadBuffer = null;
                RDWRBUFEXT.Rbx_BufExt(RDWRBUFEXT.function.eRBX_PERMOVL, 0, 2);
                Assert.Equal(File.ReadAllBytes(file), Base.ReadBuffer);
            }
        }

        [Fact]
        public void FormatsTheFirmwareAreaAndWritesTheModulesBack()
        {
            byte[] track;
            using (DriveFolder drive = Drive(out track))
            using (Form1 form = new Form1())
            {
                form.Show();
                drive.Module(0x35);
                drive.Module(0x20);
                byte[] dir = drive.Module(1, d => { d[48] = 2; d[52] = 1; d[54] = 1; d[70] = 0x20; d[72] = 1; });
                string fw = Path.Combine(drive.Dir, "fw");
                Directory.CreateDirectory(fw);
                byte[] image = DriveFolder.Royl(0x35, 2), m20 = DriveFolder.Royl(0x20);
                image[100] ^= 1; m20[100] ^= 1;
                File.WriteAllBytes(Path.Combine(fw, "0x35.bin"), image);
                File.WriteAllBytes(Path.Combine(fw, "0x1.bin"), dir);
                File.WriteAllBytes(Path.Combine(fw, "0x20.bin"), m20);
                Dialogs.Run(() => Click(form, "radButton33"), Dialogs.File(Path.Combine(fw, "0x35.bin")), Dialogs.Button("Yes"));
                Assert.Equal(new byte[2048], Track(-3, 0, 1, 4));
                Assert.True(RDWRResFile.rdfl(0x20));
                Assert.Equal(m20, Base.ReadBuffer);
                Assert.True(RDWRResFile.rdfl(0x35));
                Assert.Equal(image, Base.ReadBuffer);

                File.Delete(Path.Combine(fw, "0x1.bin"));
                Dialogs.Run(() => Click(form, "radButton33"), Dialogs.File(Path.Combine(fw, "0x35.bin")), Dialogs.Button("Yes"));
                Assert.True(RDWRResFile.rdfl(1));
                Assert.Equal(dir, Base.ReadBuffer);
            }
        }

        [Fact]
        public void ListsReservedTracksReadsOneAndJumpsToAModuleInIt()
        {
            byte[] track;
            using (DriveFolder drive = Drive(out track))
            using (Form1 form = new Form1())
            {
                RadListView tracks = Field<RadListView>(form, "radListView5"), modules = Field<RadListView>(form, "radListView7");
                Click(form, "radButton35");
                Assert.Equal(4, tracks.Items.Count);
                Assert.Equal("0xFFFD(-3)", tracks.Items[1][1]);
                DoubleClick(tracks, 1);
                RadPageViewPage page = Field<RadPageView>(form, "radPageView3").SelectedPage;
                Assert.Equal("H-0 T:-3", page.Text);
                Assert.Equal(track, ((HexEdit)page.Tag).CopyToArray());
                Assert.Equal(1, modules.Items.Count);
                Assert.Equal(new object[] { "200", "20" }, new[] { modules.Items[0][0], modules.Items[0][1] });
                DoubleClick(modules, 0);
                Assert.Equal(new[] { 0x200, 512 }, new[] { ((HexEdit)page.Tag).SelectionStart, ((HexEdit)page.Tag).SelectionLength });
            }
        }

        [Fact]
        public void ReadsSectorsByChsAndWritesTheEditedTabBack()
        {
            byte[] track;
            using (DriveFolder drive = Drive(out track))
            using (Form1 form = new Form1())
            {
                byte[] user = new byte[4096];
                new Random(5).NextBytes(user);
                drive.File("track_0_5.bin", user);
                Field<RadTextBox>(form, "radTextBox1").Text = "5";
                Field<RadTextBox>(form, "radTextBox7").Text = "0";
                Field<RadTextBox>(form, "radTextBox5").Text = "2";
                Field<RadTextBox>(form, "radTextBox6").Text = "2";
                Click(form, "radButton36");
                HexEdit hex = (HexEdit)Field<RadPageView>(form, "radPageView3").SelectedPage.Tag;
                Assert.Equal(new ArraySegment<byte>(user, 512, 1024), hex.CopyToArray());
                byte[] edited = hex.CopyToArray();
                edited[7] ^= 0xFF;
                hex.LoadFromByte(edited, edited.Length);
                Click(form, "radButton37");
                Assert.Equal(edited, Track(5, 0, 2, 2));
            }
        }

        [Fact]
        public void BacksUpZeroFillsAndRestoresFirmwareTracks()
        {
            byte[] track;
            using (DriveFolder drive = Drive(out track))
            using (Form1 form = new Form1())
            {
                form.Show();
                try
                {
                    string fw = Path.Combine(drive.Dir, "fw");
                    Field<RadRadioButton>(form, "radRadioButton10").IsChecked = true;
                    Field<RadRadioButton>(form, "radRadioButton9").IsChecked = true;
                    Dialogs.Run(() => Click(form, "radButton39"), Dialogs.Folder(fw));
                    Assert.False(Directory.Exists(Path.Combine(fw, "Rscyl")));
                    Field<RadRadioButton>(form, "radRadioButton8").IsChecked = true;
                    Dialogs.Run(() => Click(form, "radButton39"), Dialogs.Folder(fw));
                    Assert.Equal(4, Directory.GetFiles(Path.Combine(fw, "Rscyl", "1")).Length);
                    Assert.Equal(track, File.ReadAllBytes(Path.Combine(fw, "Rscyl", "0", "0xfffd.trk")));

                    Dialogs.Run(() => Click(form, "radButton40"));
                    Assert.Equal(new byte[2048], Track(-3, 0, 1, 4));
                    Assert.Equal(new byte[2048], Track(-3, 1, 1, 4));

                    Click(form, "radButton35");
                    Field<RadListView>(form, "radListView5").Items[0].Checked = true;
                    Field<RadListView>(form, "radListView5").Items[1].Checked = true;
                    Assert.True(Field<RadRadioButton>(form, "radRadioButton9").IsChecked);
                    File.Delete(Path.Combine(fw, "Rscyl", "1", "0xfffc.trk"));
                    Dialogs.Run(() => Click(form, "radButton38"), Dialogs.Folder(Path.Combine(fw, "Rscyl")));
                    Assert.Equal(track, Track(-3, 0, 1, 4));
                    Assert.Equal(DriveFolder.Royl(0x21, 4), Track(-3, 1, 1, 4));
                    Assert.Equal(new byte[2048], Track(-4, 1, 1, 4));
                    Assert.Contains("找不到磁道文件 - 0xFFFC.trk", Field<TextBox>(form, "textBox1").Text);

                    File.Copy(Path.Combine(fw, "Rscyl", "1", "0xfffd.trk"), Path.Combine(fw, "Rscyl", "1", "0xfffc.trk"));
                    Field<RadRadioButton>(form, "radRadioButton12").IsChecked = true;
                    Dialogs.Run(() => Click(form, "radButton38"), Dialogs.Folder(Path.Combine(fw, "Rscyl")));
                    Assert.Equal(DriveFolder.Royl(0x21, 4), Track(-4, 1, 1, 4));
                }
                finally
                {
                    string sn = Path.Combine(Form1.MainDir, "FirmWare", Serial);
                    if (Directory.Exists(sn)) Directory.Delete(sn, true);
                }
            }
        }
    }
}

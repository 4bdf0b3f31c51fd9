using System;
using System.Threading;
using System.Windows.Forms;
using FamilyID;
using LANRANEX;
using TaskFile;
using VerifySectors;
using Xunit;

namespace NORVENOR.Tests
{
    public class DriveLayerTests
    {
        [Fact]
        public void FamilyStringNamesKnownFamiliesOnly()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (FID.ID.Tables.Count == 0) FID.Init();
            Assert.Equal("Mobile", FID.FamilyString(2));
            Assert.Equal("UnknowFamily", FID.FamilyString(999));
        }

        [Fact]
        public void VendorCommandIsRefusedWithoutLicence()
        {
            using (var drive = new DriveFolder())
            {
                drive.Module(0x20);
                BASE.vscon(true);
                byte[] before = new byte[512];
                Base.ReadBuffer = before;
                Assert.False(RDWRResFile.rdfl(0x20));
                Assert.Same(before, Base.ReadBuffer);
            }
        }

        [Fact]
        public void ModulesAreReadCheckedAndWritten()
        {
            using (var drive = DriveFolder.Licensed())
            {
                byte[] module = drive.Module(0x20, 3);
                drive.Module(0x21, 1, headerId: 0x22);
                Assert.True(BASE.vscon(true));
                Assert.True(RDWRResFile.rdfl(0x20));
                Assert.Equal(module, Base.ReadBuffer);
                Assert.False(RDWRResFile.rdfl(0x21));

                byte[] changed = (byte[])module.Clone();
                changed[700] ^= 0xFF;
                RDWRResFile.Chksum32(ref changed);
                Base.ReadBuffer = (byte[])changed.Clone();
                Assert.True(RDWRResFile.wrfl(0x20));
                Base.ReadBuffer = null;
                Assert.True(RDWRResFile.rdfl(0x20));
                Assert.Equal(changed, Base.ReadBuffer);
            }
        }

        [Fact]
        public void CommandTurnsVendorModeOnAndRetries()
        {
            using (var drive = DriveFolder.Licensed())
            {
                byte[] module = drive.Module(0x20);
                Assert.True(BASE.vscon(false));
                Assert.True(RDWRResFile.rdfl(0x20));
                Assert.Equal(module, Base.ReadBuffer);
            }
        }

        [Fact]
        public void DriveErrorCodeIsLogged()
        {
            using (var drive = DriveFolder.Licensed())
            {
                BASE.tx = new TextBox();
                BASE.vscon(true);
                Assert.False(RDWRResFile.rdfl(0x33));
                Assert.Contains("Error code - 0x3003", BASE.tx.Text);
            }
        }

        static VerifySectorsResult[] Scan(long start, long end)
        {
            VerifySec.scanOption = new VerifySec.ScanOption { StartLBA = start, EndLBA = end, BlockSize = 8, TimeOut = 1000 };
            VerifySec.autoResetEvent = new AutoResetEvent(false);
            VerifySec.Continue = true;
            VerifySec.VerifySectors();
            return VerifySec.VSR;
        }

        [Fact]
        public void VerifyReportsTheBadBlock()
        {
            using (var drive = DriveFolder.Licensed())
            {
                drive.Text("badlba.txt", 5);
                VerifySectorsResult bad = Scan(0, 16)[0];
                Assert.True(bad.Error);
                Assert.Equal((byte)ATA_Error.UNC, bad.ErrorBit);
                Assert.Equal(5, bad.ErrorLBA);
                Assert.DoesNotContain(Scan(8, 16), r => r.Error);
            }
        }
    }
}

/*
 * Tests that FileExtracter reads a package and DLLs appended after a program file's own bytes, and
 * that it finds nothing in a file without them.
 */
using System.IO;
using Shared;
using Xunit;

namespace CalneRix.Tests
{
    public class FileExtracterTests : TestFiles
    {
        [Fact]
        public void ReadsThePackageAndTheDllsAppendedToTheProgramFile()
        {
            byte[] package = Package();
            byte[] dll = { 1, 2, 3, 4, 5, 6 };
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // The file is built in this order: four bytes of program, the package, the DLL's
            // bytes, and then a trailer. The trailer holds the DLL's name in 64 bytes, its length,
            // the user name and password texts, the package length, the number 1 and a closing
            // 32-bit value.
            bw.Write(new byte[] { 0x4D, 0x5A, 0, 1 });
            bw.Write(package);
            bw.Write(dll);
            bw.Write(Text64("Lorvenex.dll"));
            bw.Write((uint)dll.Length);
            bw.Write(Text64("user"));
            bw.Write(Text64("secret"));
            bw.Write((uint)package.Length);
            bw.Write((uint)1);
            bw.Write((uint)0x41312349 + (uint)0x20402040);
            File.WriteAllBytes("program.exe", ms.ToArray());

            FileExtracter extracter = new FileExtracter("program.exe");
            Assert.True(extracter.ExtractInformation());
            Assert.Equal("user", extracter.Username);
            Assert.Equal("secret", extracter.Password);
            Assert.Equal("Lorvenex.dll", Assert.Single(extracter.DllList).Name);
            Assert.Equal((byte)COMPONENT_TYPES.CT_PACKAGE, extracter.FHeader.fileType);
            Assert.Equal(2, extracter.FHeader.numComponents);
            Assert.Equal(package, extracter.Package);

            extracter.ExtractDlls();
            Assert.Equal(dll, File.ReadAllBytes("Lorvenex.dll"));
            // The stripped package is saved under a name built from its family name and the four
            // version numbers of the package header.
            extracter.StripPackage();
            Assert.Equal(package, File.ReadAllBytes("Calibrator_1_2_3_4.pkg"));
        }

        [Fact]
        public void TheProgramFileWithoutAppendedPackageHoldsNoPackage()
        {
            // The CalneRix assembly file has nothing appended, so no package is found.
            Assert.False(new FileExtracter(typeof(MainForm).Assembly.Location).ExtractInformation());
        }
    }
}

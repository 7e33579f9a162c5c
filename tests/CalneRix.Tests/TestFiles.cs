using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

// The tests change the working directory, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalneRix.Tests
{
    /// <summary>Runs a test in a new temporary working directory and writes the files it needs there.</summary>
    public abstract class TestFiles : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so it keeps the directory from
        /// before the change.
        /// </summary>
        private readonly string m_oldDirectory = Environment.CurrentDirectory;

        protected TestFiles()
        {
            // xUnit builds a new instance for each test, so every test gets its own random
            // directory under the temp path.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public void Dispose()
        {
            string directory = Environment.CurrentDirectory;
            // The current directory cannot be deleted on Windows, so it is left first.
            Environment.CurrentDirectory = m_oldDirectory;
            Directory.Delete(directory, true);
        }

        protected static byte[] Text64(string text)
        {
            // Text is zero-padded to 64 bytes, and more than 64 UTF-8 bytes makes GetBytes throw
            // ArgumentException.
            byte[] bytes = new byte[64];
            Encoding.UTF8.GetBytes(text, 0, text.Length, bytes, 0);
            return bytes;
        }

        /// <summary>A 150-byte firmware header with version 1.2.3.4, as FirmwareFileHeader.readFirmwareHeader reads it.</summary>
        protected static byte[] Header(COMPONENT_TYPES type, FAMILY_TYPES family, byte subFamily, ushort numComponents, uint origSize, uint encrSize, string path)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((byte)type);
            bw.Write((byte)0);
            bw.Write((byte)family);
            bw.Write(subFamily);
            foreach (ushort value in new ushort[] { 1, 2, 3, 4, numComponents })
                bw.Write(value);
            bw.Write(origSize);
            bw.Write(encrSize);
            bw.Write(Text64(path));
            bw.Write(Text64("description"));
            return ms.ToArray();
        }

        /// <summary>A package: calibrator application of 5 bytes encrypted to 8, then a font of 3 bytes.</summary>
        protected static byte[] Package()
        {
            // Three 150-byte headers plus 8 and 3 payload bytes give 461 bytes. The package header
            // counts 2 components and has both sizes 0.
            return Header(COMPONENT_TYPES.CT_PACKAGE, FAMILY_TYPES.FT_CALIBRATOR, 1, 2, 0, 0, "package")
                .Concat(Header(COMPONENT_TYPES.CT_APPLICATION, FAMILY_TYPES.FT_CALIBRATOR, 1, 0, 5, 8, "fw/app.bin"))
                .Concat(new byte[8])
                .Concat(Header(COMPONENT_TYPES.CT_FONT, FAMILY_TYPES.FT_CALIBRATOR, 1, 0, 3, 7, "fw/font.bin"))
                .Concat(new byte[3]).ToArray();
        }
    }
}

using System;
using System.IO;

namespace Shared
{
    /* Header of a firmware file: of the package (CT_PACKAGE) and of each component in it. */
    public class FirmwareFileHeader
    {
        public byte fileType;               /* COMPONENT_TYPES of the file. */
        public byte buildType;              /* Build type (Release or debug). */
        public byte familyType;             /* Instrument's family type. */
        public byte subFamilyType;          /* Instrument's sub-family type. */
        public ushort mainVersion;          /* Major version number. */
        public ushort subVersion;           /* Minor version number. */
        public ushort buildVersion;         /* Build version number. */
        public ushort revisionVersion;      /* Revision version number. */
        public ushort numComponents;        /* Number of components following a package header. */
        public UInt32 origFileSize;         /* Original length of the file. */
        public UInt32 encrFileSize;         /* Length of the encrypted file. */
        public byte[] filePath = new byte[64];      /* File path as zero-padded UTF-8 string. */
        public byte[] description = new byte[64];   /* Description as zero-padded UTF-8 string. */

        /// <summary>
        /// Reads 150 little-endian bytes in field order: 4 bytes, five ushorts, two uints and two
        /// 64-byte texts. A writer must keep the same order. At stream end the number reads throw
        /// EndOfStreamException, but ReadBytes just returns fewer than 64 bytes.
        /// </summary>
        public static FirmwareFileHeader readFirmwareHeader(BinaryReader br)
        {
            FirmwareFileHeader header = new FirmwareFileHeader();
            header.fileType = br.ReadByte();
            header.buildType = br.ReadByte();
            header.familyType = br.ReadByte();
            header.subFamilyType = br.ReadByte();
            header.mainVersion = br.ReadUInt16();
            header.subVersion = br.ReadUInt16();
            header.buildVersion = br.ReadUInt16();
            header.revisionVersion = br.ReadUInt16();
            header.numComponents = br.ReadUInt16();
            header.origFileSize = br.ReadUInt32();
            header.encrFileSize = br.ReadUInt32();
            header.filePath = br.ReadBytes(64);
            header.description = br.ReadBytes(64);
            return header;
        }
    }
}

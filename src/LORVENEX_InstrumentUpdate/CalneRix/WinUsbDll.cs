using System;
using System.Runtime.InteropServices;

namespace CalneRix
{
    /// <summary>
    /// With Pack = 1 no padding is inserted, so the byte layout follows the field list exactly.
    /// Each block is 62 bytes, 124 bytes in all. Reordering or resizing any field shifts every
    /// later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct InstalledAppInfo
    {
        /// <summary>
        /// The bl_ fields fill offsets 0 to 61. The second block starts at offset 62 and repeats
        /// them field for field.
        /// </summary>
        public byte bl_appType;                  /**< @brief Running application type */
        public byte bl_buildType;                /**< @brief Build type (Release or debug) */
        public byte bl_familyType;               /**< @brief Instrument's family type */
        public byte bl_subFamilyType;            /**< @brief Instrument's sub-family type */
        public ushort bl_mainVersion;             /**< @brief Major version number of new app. */
        public ushort bl_subVersion;              /**< @brief Minor version number of new app. */
        public ushort bl_buildVersion;            /**< @brief Build version number of new app. */
        public ushort bl_revisionVersion;         /**< @brief Revision version number of new app. */
        public UInt32 bl_versionMagicBytes;      /**< @brief Magic version number. */
        public UInt32 bl_origLen;                /**< @brief Original length of the app. */
        /// <summary>
        /// Sits at offset 20, so the build date begins at offset 22.
        /// </summary>
        public ushort bl_crc16;                   /**< @brief CRC16 of original app. */
        /// <summary>
        /// The array is stored inline as exactly 12 bytes. The text ends at its first zero byte,
        /// not at the array end.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] bl_buildDate;             /**< @brief Built date as null terminated string. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] bl_buildTime;             /**< @brief Build time as null terminated string. */
        /// <summary>
        /// Sits at offset 42. With default packing it would be padded to offset 44.
        /// </summary>
        public UInt32 bl_startAddress;           /**< @brief Original start address. */
        public UInt32 bl_flashDestAddress;       /**< @brief FLASH destination address. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] 
        public byte[] bl_reserve;

        // And here the same struct to get the data for app and gui.
        public byte appType;                  /**< @brief Running application type */
        public byte buildType;                /**< @brief Build type (Release or debug) */
        public byte familyType;               /**< @brief Instrument's family type */
        public byte subFamilyType;            /**< @brief Instrument's sub-family type */
        public ushort mainVersion;             /**< @brief Major version number of new app. */
        public ushort subVersion;              /**< @brief Minor version number of new app. */
        public ushort buildVersion;            /**< @brief Build version number of new app. */
        public ushort revisionVersion;         /**< @brief Revision version number of new app. */
        public UInt32 versionMagicBytes;      /**< @brief Magic version number. */
        public UInt32 origLen;                /**< @brief Original length of the app. */
        public ushort crc16;                   /**< @brief CRC16 of original app. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] buildDate;             /**< @brief Built date as null terminated string. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] buildTime;             /**< @brief Build time as null terminated string. */
        public UInt32 startAddress;           /**< @brief Original start address. */
        public UInt32 flashDestAddress;       /**< @brief FLASH destination address. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] 
        public byte[] reserve;
    };
}

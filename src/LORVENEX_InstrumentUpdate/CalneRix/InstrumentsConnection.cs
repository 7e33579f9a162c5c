using System;
using System.Collections.Generic;
using System.Xml.Linq;

/* Enumerator for available updateable firmware types in instruments. */
public enum COMPONENT_TYPES
{
    CT_BOOTLOADER = 0,          /* Loader for Update Manager. Never Changed. */
    CT_APPLICATION = 1,         /* Application. Basic firmware for a device. */
    CT_FONT = 2,                /* Font for user interface of an application 0 - font A, 1 - font B. */
    CT_LANGUAGE = 3,            /* Texts for user interface of an application 0 - english, 1 - translated. */
    CT_LOGO = 4,                /* Logo */
    CT_ICONS = 5,               /* Bitmap image for icons used by gui. */
    CT_FPGA = 6,                /* Field-programmable gate array file with configuration bit stream. */
    CT_CAL_DATA = 7,            /* Calibration data (txt) file with float values. */
    CT_CFG_DATA = 8,            /* Configuration data (txt) file with integer parameter values. */
    CT_PLAIN = 9,               /* Plain binary with application run from RAM. */
    CT_SWU = 10,                /* SWU firmware file. */
    CT_PACKAGE = 20,            /* Has to be an instrument package file. */
    CT_EMPTY_LIST = 30,        /* Will be used to delete all components of an instrument. */
    CT_UNKNOWN = 99,            /* Unknown, all other file extentions. */

    /// <summary>
    /// Values from 100 up name collections and step by 100, while single component types all stay
    /// below 100.
    /// </summary>
    CT_ALL_COLLECTIONS = 100,           /* All collections. */
    CT_FIRMWARE_COLLECTION = 200,      /* Collection: bootloader, application, logos. */
    CT_GUI_COLLECTION = 300,           /* Collection: font, language, icons. */
    CT_CONFIG_CALIB_COLLECTION = 400, /* Collection: FPGA, Calibration data and Configuration data. */
    CT_PLAIN_COLLECTION = 500,          /* Collection with plain binary application. */
    CT_SWU_COLLECTION = 600             /* Collection with SWU file.  */
};

namespace CalneRix
{
    public class InstrumentsConnection
    {
        public class InstrumentInfo
        {
            public string Name { get; set; }
            public string Identifier { get; set; }
            public string SerialNumber { get; set; }
            public string InternalNumber { get; set; }
            public string LinkType { get; set; }
            public string FirmwareVersion { get; set; }
            public STATUS Status { get; set; }
            public FAMILY_TYPES FamilyType { get; set; }
            public Byte SubFamilyType { get; set; }
            public bool selected { get; set; }
            public override string ToString()
            {
                return Name + " (Serial-Nr." + SerialNumber + ", Ident: " + Identifier + ")";
            }
        }

        /// <summary>
        /// Values 5 to 7 are not defined. Any of them, cast from an integer, falls to the default
        /// text in GetStatusText.
        /// </summary>
        public enum STATUS
        {
            ST_READY_FOR_UPDATE = 0,        // No update in process yet but init called.
            ST_UPDATE_DOWNLOAD = 1,         // Downloading of file not completed yet.
            ST_UPDATE_ACTIVE = 2,           // Download complete, Update process running.
            ST_UPDATE_SUCCESSFUL = 3,       // Update successfully completed.
            ST_UPDATE_FAILED = 4,           // If update failed.
            ST_UPDATE_TIMEOUT = 8           // Update timed out.
        };

        private LorvenexCommunicationDLL m_LorvenexDll;

        public InstrumentsConnection(LorvenexCommunicationDLL LorvenexDll)
        {
            m_LorvenexDll = LorvenexDll;
        }

        /// <summary>
        /// The default branch covers any value outside the listed members, for example (STATUS)5.
        /// </summary>
        public static string GetStatusText(STATUS status)
        {
            switch (status)
            {
                case STATUS.ST_READY_FOR_UPDATE:
                    return "Ready for Update";
                case STATUS.ST_UPDATE_DOWNLOAD:
                    return "Downloading Firmware...";
                case STATUS.ST_UPDATE_ACTIVE:
                    return "Update in progress...";
                case STATUS.ST_UPDATE_SUCCESSFUL:
                    return "Update successfully finished";
                case STATUS.ST_UPDATE_FAILED:
                    return "Update failed";
                case STATUS.ST_UPDATE_TIMEOUT:
                    return "Update timeout";
                default:
                    return "unknown state";
            }
        }
        /// <summary>
        /// Builds one entry for each direct child element of Instruments, whatever that child is
        /// named. A missing text attribute becomes "". A FamilyType or SubfamilyType that is
        /// missing or not a number becomes 0. Returns an empty list, not null, when there are no
        /// instruments.
        /// </summary>
        public List<InstrumentInfo> getInstrumentsInfo()
        {
            // Only a direct child named Instruments is read. If there is none, the loop is
            // skipped.
            var instruments = m_LorvenexDll.DLL_listAllInstruments().Element("Instruments");
            var list = new List<InstrumentInfo>();
            if (instruments != null)
                foreach (var instrument in instruments.Elements())
                {
                    var device = new InstrumentInfo();
                    device.Name = instrument.Attribute("Name") == null ? "" : instrument.Attribute("Name").Value;
                    device.InternalNumber = instrument.Attribute("InternalNumber") == null ? "" : instrument.Attribute("InternalNumber").Value;
                    device.Identifier = instrument.Attribute("Identifier") == null ? "" : instrument.Attribute("Identifier").Value;
                    device.LinkType = instrument.Attribute("LinkType") == null ? "" : instrument.Attribute("LinkType").Value;
                    device.SerialNumber = instrument.Attribute("SerialNumber") == null ? "" : instrument.Attribute("SerialNumber").Value;
                    device.FirmwareVersion = instrument.Attribute("FirmwareVersion") == null ? "" : instrument.Attribute("FirmwareVersion").Value;
                    int type = 0;
                    if (instrument.Attribute("FamilyType") != null)
                    {
                        // TryParse sets type to 0 on failure, so text like "abc" gives family 0,
                        // the same as a missing attribute.
                        int.TryParse(instrument.Attribute("FamilyType").Value, out type);
                    }
                    // The number is cast as it stands, without checking it against the defined
                    // FAMILY_TYPES members.
                    device.FamilyType = (FAMILY_TYPES)type;
                    int subtype = 0;
                    // Attribute lookup is case-sensitive, so only the exact spelling SubfamilyType
                    // is found.
                    if (instrument.Attribute("SubfamilyType") != null)
                    {
                        int.TryParse(instrument.Attribute("SubfamilyType").Value, out subtype);
                    }
                    // In an unchecked context only the low 8 bits are kept: 300 becomes 44, and -1
                    // becomes 255.
                    device.SubFamilyType = (byte)subtype;
                    list.Add(device);
                }
            return list;
        } // getInstrumentsInfo

    }
}

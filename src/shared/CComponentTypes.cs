/*
 * Turns a COMPONENT_TYPES value into the English name shown to the user. For example,
 * CT_APPLICATION gives "Application" in the type column of a component row.
 */
namespace Shared
{
    public static class CComponentTypes
    {
        /// <summary>
        /// This is a pure lookup with no state. Headers store the type as a byte, so callers cast
        /// it first, and any number without a case falls to the default.
        /// </summary>
        public static string getComponentTypeName(COMPONENT_TYPES type)
        {
            switch (type)
            {
                case COMPONENT_TYPES.CT_BOOTLOADER:
                    return "Bootloader";
                case COMPONENT_TYPES.CT_APPLICATION:
                    return "Application";
                case COMPONENT_TYPES.CT_FONT:
                    return "Font";
                case COMPONENT_TYPES.CT_LANGUAGE:
                    return "Language";
                case COMPONENT_TYPES.CT_LOGO:
                    return "Logo";
                case COMPONENT_TYPES.CT_ICONS:
                    return "Icons";
                case COMPONENT_TYPES.CT_FPGA:
                    return "FPGA";
                case COMPONENT_TYPES.CT_CAL_DATA:
                    return "Calibration Data";
                case COMPONENT_TYPES.CT_CFG_DATA:
                    return "Configuration Data";
                case COMPONENT_TYPES.CT_PLAIN:
                    return "Plain Binary";
                case COMPONENT_TYPES.CT_SWU:
                    return "SWU Firmware";
                // Used when the header read is the package header itself rather than one of its
                // components.
                case COMPONENT_TYPES.CT_PACKAGE:
                    return "Package";
                case COMPONENT_TYPES.CT_EMPTY_LIST:
                    return "Empty List";
                case COMPONENT_TYPES.CT_UNKNOWN:
                    return "Unknown";
                case COMPONENT_TYPES.CT_ALL_COLLECTIONS:
                    return "All Collections";
                case COMPONENT_TYPES.CT_FIRMWARE_COLLECTION:
                    return "Firmware Collection";
                case COMPONENT_TYPES.CT_GUI_COLLECTION:
                    return "GUI Collection";
                case COMPONENT_TYPES.CT_CONFIG_CALIB_COLLECTION:
                    return "Configuration/Calibration Collection";
                case COMPONENT_TYPES.CT_PLAIN_COLLECTION:
                    return "Plain Collection";
                case COMPONENT_TYPES.CT_SWU_COLLECTION:
                    return "SWU Collection";
                // Unlisted values give "unknown type". This differs from the "Unknown" returned
                // for CT_UNKNOWN, so the two cases stay distinct on screen.
                default:
                    return "unknown type";
            }
        }
    }
}

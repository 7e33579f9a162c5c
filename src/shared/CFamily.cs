/* Enumerator for the instrument families. */
public enum FAMILY_TYPES
{
    /// <summary>
    /// Zero is the default FAMILY_TYPES value, and a header family byte of zero maps here.
    /// getFamilyName has no case for it and returns "unknown family".
    /// </summary>
    FT_UNKNOWN = 0,             /* Unknown family. */
    FT_CALIBRATOR = 1,          /* Process calibrators. */
    FT_MULTIMETER = 2,          /* Digital multimeters. */
    FT_PRESSURE = 3             /* Pressure measuring instruments. */
};

namespace Shared
{
    public static class CFamily
    {
        /// <summary>
        /// Callers holding a header byte cast it to FAMILY_TYPES first, as MainForm does for the
        /// package label.
        /// </summary>
        public static string getFamilyName(FAMILY_TYPES family)
        {
            switch (family)
            {
                case FAMILY_TYPES.FT_CALIBRATOR:
                    return "Calibrator";
                case FAMILY_TYPES.FT_MULTIMETER:
                    return "Multimeter";
                case FAMILY_TYPES.FT_PRESSURE:
                    return "Pressure";
                default:
                    return "unknown family";
            }
        }
    }

    public static class CSubFamily
    {
        /// <summary>
        /// Sub-family numbers only have meaning within a family, so the switch matches the pair. 1
        /// is "Pro" for a calibrator but "Bench" for a multimeter, and pressure instruments know
        /// only 0.
        /// </summary>
        public static string getSubFamilyName(FAMILY_TYPES family, byte subFamily)
        {
            switch ((family, subFamily))
            {
                case (FAMILY_TYPES.FT_CALIBRATOR, 0):
                    return "Basic";
                case (FAMILY_TYPES.FT_CALIBRATOR, 1):
                    return "Pro";
                case (FAMILY_TYPES.FT_MULTIMETER, 0):
                    return "Handheld";
                case (FAMILY_TYPES.FT_MULTIMETER, 1):
                    return "Bench";
                case (FAMILY_TYPES.FT_PRESSURE, 0):
                    return "Gauge";
                // Reached for FT_UNKNOWN, for any sub-family number not listed, and for a pressure
                // sub-family above 0.
                default:
                    return "unknown sub-family";
            }
        }
    }
}

/*
 * Tests that InstrumentsConnection turns the communication library's XML into instrument records,
 * and that status values map to text.
 */
using System.IO;
using Xunit;

namespace CalneRix.Tests
{
    public class InstrumentsConnectionTests : TestFiles
    {
        [Fact]
        public void ListsTheConnectedInstruments()
        {
            // The test writes the XML that the communication library returns. The second
            // instrument has only a name and a family that is not a number.
            File.WriteAllText("Instruments.xml",
                "<Instruments>" +
                "<Instrument Name=\"Calibrator X\" Identifier=\"ID7\" SerialNumber=\"1234\" InternalNumber=\"42\" LinkType=\"USB\" " +
                "FirmwareVersion=\"1.2.3.4\" FamilyType=\"1\" SubfamilyType=\"1\" />" +
                "<Instrument Name=\"Gauge\" FamilyType=\"x\" />" +
                "</Instruments>");

            var instruments = new InstrumentsConnection(new LorvenexCommunicationDLL()).getInstrumentsInfo();

            Assert.Equal(2, instruments.Count);
            var full = instruments[0];
            Assert.Equal(new[] { "Calibrator X", "ID7", "1234", "42", "USB", "1.2.3.4" },
                new[] { full.Name, full.Identifier, full.SerialNumber, full.InternalNumber, full.LinkType, full.FirmwareVersion });
            Assert.Equal(FAMILY_TYPES.FT_CALIBRATOR, full.FamilyType);
            Assert.Equal(1, full.SubFamilyType);
            var partial = instruments[1];
            // A missing attribute becomes an empty string, an unparsable family becomes FT_UNKNOWN
            // and a missing sub-family becomes 0. None of these makes the whole list fail.
            Assert.Equal("Gauge", partial.Name);
            Assert.Equal("", partial.SerialNumber);
            Assert.Equal(FAMILY_TYPES.FT_UNKNOWN, partial.FamilyType);
            Assert.Equal(0, partial.SubFamilyType);
        }

        [Fact]
        public void GivesTheStatusText()
        {
            Assert.Equal("Update failed", InstrumentsConnection.GetStatusText(InstrumentsConnection.STATUS.ST_UPDATE_FAILED));
            // Casting 5 gives a value with no case in GetStatusText, which falls back to "unknown
            // state".
            Assert.Equal("unknown state", InstrumentsConnection.GetStatusText((InstrumentsConnection.STATUS)5));
        }
    }
}

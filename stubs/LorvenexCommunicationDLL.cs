// Stand-in for the instrument maker's communication library, which talks to the instruments over USB.
// It lists the instruments that the file Instruments.xml in the working directory describes
// (<Instruments> with one element per instrument); without that file no instrument is connected.
using System.IO;
using System.Xml.Linq;

namespace CalneRix
{
    public class LorvenexCommunicationDLL
    {
        public XDocument DLL_listAllInstruments()
        {
            return File.Exists("Instruments.xml") ? XDocument.Load("Instruments.xml") : new XDocument(new XElement("Instruments"));
        }
    }
}

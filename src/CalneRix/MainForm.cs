/*
 * Main window: shows the family and version of the update package carried in the program, lists
 * the connected instruments with their status, and opens the package's component list. The
 * constructor receives the FileExtracter that Program has already run, and hasPackage says whether
 * it found a package. The instruments are queried when the form loads.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace CalneRix
{
    public partial class MainForm : Form
    {
        private FileExtracter m_FileExtracter;
        private InstrumentsConnection m_InstrumentsConnection;

        public MainForm(FileExtracter fileExtracter, bool hasPackage)
        {
            InitializeComponent();
            m_FileExtracter = fileExtracter;
            // Load reads the instrument list through this connection, so it must exist before the
            // form is shown.
            m_InstrumentsConnection = new InstrumentsConnection(new LorvenexCommunicationDLL());

            FirmwareFileHeader fileHeader = fileExtracter.FHeader;
            labelPackage.Text = hasPackage
                ? "Package: " + CFamily.getFamilyName((FAMILY_TYPES)fileHeader.familyType) + " " +
                        fileHeader.mainVersion.ToString() + "." +
                        fileHeader.subVersion.ToString() + "." +
                        fileHeader.buildVersion.ToString() + "." +
                        fileHeader.revisionVersion.ToString()
                : "This program holds no update package.";
            // The click handler builds its list from the extracter's Package, so the button is
            // usable only when a package was read.
            buttonPackageContent.Enabled = hasPackage;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            listViewInstruments.Items.Clear();
            foreach (InstrumentsConnection.InstrumentInfo instrument in m_InstrumentsConnection.getInstrumentsInfo())
            {
                ListViewItem listViewItem = new ListViewItem(instrument.ToString());
                listViewItem.SubItems.Add(InstrumentsConnection.GetStatusText(instrument.Status));
                listViewInstruments.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// ShowDialog with this form as owner blocks the main window until the component list is
        /// closed.
        /// </summary>
        private void buttonPackageContent_Click(object sender, EventArgs e)
        {
            ComponentListForm componentListForm = new ComponentListForm(m_FileExtracter.Package);
            componentListForm.Form = this;
            componentListForm.ShowDialog(this);
        }
    }
}

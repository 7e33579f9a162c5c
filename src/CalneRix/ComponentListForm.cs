/*
 * Shows the components inside a firmware package byte array as rows of a details-view list. The
 * constructor stores the bytes, and the Load handler parses them. A leading header supplies the
 * component count. Then, for each component, the handler reads its own header, adds a row for it
 * and skips its payload so the reader lands on the next header.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Shared;

namespace CalneRix
{
    public partial class ComponentListForm : Form
    {
        private MainForm? m_MainForm;
        private byte[] m_packageData;

        internal MainForm Form
        {
            set => m_MainForm = value;
        }

        public ComponentListForm(byte[] packageData)
        {
            InitializeComponent();
            m_packageData = packageData;
        }

        private void ComponentListForm_Load(object sender, EventArgs e)
        {
            FirmwareFileHeader fileHeader;

            MemoryStream ms = new MemoryStream(m_packageData);
            BinaryReader br = new BinaryReader(ms);
            br.BaseStream.Position = 0;

            // This first header is used only for its component count; the per-component headers
            // come after it.
            fileHeader = FirmwareFileHeader.readFirmwareHeader(br);
            UInt16 num = fileHeader.numComponents;

            listViewComponents.Items.Clear();
            ListViewItem listViewItem;
            ListViewItem.ListViewSubItem[] subItems;

            // Each pass reads one header and then moves past that component's payload, so the rows
            // appear in stored order.
            for (int i = 0; i < num; i++)
            {
                fileHeader = FirmwareFileHeader.readFirmwareHeader(br);
                // The type name becomes the item text, which is the first column; the subitems
                // below fill the remaining columns in the order the designer added them.
                listViewItem = new ListViewItem(CComponentTypes.getComponentTypeName((COMPONENT_TYPES)fileHeader.fileType));
                // The fixed path buffer is padded with nulls, so they are trimmed off. The Name
                // column shows only the last segment, for example "a\\b\\app.bin" gives "app.bin",
                // while Device Path keeps the whole path.
                String name = Encoding.UTF8.GetString(fileHeader.filePath).TrimEnd('\0');
                String name_sub = Path.GetFileName(name);

                subItems = new ListViewItem.ListViewSubItem[]{
                        new ListViewItem.ListViewSubItem(listViewItem, name_sub),
                        new ListViewItem.ListViewSubItem(listViewItem, CFamily.getFamilyName((FAMILY_TYPES)fileHeader.familyType)),
                        new ListViewItem.ListViewSubItem(listViewItem, CSubFamily.getSubFamilyName((FAMILY_TYPES)fileHeader.familyType, fileHeader.subFamilyType)),
                        new ListViewItem.ListViewSubItem(listViewItem, fileHeader.mainVersion.ToString() + "." +
                                                    fileHeader.subVersion.ToString() + "." + 
                                                    fileHeader.buildVersion.ToString() + "." +
                                                    fileHeader.revisionVersion.ToString()),
                        new ListViewItem.ListViewSubItem(listViewItem, fileHeader.buildType.ToString()),
                        new ListViewItem.ListViewSubItem(listViewItem, Encoding.UTF8.GetString(fileHeader.description, 0, fileHeader.description.Length)),
                        new ListViewItem.ListViewSubItem(listViewItem, fileHeader.origFileSize.ToString()),
                        new ListViewItem.ListViewSubItem(listViewItem, "<defaultPath>" + "\\" + name),
            };

                listViewItem.SubItems.AddRange(subItems);
                listViewComponents.Items.Add(listViewItem);

                if(fileHeader.fileType == (int)COMPONENT_TYPES.CT_APPLICATION || fileHeader.fileType == (int)COMPONENT_TYPES.CT_BOOTLOADER)
                {
                    //In case the file type is either bootloader or application, use the encrypted file size to skip it
                    br.BaseStream.Position += fileHeader.encrFileSize;
                }
                else
                {
                    // Other types are stored at their original size, which is also the value shown
                    // in the Size column.
                    br.BaseStream.Position += fileHeader.origFileSize;
                }
            }
            // Sizes the columns to their header text, replacing the widths set in the designer.
            listViewComponents.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
    }
}

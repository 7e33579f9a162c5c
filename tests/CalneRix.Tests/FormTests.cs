/*
 * Tests that the two forms fill their controls from a package and from the instrument list.
 * Showing a form raises its Load event, where MainForm fills its instrument list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace CalneRix.Tests
{
    public class FormTests : TestFiles
    {
        /// <summary>
        /// Searches child controls recursively by name. Single fails the test unless exactly one
        /// control has that name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ComponentListFormShowsARowForEachComponent()
        {
            using (ComponentListForm form = new ComponentListForm(Package()))
            {
                form.Show();
                ListView list = Find<ListView>(form, "listViewComponents");
                string[][] rows = list.Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
                // The package header says two components, so there are two rows. The path
                // "fw/app.bin" is shown as its file name only, sub-family 1 of a calibrator as
                // "Pro", and the version as dotted numbers.
                Assert.Equal(2, rows.Length);
                Assert.Equal(new[] { "Application", "app.bin", "Calibrator", "Pro", "1.2.3.4" }, rows[0].Take(5));
                // Column 7 holds the original size from the header (5 and 3), not the encrypted
                // size (8 and 7).
                Assert.Equal("5", rows[0][7]);
                Assert.Equal(new[] { "Font", "font.bin", "Calibrator", "Pro", "1.2.3.4" }, rows[1].Take(5));
                Assert.Equal("3", rows[1][7]);
            }
        }

        [Fact]
        public void MainFormSaysThereIsNoPackageAndListsTheInstruments()
        {
            File.WriteAllText("Instruments.xml",
                "<Instruments><Instrument Name=\"Calibrator X\" SerialNumber=\"1234\" Identifier=\"ID7\" /></Instruments>");
            // The CalneRix assembly has no appended package, so ExtractInformation returns false
            // and the label shows the no-package text.
            FileExtracter extracter = new FileExtracter(typeof(MainForm).Assembly.Location);

            using (MainForm form = new MainForm(extracter, extracter.ExtractInformation()))
            {
                form.Show();
                Assert.Equal("This program holds no update package.", Find<Label>(form, "labelPackage").Text);
                Assert.False(Find<Button>(form, "buttonPackageContent").Enabled);
                ListViewItem item = Find<ListView>(form, "listViewInstruments").Items.Cast<ListViewItem>().Single();
                Assert.Equal("Calibrator X (Serial-Nr.1234, Ident: ID7)", item.Text);
                // The XML gives no status for the instrument, and the text shown for it is "Ready
                // for Update".
                Assert.Equal("Ready for Update", item.SubItems[1].Text);
            }
        }
    }
}

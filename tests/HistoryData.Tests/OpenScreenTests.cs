/*
 * Checks what the History Data screen shows right after opening, and how ticking rows in the
 * account combo builds and undoes a multiple pick. Each test starts from reset folders and the
 * master rows written by Db.Masters.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HistoryData.Tests
{
    public class OpenScreenTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this reset and refill runs before every
        /// test.
        /// </summary>
        public OpenScreenTests()
        {
            Db.Reset();
            Db.Masters();
        }

        /// <summary>
        /// Returns the items' display texts in list order.
        /// </summary>
        private static string[] Names(ComboBox combo)
        {
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        [Fact]
        public void Open_FillsListsPeriodAndModule()
        {
            using (HistoryScreen screen = new HistoryScreen())
            {
                ComboBox books = screen.Get<ComboBox>("cboBookId");
                ComboBox accounts = screen.Get<ComboBox>("cboAccId");
                // The book list is sorted by name and leaves out the CASH and AGENT accounts,
                // while the account list below keeps all seven.
                Assert.Equal(new[] { "Krishna Silk", "Laxmi Yarn", "Om Fabrics", "Retail Book", "Sales Book" }, Names(books));
                Assert.Equal(new[] { "Cash", "Krishna Silk", "Laxmi Yarn", "Mahesh Agent", "Om Fabrics", "Retail Book", "Sales Book" },
                    Names(accounts));
                DataTable accountRows = (DataTable)accounts.DataSource;
                // Address joins block, landmark, street and area name with single spaces.
                Assert.Equal("14 Near Station Station Road Udhna", accountRows.Select("AccId = 10")[0]["Address"]);
                // Every row of both lists starts unticked, with ColChk read back as a long 0.
                Assert.All(accountRows.Rows.Cast<DataRow>().Concat(((DataTable)books.DataSource).Rows.Cast<DataRow>()),
                    row => Assert.Equal(0L, row["ColChk"]));
                Assert.Equal(-1, accounts.SelectedIndex);
                // The default period runs from 01/04/2026 to 31/03/2027, and no account starts
                // selected.
                Assert.Equal("01/04/2026", screen.Get<MaskedTextBox>("txtFDate").Text);
                Assert.Equal("31/03/2027", screen.Get<MaskedTextBox>("txtTDate").Text);
                Assert.Equal("Purchase", screen.Get<ComboBox>("cboModule").Text);
                Assert.True(screen.Get<RadioButton>("rboAll").Checked);
            }
        }

        [Fact]
        public void AccountList_TicksSeveralRowsAndUnticksAPickedOneAgain()
        {
            using (HistoryScreen screen = new HistoryScreen())
            {
                screen.Tick("cboAccId", "Om Fabrics");
                screen.Tick("cboAccId", "Krishna Silk");
                ComboBox accounts = screen.Get<ComboBox>("cboAccId");
                DataTable rows = (DataTable)accounts.DataSource;
                // Each tick sets ColChk to 1 on the picked row. Rows come back in table order, id
                // 11 before id 10, and the combo text lists the ticked names in that order, joined
                // by ", ".
                Assert.Equal(new[] { 11L, 10L }, rows.Select("ColChk = 1").Select(r => (long)r["AccId"]));
                Assert.Equal("Krishna Silk, Om Fabrics", accounts.Text);

                // Ticking a row that is already ticked clears it, leaving only id 11 and its name
                // as the text.
                screen.Tick("cboAccId", "Om Fabrics");
                Assert.Equal(new[] { 11L }, rows.Select("ColChk = 1").Select(r => (long)r["AccId"]));
                Assert.Equal("Krishna Silk", accounts.Text);
            }
        }
    }
}

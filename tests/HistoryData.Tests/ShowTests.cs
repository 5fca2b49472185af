/*
 * Writes history rows straight into the HistCur tables, runs Show for a module and checks which
 * rows come back, in what order, and with which computed columns. Other tests check the title
 * rows, the saved layout and the grand total line built around the grid. Modules maps each
 * module's combo text to its table and column names, so History can write a row for any module and
 * the theories run once for each module. The final test builds a RepOptions subclass directly to
 * total a given table without opening the screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Reports;
using Xunit;

namespace HistoryData.Tests
{
    public class ShowTests
    {
        // Each module's history table, its id column, the column its query orders by, the column its
        // period applies to, and the result's id and book name columns.
        private static readonly Dictionary<string, string[]> Modules = new Dictionary<string, string[]>
        {
            { "Purchase", new[] { "PurcMst_History", "PurcId", "SerialNo", "SerialDt", "PurcId", "BookName" } },
            { "Sales", new[] { "SaleMst_History", "SaleId", "InvNo", "InvDt", "SaleId", "BookName" } },
            { "Bank/Cash/Journal", new[] { "BankMst_History", "BankId", "Voucher", "Date", "BankId", "BankName" } },
            { "Sale Return", new[] { "SaleRtnMst_History", "SaleRtnId", "SerialNo", "SerialDt", "SaleId", "BookName" } },
            { "Purchase Return", new[] { "PurcRtnMst_History", "PurcRtnId", "SerialNo", "SerialDt", "PurcRtnId", "BookName" } },
        };

        /// <summary>
        /// Runs before each test, so every test starts from the master rows alone.
        /// </summary>
        public ShowTests()
        {
            Db.Reset();
            Db.Masters();
        }

        /// <summary>
        /// Writes one history row: number goes into the module's ordering column and date into its
        /// period column. CrtBy is always user 1; MdfBy defaults to 0 and may be null, and the
        /// defaults point at account 10 and book 1.
        /// </summary>
        private static void History(string module, int id, int number, DateTime date, int accId = 10, int bookId = 1,
            int? mdfBy = 0, int isDeleted = 0)
        {
            // Indexes 0 to 3 name the table and the insert's columns, while 4 and 5 name the
            // result columns; for Sale Return the result's id column is SaleId, not the table's
            // SaleRtnId.
            string[] m = Modules[module];
            Db.Insert("HistCur.dbo." + m[0], m[1] + ", " + m[2] + ", " + m[3] + ", AccId, BookId, CrtBy, MdfBy, IsDeleted",
                id, number, date, accId, bookId, 1, mdfBy, isDeleted);
        }

        /// <summary>
        /// Returns the column's values in the view's order.
        /// </summary>
        private static object[] Column(DataView rows, string column)
        {
            return rows.Cast<DataRowView>().Select(r => r[column]).ToArray();
        }

        /// <summary>
        /// Gives one argument array for each module key, so each theory runs once for each module.
        /// </summary>
        public static IEnumerable<object[]> ModuleNames()
        {
            return Modules.Keys.Select(k => new object[] { k });
        }

        [Theory]
        [MemberData(nameof(ModuleNames))]
        public void Show_ListsTheModulesHistoryInItsOrderWithNames(string module)
        {
            // A row with id 9 in every other module's table checks that Show reads only the chosen
            // module's table.
            foreach (string other in Modules.Keys.Where(k => k != module))
            {
                History(other, 9, 9, new DateTime(2026, 6, 1));
            }
            History(module, 1, 2, new DateTime(2026, 5, 1), mdfBy: 2);
            History(module, 2, 1, new DateTime(2026, 4, 1));
            // Row 3 falls on 31/03/2026, one day before the default period starts, so it is left
            // out; rows 2 and 1 come back ordered by their numbers 1 and 2.
            History(module, 3, 3, new DateTime(2026, 3, 31));
            using (HistoryScreen screen = new HistoryScreen())
            {
                DataView rows = screen.Show(module);
                string[] m = Modules[module];
                // Converting to long lets the check hold whatever integer type the id column comes
                // back as.
                Assert.Equal(new[] { 2L, 1L }, Column(rows, m[4]).Select(Convert.ToInt64));
                // The row with MdfBy 2 shows Modified, and the one with MdfBy 0 shows Original.
                Assert.Equal(new object[] { "Original", "Modified" }, Column(rows, "AuditStatus"));
                Assert.Equal(new object[] { "Om Fabrics", "Om Fabrics" }, Column(rows, "AccName"));
                Assert.Equal(new object[] { "Sales Book", "Sales Book" }, Column(rows, m[5]));
                Assert.Equal(new object[] { "Admin", "Admin" }, Column(rows, "CrtByUser"));
                // MdfByUser is empty for MdfBy 0 and holds user 2's name for MdfBy 2.
                Assert.Equal(new object[] { "", "Ravi" }, Column(rows, "MdfByUser"));
            }
        }

        [Fact]
        public void AuditStatus_IsOriginalWithoutMdfByElseDeletedOrModified()
        {
            // With MdfBy 0 or null the status is Original even when IsDeleted is 2. With MdfBy
            // set, IsDeleted 2 gives Deleted and 0 gives Modified; the rows come back in SerialNo
            // order 1 to 4.
            History("Purchase", 1, 1, new DateTime(2026, 4, 2), mdfBy: 0, isDeleted: 2);
            History("Purchase", 1, 2, new DateTime(2026, 4, 2), mdfBy: null, isDeleted: 2);
            History("Purchase", 1, 3, new DateTime(2026, 4, 2), mdfBy: 2, isDeleted: 0);
            History("Purchase", 1, 4, new DateTime(2026, 4, 2), mdfBy: 2, isDeleted: 2);
            using (HistoryScreen screen = new HistoryScreen())
            {
                Assert.Equal(new object[] { "Original", "Original", "Modified", "Deleted" }, Column(screen.Show("Purchase"), "AuditStatus"));
            }
        }

        [Fact]
        public void TickedAccounts_ListOnlyTheirRows()
        {
            History("Purchase", 1, 1, new DateTime(2026, 4, 2), accId: 10);
            History("Purchase", 2, 2, new DateTime(2026, 4, 2), accId: 11);
            History("Purchase", 3, 3, new DateTime(2026, 4, 2), accId: 12);
            using (HistoryScreen screen = new HistoryScreen())
            {
                // Accounts 10 and 12 are ticked and account 11 is not, so its row is dropped. The
                // result follows SerialNo order, not the order of ticking.
                screen.Tick("cboAccId", "Om Fabrics");
                screen.Tick("cboAccId", "Laxmi Yarn");
                Assert.Equal(new object[] { "Om Fabrics", "Laxmi Yarn" }, Column(screen.Show("Purchase"), "AccName"));
            }
        }

        [Theory]
        [MemberData(nameof(ModuleNames))]
        public void TickedBook_ListsOnlyThatBooksRowsOfTheModule(string module)
        {
            History(module, 1, 1, new DateTime(2026, 4, 2), bookId: 1);
            History(module, 2, 2, new DateTime(2026, 4, 2), bookId: 3);
            using (HistoryScreen screen = new HistoryScreen())
            {
                // Only book 3 is ticked, so only its row comes back, named in BookName or, for
                // Bank/Cash/Journal, in BankName.
                screen.Tick("cboBookId", "Retail Book");
                Assert.Equal(new object[] { "Retail Book" }, Column(screen.Show(module), Modules[module][5]));
            }
        }

        [Fact]
        public void Period_IncludesBothEndDaysAndAnEmptyDateBoxListsEveryDate()
        {
            // With the end box at 30/04/2026, the 23:59 row on that day is kept, so the end day
            // counts whole. The 31/03 row is before the start and the 01/05 row is after the end.
            // With the start box cleared, all four rows come back, even the one after the end
            // date.
            History("Bank/Cash/Journal", 1, 1, new DateTime(2026, 4, 30, 23, 59, 0));
            History("Bank/Cash/Journal", 2, 2, new DateTime(2026, 4, 1));
            History("Bank/Cash/Journal", 3, 3, new DateTime(2026, 3, 31, 23, 59, 0));
            History("Bank/Cash/Journal", 4, 4, new DateTime(2026, 5, 1));
            using (HistoryScreen screen = new HistoryScreen())
            {
                screen.Get<MaskedTextBox>("txtTDate").Text = "30/04/2026";
                Assert.Equal(new object[] { 1L, 2L }, Column(screen.Show("Bank/Cash/Journal"), "BankId"));

                screen.Get<MaskedTextBox>("txtFDate").Text = "";
                Assert.Equal(new object[] { 1L, 2L, 3L, 4L }, Column(screen.Show("Bank/Cash/Journal"), "BankId"));
            }
        }

        [Fact]
        public void Sales_DAccNameNamesTheRowsDAccId()
        {
            // Only these columns are set; AccId 10 and DAccId 11 are each turned into their own
            // account name.
            Db.Insert("HistCur.dbo.SaleMst_History", "SaleId, InvNo, InvDt, AccId, DAccId", 1, 1, new DateTime(2026, 4, 2), 10, 11);
            using (HistoryScreen screen = new HistoryScreen())
            {
                DataRowView row = screen.Show("Sales")[0];
                Assert.Equal("Om Fabrics", row["AccName"]);
                Assert.Equal("Krishna Silk", row["DAccName"]);
            }
        }

        [Fact]
        public void ChargeAmountColumn_IsHeadedWithItsCaption()
        {
            // One caption is empty and one is "Freight"; the amount column takes "Freight" as its
            // caption, and AdLsFld1Amt, with no caption given, keeps its own name.
            Db.Insert("HistCur.dbo.SaleMst_History", "SaleId, InvNo, InvDt, AdLsFld2Caption, AdLsFld2Amt", 1, 1, new DateTime(2026, 4, 2), "", 0);
            Db.Insert("HistCur.dbo.SaleMst_History", "SaleId, InvNo, InvDt, AdLsFld2Caption, AdLsFld2Amt", 2, 2, new DateTime(2026, 4, 2), "Freight", 250);
            using (HistoryScreen screen = new HistoryScreen())
            {
                DataTable result = screen.Show("Sales").Table;
                Assert.Equal("Freight", result.Columns["AdLsFld2Amt"].Caption);
                Assert.Equal("AdLsFld1Amt", result.Columns["AdLsFld1Amt"].Caption);
            }
        }

        [Fact]
        public void TitleRows_ShowCompanyAddressAndPeriod_OnceForEachShow()
        {
            History("Purchase", 1, 1, new DateTime(2026, 4, 2));
            History("Sales", 2, 1, new DateTime(2026, 5, 2));
            using (HistoryScreen screen = new HistoryScreen())
            {
                // Show runs twice, and exactly three titles remain, so the second Show replaces
                // the first Show's title rows rather than adding more. The new start date limits
                // Sales to the 02/05/2026 row and appears in the period line.
                screen.Show("Purchase");
                screen.Get<MaskedTextBox>("txtFDate").Text = "01/05/2026";
                DataView rows = screen.Show("Sales");

                Assert.Equal(new object[] { 2L }, Column(rows, "SaleId"));
                Label[] titles = screen.Titles;
                Assert.Equal(new[] { "SHREE GANESH TEXTILES", "12, Ring Road, Surat", "Delivery Load Detail For the Period 01/05/2026 To 31/03/2027" },
                    titles.Select(t => t.Text));
                // The title rows use 20, 15 and 10 points; the first two are bold and black, and
                // the period line is dark green.
                Assert.Equal(new[] { 20F, 15F, 10F }, titles.Select(t => t.Font.SizeInPoints));
                Assert.Equal(new[] { true, true, false }, titles.Select(t => t.Font.Bold));
                Assert.Equal(new[] { Color.Black, Color.Black, Color.DarkGreen }, titles.Select(t => t.ForeColor));
            }
        }

        [Fact]
        public void SavedLayout_TitlesTheHeadingAndSetsTheColumns()
        {
            History("Purchase", 1, 1, new DateTime(2026, 4, 2));
            // The layout file is written before the screen opens, and the next test's Reset
            // removes it. Its Title replaces the default heading before the period text, and each
            // Column sets visibility or width by column name.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts"));
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts", "RepHistoryData.xml"),
                "<Layout Title=\"Voucher Changes\"><Column Name=\"IsDeleted\" Visible=\"false\" /><Column Name=\"AccName\" Width=\"222\" /></Layout>");
            using (HistoryScreen screen = new HistoryScreen())
            {
                screen.Show("Purchase");
                Assert.Equal("Voucher Changes For the Period 01/04/2026 To 31/03/2027", screen.Titles[2].Text);
                DataGridView grid = screen.Get<DataGridView>("gridControl1");
                Assert.False(grid.Columns["IsDeleted"].Visible);
                Assert.Equal(222, grid.Columns["AccName"].Width);
            }
        }

        [Fact]
        public void GrandTotalRow_SkipsTheListedColumnThatTheResultLacks()
        {
            History("Purchase", 1, 1, new DateTime(2026, 4, 2));
            using (HistoryScreen screen = new HistoryScreen())
            {
                screen.Show("Purchase");
                Label total = screen.Get<Label>("lblGrandTotal");
                // The label keeps "Grand Total" and its four spaces with nothing after them, on a
                // light blue back colour.
                Assert.Equal("Grand Total    ", total.Text);
                Assert.Equal(Color.LightBlue, total.BackColor);
            }
        }

        /// <summary>
        /// The subclass reaches SumRowFieldNames, gridControl1 and SetGrandTotalRow, which it
        /// cannot reach from outside RepOptions. Each entry names a column, an aggregate and a
        /// format, and "Amt" is not in the table.
        /// </summary>
        private sealed class TotalsReport : RepOptions
        {
            public string Total(DataTable dt)
            {
                SumRowFieldNames.Add(new[] { "TAmt", "Sum", "0.00" });
                SumRowFieldNames.Add(new[] { "Amt", "Sum", "0.00" });
                SumRowFieldNames.Add(new[] { "PurcId", "Count", "0" });
                gridControl1.SetDataBinding(dt.DefaultView, string.Empty);
                SetGrandTotalRow();
                return Controls.Find("lblGrandTotal", true)[0].Text;
            }
        }

        [Fact]
        public void GrandTotalRow_AggregatesEachListedColumnInItsFormat()
        {
            // TAmt values of NULL, 12.5 and 1000 become 0, 12.5 and 1000 through isnull. Their
            // sum, 1012.5, formats as "1012.50", and the count of three PurcId values gives "3".
            Db.Insert("HistCur.dbo.PurcMst_History", "PurcId, SerialNo, TAmt", 1, 1, null);
            Db.Insert("HistCur.dbo.PurcMst_History", "PurcId, SerialNo, TAmt", 2, 2, 12.5);
            Db.Insert("HistCur.dbo.PurcMst_History", "PurcId, SerialNo, TAmt", 3, 3, 1000);
            // The session is started here because this test opens no HistoryScreen, the helper
            // that otherwise starts it.
            Program.StartSession();
            DataTable dt = new DataTable();
            BaseClass.FillTable(dt, "select isnull(TAmt,0) TAmt, PurcId from HistCur.dbo.PurcMst_History order by SerialNo");
            using (TotalsReport report = new TotalsReport())
            {
                // The "Amt" entry adds nothing, since the table has no such column; the other two
                // follow in their listed order, four spaces apart.
                Assert.Equal("Grand Total    TAmt: 1012.50    PurcId: 3", report.Total(dt));
            }
        }
    }
}

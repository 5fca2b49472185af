/*
 * Gives each test a fresh database state and a live History Data screen to drive. Db.Reset deletes
 * the TestData and Layouts folders under the run directory. Db.Masters then writes the shared
 * master rows through Db.Insert, which runs one parameterized insert on the "ConStr" connection.
 * HistoryScreen starts a program session and shows the form, and tests then tick combo rows, press
 * Show and read the grid's DataView. Test parallelization is switched off for the assembly because
 * every test shares these folders and databases.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Reports;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HistoryData.Tests
{
    /// <summary>The test databases: made anew from the program's DDL for each test, filled by the test.</summary>
    internal static class Db
    {
        /// <summary>
        /// Deletes both folders recursively so that no data or saved layout from an earlier test
        /// survives. A folder that does not exist is skipped, so the first run does not fail.
        /// </summary>
        public static void Reset()
        {
            foreach (string folder in new[] { "TestData", "Layouts" })
            {
                // The folders sit under the test run's base directory, the same place
                // SavedLayout_TitlesTheHeadingAndSetsTheColumns writes its layout file.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
        }

        /// <summary>Books, parties, an agent, the cash account, an area and two users.</summary>
        public static void Masters()
        {
            // AccType decides which list shows a row: OpenScreenTests expects the CASH and AGENT
            // rows in the account list but not in the book list.
            const string acc = "HistCur.dbo.AccMst", cols = "AccId, AccName, AccType, BlockNo, LandMark, Street, AreaId";
            Insert(acc, cols, 12, "Laxmi Yarn", "CREDITOR", null, null, null, null);
            // Account 10 is the only one with a full address and an area, which OpenScreenTests
            // expects joined into one Address value.
            Insert(acc, cols, 10, "Om Fabrics", "DEBTOR", "14", "Near Station", "Station Road", 1);
            Insert(acc, cols, 1, "Sales Book", "BOOK", null, null, null, null);
            Insert(acc, cols, 2, "Cash", "CASH", null, null, null, null);
            Insert(acc, cols, 3, "Retail Book", "BOOK", null, null, null, null);
            Insert(acc, cols, 11, "Krishna Silk", "DEBTOR", "B-7", null, null, null);
            Insert(acc, cols, 20, "Mahesh Agent", "AGENT", null, null, null, null);
            Insert("HistCur.dbo.AreaMst", "AreaId, AreaName", 1, "Udhna");
            // Users go into the HistCom database; ShowTests writes user 1 as CrtBy on every
            // history row and user 2 as MdfBy when it asks for one.
            Insert("HistCom.dbo.UserMst", "UserId, UserName", 1, "Admin");
            Insert("HistCom.dbo.UserMst", "UserId, UserName", 2, "Ravi");
        }

        /// <summary>Inserts one row; the table is named with its database, as HistCur.dbo.AccMst.</summary>
        public static void Insert(string table, string columns, params object[] values)
        {
            // Both the provider name and the connection string come from the "ConStr" entry of the
            // config file, so the tests use whatever provider the program is configured for.
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ConStr"];
            using (DbConnection con = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                con.ConnectionString = setting.ConnectionString;
                con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    // Table and column names are joined in as text, and only the values become
                    // parameters named by position; for example, three values give "values (@p0,
                    // @p1, @p2)".
                    cmd.CommandText = "insert into " + table + " (" + columns + ") values ("
                        + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")";
                    for (int i = 0; i < values.Length; i++)
                    {
                        DbParameter parameter = cmd.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        // A C# null is sent as DBNull.Value so that the column gets SQL NULL.
                        parameter.Value = values[i] ?? DBNull.Value;
                        cmd.Parameters.Add(parameter);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>The History Data screen, opened as the program opens it.</summary>
    internal sealed class HistoryScreen : IDisposable
    {
        /// <summary>
        /// Public so tests can reach the form; Dispose releases it.
        /// </summary>
        public readonly RepHistoryData Form;

        /// <summary>
        /// Starts the session before building the form, as the program does. Show raises the form's
        /// Load, and DoEvents handles pending messages before a test reads the lists.
        /// </summary>
        public HistoryScreen()
        {
            Program.StartSession();
            Form = new RepHistoryData();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Controls.Find searches child controls at every depth and the first match is taken; a
            // missing name throws IndexOutOfRangeException, and a wrong control type throws
            // InvalidCastException.
            return (T)Form.Controls.Find(name, true)[0];
        }

        /// <summary>Picks the row from the combo's list, as a click on it does.</summary>
        public void Tick(string combo, string text)
        {
            ComboBox box = Get<ComboBox>(combo);
            // Finds the item by its display text. A text not in the list gives -1, which clears
            // the selection.
            box.SelectedIndex = box.Items.Cast<object>().Select(box.GetItemText).ToList().IndexOf(text);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which only
            // user actions raise. The protected OnSelectionChangeCommitted is therefore invoked
            // through reflection so that the form's handler runs as it would on a click.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Sets the module by its text, clicks Show and returns the grid's source; the cast throws
        /// if the grid is bound to anything other than a DataView.
        /// </summary>
        public DataView Show(string module)
        {
            Get<ComboBox>("cboModule").Text = module;
            Get<Button>("btnShow").PerformClick();
            return (DataView)Get<DataGridView>("gridControl1").DataSource;
        }

        /// <summary>The title rows above the grid, top to bottom.</summary>
        public Label[] Titles
        {
            // The panel's control order is reversed to read top to bottom, so index 0 is the
            // company line and index 2 the period line; the cast throws if the panel holds a
            // control that is not a Label.
            get { return Get<Panel>("pnlTitle").Controls.Cast<Label>().Reverse().ToArray(); }
        }

        public void Dispose()
        {
            // Only the form is disposed; the session started in the constructor is left as it is.
            Form.Dispose();
        }
    }
}

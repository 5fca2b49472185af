using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Liabrary;
using Xceed.Grid;

namespace Reports
{
    /// <summary>
    /// The report base form: the filter area (splitContainer1.Panel1) with the report buttons, and
    /// the grid (gridControl1) in Panel2 between the report's title rows and its grand total row. A
    /// report's Show fills a table and hands it on through the members below.
    /// </summary>
    public class RepOptions : Form
    {
        protected Button btnShow;
        protected Button btnPreview;
        protected Button btnSettings;
        protected Button btnSaveSettings;
        protected Button btnExcel;
        protected Button btnHelp;
        protected ZalverioLabel zalverioLabel5;
        protected ZalverioCombo cboStyle;
        protected CheckBox chkPrintAddress;
        protected SplitContainer splitContainer1;
        protected GridControl gridControl1;

        /// <summary>Title rows: text, font family, size, colour, (unused), weight.</summary>
        protected List<string[]> TitleRows = new List<string[]>();
        /// <summary>Total row columns: column name, aggregate (Sum, Avg, Min, Max, Count), format.</summary>
        protected List<string[]> SumRowFieldNames = new List<string[]>();
        protected string SumRowGroupColorName = "";
        /// <summary>The saved layout's title; "" when there is none.</summary>
        protected string RepTitleXML = "";

        private readonly IContainer baseComponents = new Container();
        private readonly Panel pnlTitle = new Panel();
        private readonly Label lblGrandTotal = new Label();
        private XElement layout;

        public RepOptions()
        {
            // The split container takes the form's size first, so that the controls anchored to its
            // right edge keep the places given to them.
            splitContainer1 = new SplitContainer();
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            Font = new Font("Verdana", 9.75F);
            ClientSize = new Size(1376, 650);
            Controls.Add(splitContainer1);

            btnShow = NewButton("btnShow", "Show", 870, 70);
            btnPreview = NewButton("btnPreview", "Preview", 945, 75);
            btnSettings = NewButton("btnSettings", "Settings", 1025, 75);
            btnSaveSettings = NewButton("btnSaveSettings", "Save Settings", 1105, 115);
            btnExcel = NewButton("btnExcel", "Excel", 1225, 70);
            btnHelp = NewButton("btnHelp", "Help", 1300, 70);
            zalverioLabel5 = new ZalverioLabel(baseComponents) { Name = "zalverioLabel5", Text = "Style :", AutoSize = true };
            cboStyle = new ZalverioCombo(baseComponents) { Name = "cboStyle" };
            chkPrintAddress = new CheckBox { Name = "chkPrintAddress", Text = "Print Address", AutoSize = true, Location = new Point(950, 55) };
            foreach (Control control in new Control[] { zalverioLabel5, cboStyle, chkPrintAddress })
            {
                control.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                splitContainer1.Panel1.Controls.Add(control);
            }

            gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Dock = DockStyle.Top;
            pnlTitle.AutoSize = true;
            lblGrandTotal.Name = "lblGrandTotal";
            lblGrandTotal.Dock = DockStyle.Bottom;
            lblGrandTotal.Visible = false;
            splitContainer1.Panel2.Controls.Add(gridControl1);
            splitContainer1.Panel2.Controls.Add(pnlTitle);
            splitContainer1.Panel2.Controls.Add(lblGrandTotal);
            gridControl1.BringToFront();
        }

        private Button NewButton(string name, string text, int x, int width)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(x, 8), Size = new Size(width, 30) };
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            splitContainer1.Panel1.Controls.Add(button);
            return button;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                baseComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills each multi combo of the form that carries its own query (SQLQuery), run in the
        /// current database (CurrDb. in the query), with nothing ticked.
        /// </summary>
        protected void FillComboFromXml()
        {
            foreach (ZalverioMultiCombo combo in MultiCombos(this))
            {
                if (combo.SQLQuery.Count == 0)
                {
                    continue;
                }
                DataTable dt = new DataTable();
                BaseClass.FillTable(dt, string.Join(" ", combo.SQLQuery).Replace("CurrDb.", GlobalVars.gCurDatabase + ".dbo."));
                combo.DisplayMember = dt.Columns[1].ColumnName;
                combo.ValueMember = dt.Columns[dt.Columns.Count - 1].ColumnName;
                combo.DataSource = dt;
                combo.SelectedIndex = -1;
            }
        }

        private static IEnumerable<ZalverioMultiCombo> MultiCombos(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ZalverioMultiCombo)
                {
                    yield return (ZalverioMultiCombo)control;
                }
                foreach (ZalverioMultiCombo inner in MultiCombos(control))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>The ids (ValueMember) of the combo's ticked rows, comma-joined; "" when none is ticked.</summary>
        protected string GetIds(ZalverioMultiCombo combo)
        {
            List<string> ids = new List<string>();
            DataTable dt = combo.DataSource as DataTable;
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (Convert.ToInt32(row["ColChk"]) == 1)
                    {
                        ids.Add(row[combo.ValueMember].Tostring());
                    }
                }
            }
            return string.Join(",", ids);
        }

        /// <summary>Heads each extra charge's amount column (AdLsFldNAmt) with the charge's caption (AdLsFldNCaption).</summary>
        protected void GetCustomFields(DataTable dt)
        {
            foreach (DataColumn column in dt.Columns)
            {
                Match match = Regex.Match(column.ColumnName, @"^AdLsFld(\d+)Amt$");
                string captionColumn = "AdLsFld" + match.Groups[1].Value + "Caption";
                if (!match.Success || !dt.Columns.Contains(captionColumn))
                {
                    continue;
                }
                foreach (DataRow row in dt.Rows)
                {
                    if (row[captionColumn].Tostring().Trim() != "")
                    {
                        column.Caption = row[captionColumn].Tostring().Trim();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the grid afresh for a new result: the previous result and any sort go, so the rows
        /// show in the order that the query gave them.
        /// </summary>
        protected void ResetGroupBy(ref DataTable dt)
        {
            gridControl1.SetDataBinding(null, string.Empty);
            dt.DefaultView.Sort = string.Empty;
        }

        /// <summary>
        /// The report's saved layout, Layouts\&lt;form name&gt;.xml beside the program, for example
        /// &lt;Layout Title="Voucher Changes"&gt;&lt;Column Name="IsDeleted" Visible="false" Width="60" /&gt;&lt;/Layout&gt;.
        /// With read set (before binding) it is read and its title goes to RepTitleXML; without (after
        /// binding) its columns are applied to the grid and the title rows are shown above it.
        /// </summary>
        protected void SetGridLayoutFromXMLString(bool read)
        {
            if (read)
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts", Name + ".xml");
                layout = File.Exists(file) ? XElement.Load(file) : null;
                RepTitleXML = layout == null ? "" : ((string)layout.Attribute("Title")).Tostring();
                return;
            }
            if (layout != null)
            {
                foreach (XElement setting in layout.Elements("Column"))
                {
                    DataGridViewColumn column = gridControl1.Columns[(string)setting.Attribute("Name")];
                    if (column == null)
                    {
                        continue;
                    }
                    column.Visible = (bool?)setting.Attribute("Visible") ?? column.Visible;
                    column.Width = (int?)setting.Attribute("Width") ?? column.Width;
                }
            }
            ShowTitleRows();
        }

        private void ShowTitleRows()
        {
            pnlTitle.Controls.Clear();
            foreach (string[] title in TitleRows)
            {
                Label label = new Label { Text = title[0], AutoSize = false, Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter };
                label.Font = new Font(title[1], float.Parse(title[2]), title[5] == "Bold" ? FontStyle.Bold : FontStyle.Regular);
                label.ForeColor = Color.FromName(title[3]);
                label.Height = label.Font.Height + 6;
                pnlTitle.Controls.Add(label);
                label.BringToFront();
            }
        }

        /// <summary>
        /// Shows the grand total row under the grid: each SumRowFieldNames column that the bound rows
        /// have, with its aggregate in its format. A listed column that the rows lack is skipped.
        /// </summary>
        protected void SetGrandTotalRow()
        {
            DataView view = (DataView)gridControl1.DataSource;
            List<string> totals = new List<string>();
            foreach (string[] field in SumRowFieldNames)
            {
                if (!view.Table.Columns.Contains(field[0]))
                {
                    continue;
                }
                object total = view.Table.Compute(field[1] + "([" + field[0] + "])", view.RowFilter);
                totals.Add(view.Table.Columns[field[0]].Caption + ": " + string.Format("{0:" + field[2] + "}", total));
            }
            lblGrandTotal.Text = "Grand Total    " + string.Join("    ", totals);
            lblGrandTotal.BackColor = Color.FromName(SumRowGroupColorName);
            lblGrandTotal.Visible = true;
        }
    }
}

/*
 * Builds an audit report over one of five _History tables, chosen by the module picker, and shows
 * the rows in the grid inherited from RepOptions. On load it fills the book and account pickers,
 * sets the date boxes to the financial year and selects the first module. On Show it re-reads the
 * dates, turns the chosen accounts, books and period into a WHERE text whose column names depend
 * on the module, and picks one of five SELECT texts. It then hands the filled table to the
 * base-class steps for custom fields, titles, totals, grouping and layout, in a fixed order. FDate
 * and TDate are shared by the filter and the title text, so both always describe the same period.
 */
using System;
using System.Data;
using System.Text;
using Xceed.Grid;
using Xceed.Grid.Printing;
using Liabrary;

namespace Reports
{
    public partial class RepHistoryData : RepOptions
	{
        /// <summary>
        /// Start of the report period. It is set from the From box when the form loads and again at
        /// the start of every Show, and it is used both in the SQL date filter and in the heading
        /// text, so the filter and the printed period cannot drift apart within one run.
        /// </summary>
        private DateTime FDate;
        /// <summary>
        /// End of the report period, read from the To box at the same two points as FDate. It is
        /// the upper bound of an inclusive BETWEEN, so entries dated on TDate itself are part of
        /// the report.
        /// </summary>
        private DateTime TDate;
        /// <summary>
        /// Book ids from the last Show after CleanIds; an empty string means no book condition was
        /// added. It is rewritten on every Show, so a selection from an earlier run never leaks
        /// into the next query.
        /// </summary>
        private string BookIds="";
        /// <summary>
        /// Account ids from the last Show after CleanIds, rewritten on each run like BookIds; an
        /// empty string means no account condition was added to the WHERE text.
        /// </summary>
        private string AccIds="";

        /// <summary>
        /// InitializeComponent creates the filter controls, adds the five module names to cboModule
        /// and attaches the Load and Show handlers. No query runs here; the pickers are only filled
        /// once the form loads.
        /// </summary>
        public RepHistoryData()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Runs once when the form loads. The order is the base XML combo step, then this form's
        /// own pickers and dates, then the module choice, so every default is in place before the
        /// user can press Show.
        /// </summary>
        private void RepHistoryData_Load(object sender, EventArgs e)
        {
            // Called ahead of this form's own setup, so any value RepOptionsLoad assigns
            // afterwards to the same control property is the one that stays.
            base.FillComboFromXml();
			// Fills the book and account pickers and writes the financial-year dates into the date
			// boxes; see RepOptionsLoad below.
			RepOptionsLoad();
            // Index 0 is "Purchase", the first of the five items added in InitializeComponent, so
            // a Show pressed without touching the module box runs the purchase query. It is set
            // last, after the pickers and dates are filled.
            cboModule.SelectedIndex = 0;
        }

        /// <summary>
        /// Prepares everything Show reads. Each picker gets its own fresh DataTable from its own
        /// query, and both dates are written into the masked boxes as text and then parsed back
        /// from that text, so FDate and TDate start out equal to what the boxes display.
        /// </summary>
        private void RepOptionsLoad()
        {
            rboAll.Checked = true;
            DataTable dt = new DataTable();
            // Book list: every AccMst row whose AccType is outside the eight listed types, sorted
            // by name. ColChk is a constant 0 column; BookName is displayed and BookId is the
            // value. isnull turns a null name into '' and a null id into 0, so neither column
            // carries nulls into the picker.
            string qry = "select 0 as ColChk,isnull(AccMst.AccName,'') BookName,isnull(AccMst.AccId,0) BookId from " + GlobalVars.gCurDatabase + ".dbo.AccMst " +
                        " where AccMst.AccType Not In ('SALES','PURCHASE','AGENT','TRANSPORT','WEAVER','MILL','JOBBER','CASH') order by isnull(AccMst.AccName,'')";
            // BaseClass.FillTable is handed the empty table and the query text; the table it
            // leaves is what the picker is bound to just below.
            BaseClass.FillTable(dt, qry);
            // DisplayMember and ValueMember are set before DataSource so the binding uses them as
            // soon as the rows arrive. They must match the aliases BookName and BookId in the
            // query text; renaming an alias there needs the same change here.
            cboBookId.DisplayMember = "BookName";
            cboBookId.ValueMember = "BookId";
            cboBookId.DataSource = dt;
            // Set after the binding, which would otherwise leave a row chosen, so the book picker
            // starts with nothing selected.
            cboBookId.SelectedIndex = -1;

            DataTable dt1 = new DataTable();
            // Account list over every AccMst row, with no AccType filter, unlike the book list.
            // Address joins BlockNo, LandMark, Street and AreaName with single spaces after
            // isnull, so a missing part leaves an empty slot: 'B-4', null, 'Main Rd', 'East' gives
            // 'B-4  Main Rd East'. The left join keeps accounts whose AreaId has no AreaMst row;
            // their area part is ''.
            qry = "select 0 as ColChk,isnull(AccMst.AccName,'') AccName,isnull(AccMst.BlockNo,'') + ' ' + isnull(AccMst.LandMark,'') + ' ' + isnull(AccMst.Street,'')  + ' ' + isnull( AreaMst.AreaName,'') as Address,isnull(AccMst.AccId,0) AccId from " + GlobalVars.gCurDatabase + ".dbo.AccMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId order by isnull(AccMst.AccName,'')";
            // Same steps as for the book picker: a fresh table is filled, then bound with AccName
            // shown and AccId as the value, names that must match the aliases in the query text.
            BaseClass.FillTable(dt1, qry);
            cboAccId.DisplayMember = "AccName";
            cboAccId.ValueMember = "AccId";
            cboAccId.DataSource = dt1;
            // Cleared after binding, like the book picker, so no account starts out selected.
            cboAccId.SelectedIndex = -1;

            // The From box gets the financial-year start as a short date string in the current
            // culture; the box's mask is 00/00/0000.
            txtFDate.Text = GlobalVars.FyStartDate.ToShortDateString();
            // FDate is taken from the box text through ToDateTime rather than copied from
            // FyStartDate, the same path Show uses later, so load and Show read the date the same
            // way.
            FDate = txtFDate.Text.ToDateTime();

            // The To box gets the financial-year end in the same short date form as the From box.
            txtTDate.Text = GlobalVars.FyEndDate.ToShortDateString();
            // TDate is parsed back from the To box text, the same way FDate is.
            TDate = txtTDate.Text.ToDateTime();
        }

        /// <summary>
        /// Keeps only digits, commas, hyphens and spaces from an id list, in their original order,
        /// and drops every other character. Null or empty input comes back unchanged. Example: "12,
        /// 15;7" loses only the semicolon and becomes "12, 157", so a removed character can join
        /// the digits on either side of it; "4,9" passes through as it is. btnShow_Click places the
        /// result inside an In (...) list.
        /// </summary>
        private static string CleanIds(string ids)
        {
            // Null and empty both return the input itself, so null stays null and "" stays "", and
            // no builder is created.
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            // Filled one character at a time, so the kept characters keep their original order.
            StringBuilder sb = new StringBuilder();
            foreach (char ch in ids)
            {
                // The kept set is exactly these four kinds. char.IsDigit also accepts Unicode
                // decimal digits other than 0 to 9. Letters, quotes, brackets, semicolons and dots
                // all fail the test and are dropped.
                if (char.IsDigit(ch) || ch == ',' || ch == '-' || ch == ' ')
                {
                    sb.Append(ch);
                }
            }
            // An input made only of dropped characters, such as "abc", yields "", which
            // btnShow_Click treats the same as no selection.
            return sb.ToString();
        }

        /// <summary>
        /// Runs the report. It refreshes FDate and TDate, builds the WHERE text from accounts,
        /// books and dates, chooses the SELECT for the current module, fills a new table, then
        /// registers totals and titles and applies grouping and layout around the grid binding.
        /// Every module test compares cboModule.Text with one of the five exact item strings, so
        /// renaming an item needs the same change in every comparison in this method.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Read again here so edits made to the date boxes since load take effect; the fields
            // keep these values until the next Show.
            FDate = txtFDate.Text.ToDateTime();
            // TDate is refreshed the same way; the year checks below need both dates.
            TDate = txtTDate.Text.ToDateTime();

            // Starting with 1 = 1 lets each condition be added as " And ..." without checking
            // whether it is the first. With accounts 12,15, book 4, module Purchase and dates in
            // 2023 and 2024, the text becomes " where 1 = 1 And AccMst.AccId In (12,15) And
            // PurcMst_History.BookId In (4) And convert(date,PurcMst_History.SerialDt,106) between
            // ... And ...". It must start with a space, since it is pasted straight after the last
            // join.
            string whe = " where 1 = 1";
            // The account picker's selection goes through GetIds and then CleanIds; an empty
            // result adds no account condition.
            AccIds = CleanIds(GetIds(cboAccId));
            if (AccIds != "")
            {
                // Tests AccMst.AccId, the account row left-joined on the history row's AccId in
                // all five queries, so this text fits whichever module is chosen. While this
                // condition is present, history rows with no matching AccMst row are dropped,
                // because their AccMst.AccId is null and null is never In a list.
                whe = whe + " And AccMst.AccId In (" + AccIds + ")";
            }
            
            // Books are cleaned the same way as accounts, but the column to test depends on the
            // module, so it is chosen in the tests below.
            BookIds = CleanIds(GetIds(cboBookId));
            // An empty book list adds no book condition for any module.
            if (BookIds != "")
            {
                // These five tests are separate ifs, but the module names all differ, so at most
                // one of them appends. Example: BookIds "4,9" with Sales gives " And
                // SaleMst_History.BookId In (4,9)". The table named in each condition must be the
                // FROM table of the query chosen later for the same module.
                if (cboModule.Text == "Sales")
                {
                    whe = whe + " And SaleMst_History.BookId In (" + BookIds + ")";
                }
                if (cboModule.Text == "Sale Return")
                {
                    whe = whe + " And SaleRtnMst_History.BookId In (" + BookIds + ")";
                }
                if (cboModule.Text == "Purchase")
                {
                    whe = whe + " And PurcMst_History.BookId In (" + BookIds + ")";
                }
                if (cboModule.Text == "Purchase Return")
                {
                    whe = whe + " And PurcRtnMst_History.BookId In (" + BookIds + ")";
                }
                // For Bank/Cash/Journal the book is BankMst_History.BookId, the same column
                // BookMst is joined on there, so the filter and the BankName column refer to the
                // same account.
                if (cboModule.Text == "Bank/Cash/Journal")
                {
                    whe = whe + " And BankMst_History.BookId In (" + BookIds + ")";
                }
            }
            
            
            // The date range is added once per Show, on a different column per module:
            // BankMst_History.Date here, InvDt for Sales, and SerialDt for Purchase, Sale Return
            // and Purchase Return. A module text outside the five adds no date condition.
            if (cboModule.Text == "Bank/Cash/Journal")
            {
                // Both years must be after 1911; if either date has year 1911 or earlier, the
                // whole range test is left out and every date in the table qualifies. Example:
                // 01/04/2023 to 31/03/2024 passes, since 2023 and 2024 both exceed 1911.
                if (FDate.Year > 1911 && TDate.Year > 1911)
                {
                    // Converting the column to date drops any time of day, so an entry at 15:30 on
                    // TDate still falls inside the BETWEEN, whose bounds are inclusive. Each bound
                    // is FDate or TDate passed through Tostring and then BaseClass.v2c with "D"
                    // before it is spliced into the text.
                    whe = whe + " And convert(date,BankMst_History.Date,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D");
                }
            }
            else if (cboModule.Text == "Sales" || cboModule.Text == "Purchase")
            {
                // Sales and Purchase share one year check; the inner test then picks the date
                // column for each.
                if (FDate.Year > 1911 && TDate.Year > 1911)
                {
                    if (cboModule.Text == "Sales")
                    {
                        // Sales filters on InvDt rather than SerialDt, so for this module the
                        // period selects rows by that column.
                        whe = whe + " And convert(date,SaleMst_History.InvDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D");
                    }
                    else
                    {
                        // Purchase filters on PurcMst_History.SerialDt.
                        whe = whe + " And convert(date,PurcMst_History.SerialDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D");
                    }
                }
            }
            else if (cboModule.Text == "Sale Return" || cboModule.Text == "Purchase Return")
            {
                // Both return modules share the year check and filter on the SerialDt column of
                // their own history table.
                if (FDate.Year > 1911 && TDate.Year > 1911)
                {
                    if (cboModule.Text == "Sale Return")
                    {
                        whe = whe + " And convert(date,SaleRtnMst_History.SerialDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D");
                    }
                    else
                    {
                        whe = whe + " And convert(date,PurcRtnMst_History.SerialDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D");
                    }
                }
            }



            // qry stays empty when cboModule.Text matches none of the five names; the empty text
            // is still handed to FillTable below.
            string qry = "";
            // Exactly one of the branches below builds qry. Each has the same shape: a select list
            // with isnull defaults, the AuditStatus case, left joins that add names, the whe text,
            // a group by repeating every selected expression, and an order by. When a column is
            // added to a select list, the same expression must be added to that group by, or SQL
            // Server rejects the query.
            if (cboModule.Text == "Sales")
            {
                // Sales history, one row per distinct combination of the selected values.
                // AuditStatus: MdfBy 0 or null gives 'Original'; otherwise IsDeleted 2 gives
                // 'Deleted' and any other value 'Modified'. Example: MdfBy 5 with IsDeleted 2 is
                // 'Deleted', MdfBy 5 with IsDeleted 0 is 'Modified', and MdfBy 0 with IsDeleted 2
                // is still 'Original', since the MdfBy test runs first. AccMst is joined four
                // times under aliases for book, account, agent and DAccId names; UserMst comes
                // from gComDatabase. Ordered by InvNo.
                qry = " Select isnull(SaleMst_History.SaleId,0) SaleId" +
                        ", case when (isnull(SaleMst_History.MdfBy,0) = 0 OR isnull(SaleMst_History.MdfBy,0) = '') then 'Original' " +
                        " else case when (isnull(SaleMst_History.IsDeleted,0) = 2) then 'Deleted' else 'Modified' end end AuditStatus, " +
                        "  isnull(SaleMst_History.SerialNo,0) SerialNo" +
                        ",SaleMst_History.SerialDt" +
                        ", isnull(SaleMst_History.InvNo,0) InvNo" +
                        ",isnull(SaleMst_History.InvChr,'') InvChr" +
                        ", isnull(SaleMst_History.Entry,'') Entry" +
                        ",isnull(SaleMst_History.Code,'') Code" +
                        ", isnull(SaleMst_History.TaxType,'') TaxType" +
                        ",isnull(SaleMst_History.Mode,'') Mode" +
                        ", isnull(BookMst.AccName,'') BookName" +
                        ",isnull(AccMst.AccName,'') AccName" +
                        ",isnull(AgentMst.AccName,'') AgentName" +
                        ", isnull(DAccMst.AccName,'') DAccName" +
                        ",isnull(HasteMst.HasteName,'') HasteName" +
                        ", isnull(AreaMst.AreaName,'') AreaName" +
                        ",isnull(DeptMst.DeptName,'') DeptName" +
                        ", isnull(CategoryMst.CategoryName,'') CategoryName" +
                        ",isnull(TransportMst.TransportName,'') TransportName" +
                        ", isnull(VehicleMst.VehicleName,'') VehicleName" +
                        ",isnull(DriverMst.DriverName,'') DriverName" +
                        ", isnull(SaleMst_History.CashCredit,'') CashCredit" +
                        ", isnull(SaleMst_History.SerialChr,'') SerialChr" +
                        ", isnull(SaleMst_History.OrdChlStr,'') OrdChlStr" +
                        ",isnull(SaleMst_History.GrSrNo,'') GrSrNo" +
                        ", InvDt,RcvdDt" +
                        ", isnull(SaleMst_History.OrdNo,'') OrdNo,OrdDt" +
                        ", isnull(SaleMst_History.DueDays,0) DueDays,DueDate" +
                        ",isnull(SaleMst_History.FromOrdChl,'') FromOrdChl" +
                        ", isnull(SaleMst_History.SaleOrdId,0) SaleOrdId" +
                        ", isnull(SaleMst_History.SaleChlnId,0) SaleChlnId" +
                        ", isnull(SaleMst_History.MillRcvdId,0) MillRcvdId" +
                        ", isnull(SaleMst_History.BookId,0) BookId" +
                        ",isnull(SaleMst_History.AccId,0) AccId" +
                        ", isnull(SaleMst_History.DAccId,0) DAccId" +
                        ", isnull(SaleMst_History.HasteId,0) HasteId" +
                        ", isnull(SaleMst_History.CreditAccId,0) CreditAccId" +
                        ",isnull(SaleMst_History.AreaId,0) AreaId" +
                        ",isnull(SaleMst_History.AgentId,0) AgentId" +
                        ", isnull(SaleMst_History.DeptId,0) DeptId" +
                        ",isnull(SaleMst_History.CategoryId,0) CategoryId" +
                        ",isnull(SaleMst_History.BankId,0) BankId" +
                        ", isnull(SaleMst_History.Remarks,'') Remarks" +
                        ",isnull(SaleMst_History.FormNo,'') FormNo" +
                        ",isnull(SaleMst_History.TransportId,0) TransportId" +
                        ", isnull(SaleMst_History.VehicleId,0) VehicleId" +
                        ",isnull(SaleMst_History.DriverId,0) DriverId" +
                        ", isnull(SaleMst_History.LocalOgs,'') LocalOgs" +
                        ",isnull(SaleMst_History.RdUrd,'') RdUrd" +
                        ", isnull(SaleMst_History.LrNo,'') LrNo" +
                        ",isnull(SaleMst_History.CasesNo,'') CasesNo" +
                        ",isnull(SaleMst_History.Courier,'') Courier" +
                        ", LrDt,isnull(SaleMst_History.eBillNo,0) eBillNo" +
                        ",eBillDt" +
                        ", isnull(SaleMst_History.TAmt,0) TAmt" +
                        ",isnull(SaleMst_History.USDComm,0) USDComm" +
                        ", isnull(SaleMst_History.TUSDAmt,0) TUSDAmt" +
                        ",isnull(SaleMst_History.TAddAmt,0) TAddAmt" +
                        ", isnull(SaleMst_History.TDiscAmt,0) TDiscAmt" +
                        ",isnull(SaleMst_History.TDisc1Amt,0) TDisc1Amt" +
                        ", isnull(SaleMst_History.TDisc2Amt,0) TDisc2Amt" +
                        ",isnull(SaleMst_History.TVatAmt,0) TVatAmt" +
                        ", isnull(SaleMst_History.TCessAmt,0) TCessAmt" +
                        ",isnull(SaleMst_History.TSGstAmt,0) TSGstAmt" +
                        ",isnull(SaleMst_History.TCGstAmt,0) TCGstAmt" +
                        ", isnull(SaleMst_History.TIGstAmt,0) TIGstAmt" +
                        ",isnull(SaleMst_History.TCSPer,0) TCSPer" +
                        ", isnull(SaleMst_History.TCSAmt,0) TCSAmt" +
                        ",isnull(SaleMst_History.TGAmt,0) TGAmt" +
                        ", isnull(SaleMst_History.CstAcId,0) CstAcId" +
                        ",isnull(SaleMst_History.CstPer,0) CstPer" +
                        ", isnull(SaleMst_History.CstAmt,0) CstAmt" +
                        ",isnull(SaleMst_History.LessAcId,0) LessAcId" +
                        ", isnull(SaleMst_History.LessPer,0) LessPer" +
                        ",isnull(SaleMst_History.LessAmt,0) LessAmt" +
                        ", isnull(SaleMst_History.AddAcId,0) AddAcId" +
                        ",isnull(SaleMst_History.AddPer,0) AddPer" +
                        ", isnull(SaleMst_History.AddAmt,0) AddAmt" +
                        ", isnull(SaleMst_History.gAmt0,0) gAmt0" +
                        ",isnull(SaleMst_History.gAmt4,0) gAmt4" +
                        ", isnull(SaleMst_History.gAmt12,0) gAmt12" +
                        ",isnull(SaleMst_History.gAmt5,0) gAmt5" +
                        ", isnull(SaleMst_History.gAmt18,0) gAmt18" +
                        ", isnull(SaleMst_History.gAmt28,0) gAmt28" +
                        ", isnull(SaleMst_History.Vat0Amt,0) Vat0Amt" +
                        ",isnull(SaleMst_History.Vat4Amt,0) Vat4Amt" +
                        ", isnull(SaleMst_History.Vat12Amt,0) Vat12Amt" +
                        ", isnull(SaleMst_History.SGst0Amt,0) SGst0Amt" +
                        ",isnull(SaleMst_History.SGst5Amt,0) SGst5Amt" +
                        ", isnull(SaleMst_History.SGst12Amt,0) SGst12Amt" +
                        ",isnull(SaleMst_History.SGst18Amt,0) SGst18Amt" +
                        ", isnull(SaleMst_History.SGst28Amt,0) SGst28Amt" +
                        ",isnull(SaleMst_History.Cess0Amt,0) Cess0Amt" +
                        ", isnull(SaleMst_History.Cess4Amt,0) Cess4Amt" +
                        ", isnull(SaleMst_History.Cess12Amt,0) Cess12Amt" +
                        ",isnull(SaleMst_History.CGst0Amt,0) CGst0Amt" +
                        ", isnull(SaleMst_History.CGst5Amt,0) CGst5Amt" +
                        ",isnull(SaleMst_History.CGst12Amt,0) CGst12Amt" +
                        ", isnull(SaleMst_History.CGst18Amt,0) CGst18Amt" +
                        ",isnull(SaleMst_History.CGst28Amt,0) CGst28Amt" +
                        ", isnull(SaleMst_History.IGst0Amt,0) IGst0Amt" +
                        ", isnull(SaleMst_History.IGst5Amt,0) IGst5Amt" +
                        ",isnull(SaleMst_History.IGst12Amt,0) IGst12Amt" +
                        ", isnull(SaleMst_History.IGst18Amt,0) IGst18Amt" +
                        ",isnull(SaleMst_History.IGst28Amt,0) IGst28Amt" +
                        ", isnull(SaleMst_History.PrevRecAmt,0) PrevRecAmt" +
                        ",isnull(SaleMst_History.PrevTotAdd,0) PrevTotAdd" +
                        ", isnull(SaleMst_History.PrevTotLess,0) PrevTotLess" +
                        ", isnull(SaleMst_History.PrevReturnAmt,0) PrevReturnAmt" +
                        ",isnull(SaleMst_History.ReturnAmt,0) ReturnAmt" +
                        ", isnull(SaleMst_History.PrevRecAmtUsd,0) PrevRecAmtUsd" +
                        ", isnull(SaleMst_History.PrevTotAddUsd,0) PrevTotAddUsd" +
                        ",isnull(SaleMst_History.PrevTotLessUsd,0) PrevTotLessUsd" +
                        ", isnull(SaleMst_History.PrevReturnAmtUsd,0) PrevReturnAmtUsd" +
                        ", isnull(SaleMst_History.ReturnAmtUsd,0) ReturnAmtUsd" +
                        ", isnull(SaleMst_History.NetAmt,0) NetAmt" +
                        ", isnull(SaleMst_History.FinalAmt,0) FinalAmt" +
                        ", isnull(SaleMst_History.NetAmtPrev,0) NetAmtPrev" +
                        ",isnull(SaleMst_History.ItemId,0) ItemId" +
                        ", isnull(SaleMst_History.Pcs,0) Pcs" +
                        ",isnull(SaleMst_History.Meter,0) Meter" +
                        ", isnull(SaleMst_History.Wt,0) Wt" +
                        ",isnull(SaleMst_History.PrevSaleId,0) PrevSaleId" +
                        ", isnull(SaleMst_History.Status,0) Status" +
                        ",isnull(SaleMst_History.CurrencyId,0) CurrencyId" +
                        ", isnull(SaleMst_History.CurrencyRate,0) CurrencyRate" +
                        ",isnull(SaleMst_History.CurrencyAmt,0) CurrencyAmt" +
                        ", isnull(SaleMst_History.AdLsFld1Caption,'') AdLsFld1Caption" +
                        ",isnull(SaleMst_History.AdLsFld1Sign,'')  AdLsFld1Sign" +
                        ",isnull(SaleMst_History.AdLsFld1Perc,0)  AdLsFld1Perc" +
                        ",isnull(SaleMst_History.AdLsFld1Amt,0) AdLsFld1Amt" +
                        ",isnull(SaleMst_History.AdLsFld1AcId,0)  AdLsFld1AcId" +
                        ",isnull(SaleMst_History.AdLsFld1Formula,'')  AdLsFld1Formula" +
                        ", isnull(SaleMst_History.AdLsFld2Caption,'') AdLsFld2Caption" +
                        ",isnull(SaleMst_History.AdLsFld2Sign,'')  AdLsFld2Sign" +
                        ",isnull(SaleMst_History.AdLsFld2Perc,0)  AdLsFld2Perc" +
                        ",isnull(SaleMst_History.AdLsFld2Amt,0) AdLsFld2Amt" +
                        ",isnull(SaleMst_History.AdLsFld2AcId,0)  AdLsFld2AcId" +
                        ",isnull(SaleMst_History.AdLsFld2Formula,'')  AdLsFld2Formula" +
                        ", isnull(SaleMst_History.AdLsFld3Caption,'') AdLsFld3Caption" +
                        ",isnull(SaleMst_History.AdLsFld3Sign,'')  AdLsFld3Sign" +
                        ",isnull(SaleMst_History.AdLsFld3Perc,0)  AdLsFld3Perc" +
                        ",isnull(SaleMst_History.AdLsFld3Amt,0) AdLsFld3Amt" +
                        ",isnull(SaleMst_History.AdLsFld3AcId,0)  AdLsFld3AcId" +
                        ",isnull(SaleMst_History.AdLsFld3Formula,'')  AdLsFld3Formula" +
                        ", isnull(SaleMst_History.AdLsFld4Caption,'') AdLsFld4Caption" +
                        ",isnull(SaleMst_History.AdLsFld4Sign,'')  AdLsFld4Sign" +
                        ",isnull(SaleMst_History.AdLsFld4Perc,0)  AdLsFld4Perc" +
                        ",isnull(SaleMst_History.AdLsFld4Amt,0) AdLsFld4Amt" +
                        ",isnull(SaleMst_History.AdLsFld4AcId,0)  AdLsFld4AcId" +
                        ",isnull(SaleMst_History.AdLsFld4Formula,'')  AdLsFld4Formula" +
                        ", isnull(SaleMst_History.AdLsFld5Caption,'') AdLsFld5Caption" +
                        ",isnull(SaleMst_History.AdLsFld5Sign,'')  AdLsFld5Sign" +
                        ",isnull(SaleMst_History.AdLsFld5Perc,0)  AdLsFld5Perc" +
                        ",isnull(SaleMst_History.AdLsFld5Amt,0) AdLsFld5Amt" +
                        ",isnull(SaleMst_History.AdLsFld5AcId,0)  AdLsFld5AcId" +
                        ",isnull(SaleMst_History.AdLsFld5Formula,'')  AdLsFld5Formula" +
                        ", isnull(SaleMst_History.AdLsFld6Caption,'') AdLsFld6Caption" +
                        ",isnull(SaleMst_History.AdLsFld6Sign,'')  AdLsFld6Sign" +
                        ",isnull(SaleMst_History.AdLsFld6Perc,0)  AdLsFld6Perc" +
                        ",isnull(SaleMst_History.AdLsFld6Amt,0) AdLsFld6Amt" +
                        ",isnull(SaleMst_History.AdLsFld6AcId,0)  AdLsFld6AcId" +
                        ",isnull(SaleMst_History.AdLsFld6Formula,'')  AdLsFld6Formula" +
                        ", isnull(SaleMst_History.AdLsFld7Caption,'') AdLsFld7Caption" +
                        ",isnull(SaleMst_History.AdLsFld7Sign,'')  AdLsFld7Sign" +
                        ",isnull(SaleMst_History.AdLsFld7Perc,0)  AdLsFld7Perc" +
                        ",isnull(SaleMst_History.AdLsFld7Amt,0) AdLsFld7Amt" +
                        ",isnull(SaleMst_History.AdLsFld7AcId,0)  AdLsFld7AcId" +
                        ",isnull(SaleMst_History.AdLsFld7Formula,'')  AdLsFld7Formula" +
                        ", isnull(SaleMst_History.AdLsFld8Caption,'') AdLsFld8Caption" +
                        ",isnull(SaleMst_History.AdLsFld8Sign,'')  AdLsFld8Sign" +
                        ",isnull(SaleMst_History.AdLsFld8Perc,0)  AdLsFld8Perc" +
                        ",isnull(SaleMst_History.AdLsFld8Amt,0) AdLsFld8Amt" +
                        ",isnull(SaleMst_History.AdLsFld8AcId,0)  AdLsFld8AcId" +
                        ",isnull(SaleMst_History.AdLsFld8Formula,'')  AdLsFld8Formula" +
                        ", isnull(SaleMst_History.AdLsFld9Caption,'') AdLsFld9Caption" +
                        ",isnull(SaleMst_History.AdLsFld9Sign,'')  AdLsFld9Sign" +
                        ",isnull(SaleMst_History.AdLsFld9Perc,0)  AdLsFld9Perc" +
                        ",isnull(SaleMst_History.AdLsFld9Amt,0) AdLsFld9Amt" +
                        ",isnull(SaleMst_History.AdLsFld9AcId,0)  AdLsFld9AcId" +
                        ",isnull(SaleMst_History.AdLsFld9Formula,'')  AdLsFld9Formula" +
                        ", isnull(SaleMst_History.CrtBy,0) CrtBy" +
                        ",SaleMst_History.CrtDate CrtDate" +
                        ", isnull(SaleMst_History.MdfBy,0) MdfBy" +
                        ",SaleMst_History.MdfDate MdfDate" +
                        ", isnull(CrtByMst.UserName,'') CrtByUser" +
                        ",isnull(MdfByMst.UserName,'') MdfByUser" +
                        ", isnull(SaleMst_History.IsDeleted,0) IsDeleted " +
                        " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst_History" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst_History.AccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst_History.BookId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst_History.AgentId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleMst_History.DAccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleMst_History.HasteId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = SaleMst_History.AreaId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.DeptMst on DeptMst.DeptId = SaleMst_History.DeptId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = SaleMst_History.CategoryId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleMst_History.TransportId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleMst_History.VehicleId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = SaleMst_History.DriverId " +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst CrtByMst on CrtByMst.UserId = SaleMst_History.CrtBy" +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst MdfByMst on MdfByMst.UserId = SaleMst_History.MdfBy"+
                        whe +
                        " group by isnull(SaleMst_History.SaleId, 0),isnull(SaleMst_History.Entry, '')" +
                        ",isnull(SaleMst_History.Code, '')" +
                        ", isnull(SaleMst_History.TaxType,'')" +
                        ",isnull(SaleMst_History.Mode,'')" +
                        ", isnull(BookMst.AccName,'')" +
                        ",isnull(AccMst.AccName,'')" +
                        ",isnull(AgentMst.AccName,'')" +
                        ", isnull(DAccMst.AccName,'')" +
                        ",isnull(HasteMst.HasteName,'')" +
                        ", isnull(AreaMst.AreaName,'')" +
                        ",isnull(DeptMst.DeptName,'')" +
                        ", isnull(CategoryMst.CategoryName,'')" +
                        ",isnull(TransportMst.TransportName,'')" +
                        ", isnull(VehicleMst.VehicleName,'')" +
                        ",isnull(DriverMst.DriverName,'')" +
                        ", isnull(SaleMst_History.CashCredit,'')" +
                        ", isnull(SaleMst_History.SerialChr,'')" +
                        ", isnull(SaleMst_History.SerialNo,0),SaleMst_History.SerialDt" +
                        ", isnull(SaleMst_History.InvNo,0),isnull(SaleMst_History.InvChr,'')" +
                        ", isnull(SaleMst_History.OrdChlStr,''),isnull(SaleMst_History.GrSrNo,'')" +
                        ", InvDt,RcvdDt,isnull(SaleMst_History.OrdNo,''),OrdDt" +
                        ", isnull(SaleMst_History.DueDays,0),DueDate,isnull(SaleMst_History.FromOrdChl,'')" +
                        ", isnull(SaleMst_History.SaleOrdId,0), isnull(SaleMst_History.SaleChlnId,0)" +
                        ", isnull(SaleMst_History.MillRcvdId,0), isnull(SaleMst_History.BookId,0)" +
                        ",isnull(SaleMst_History.AccId,0), isnull(SaleMst_History.DAccId,0)" +
                        ", isnull(SaleMst_History.HasteId,0), isnull(SaleMst_History.CreditAccId,0)" +
                        ",isnull(SaleMst_History.AreaId,0),isnull(SaleMst_History.AgentId,0)" +
                        ", isnull(SaleMst_History.DeptId,0),isnull(SaleMst_History.CategoryId,0)" +
                        ",isnull(SaleMst_History.BankId,0), isnull(SaleMst_History.Remarks,'')" +
                        ",isnull(SaleMst_History.FormNo,''),isnull(SaleMst_History.TransportId,0)" +
                        ", isnull(SaleMst_History.VehicleId,0),isnull(SaleMst_History.DriverId,0)" +
                        ", isnull(SaleMst_History.LocalOgs,''),isnull(SaleMst_History.RdUrd,'')" +
                        ", isnull(SaleMst_History.LrNo,''),isnull(SaleMst_History.CasesNo,''),isnull(SaleMst_History.Courier,'')" +
                        ", LrDt,eBillNo,eBillDt" +
                        ", isnull(SaleMst_History.TAmt,0),isnull(SaleMst_History.USDComm,0)" +
                        ", isnull(SaleMst_History.TUSDAmt,0),isnull(SaleMst_History.TAddAmt,0)" +
                        ", isnull(SaleMst_History.TDiscAmt,0),isnull(SaleMst_History.TDisc1Amt,0)" +
                        ", isnull(SaleMst_History.TDisc2Amt,0),isnull(SaleMst_History.TVatAmt,0)" +
                        ", isnull(SaleMst_History.TCessAmt,0),isnull(SaleMst_History.TSGstAmt,0),isnull(SaleMst_History.TCGstAmt,0)" +
                        ", isnull(SaleMst_History.TIGstAmt,0),isnull(SaleMst_History.TCSPer,0)" +
                        ", isnull(SaleMst_History.TCSAmt,0),isnull(SaleMst_History.TGAmt,0)" +
                        ", isnull(SaleMst_History.CstAcId,0),isnull(SaleMst_History.CstPer,0)" +
                        ", isnull(SaleMst_History.CstAmt,0),isnull(SaleMst_History.LessAcId,0)" +
                        ", isnull(SaleMst_History.LessPer,0),isnull(SaleMst_History.LessAmt,0)" +
                        ", isnull(SaleMst_History.AddAcId,0),isnull(SaleMst_History.AddPer,0)" +
                        ", isnull(SaleMst_History.AddAmt,0), isnull(SaleMst_History.gAmt0,0),isnull(SaleMst_History.gAmt4,0)" +
                        ", isnull(SaleMst_History.gAmt12,0),isnull(SaleMst_History.gAmt5,0)" +
                        ", isnull(SaleMst_History.gAmt18,0), isnull(SaleMst_History.gAmt28,0)" +
                        ", isnull(SaleMst_History.Vat0Amt,0),isnull(SaleMst_History.Vat4Amt,0)" +
                        ", isnull(SaleMst_History.Vat12Amt,0), isnull(SaleMst_History.SGst0Amt,0),isnull(SaleMst_History.SGst5Amt,0)" +
                        ", isnull(SaleMst_History.SGst12Amt,0),isnull(SaleMst_History.SGst18Amt,0)" +
                        ", isnull(SaleMst_History.SGst28Amt,0),isnull(SaleMst_History.Cess0Amt,0)" +
                        ", isnull(SaleMst_History.Cess4Amt,0), isnull(SaleMst_History.Cess12Amt,0),isnull(SaleMst_History.CGst0Amt,0)" +
                        ", isnull(SaleMst_History.CGst5Amt,0),isnull(SaleMst_History.CGst12Amt,0)" +
                        ", isnull(SaleMst_History.CGst18Amt,0),isnull(SaleMst_History.CGst28Amt,0)" +
                        ", isnull(SaleMst_History.IGst0Amt,0), isnull(SaleMst_History.IGst5Amt,0),isnull(SaleMst_History.IGst12Amt,0)" +
                        ", isnull(SaleMst_History.IGst18Amt,0),isnull(SaleMst_History.IGst28Amt,0)" +
                        ", isnull(SaleMst_History.PrevRecAmt,0),isnull(SaleMst_History.PrevTotAdd,0)" +
                        ", isnull(SaleMst_History.PrevTotLess,0), isnull(SaleMst_History.PrevReturnAmt,0),isnull(SaleMst_History.ReturnAmt,0)" +
                        ", isnull(SaleMst_History.PrevRecAmtUsd,0), isnull(SaleMst_History.PrevTotAddUsd,0),isnull(SaleMst_History.PrevTotLessUsd,0) " +
                        ", isnull(SaleMst_History.PrevReturnAmtUsd,0), isnull(SaleMst_History.ReturnAmtUsd,0), isnull(SaleMst_History.NetAmt,0)" +
                        ", isnull(SaleMst_History.FinalAmt,0), isnull(SaleMst_History.NetAmtPrev,0),isnull(SaleMst_History.ItemId,0)" +
                        ", isnull(SaleMst_History.Pcs,0),isnull(SaleMst_History.Meter,0), isnull(SaleMst_History.Wt,0)" +
                        ",isnull(SaleMst_History.PrevSaleId,0), isnull(SaleMst_History.Status,0)" +
                        ",isnull(SaleMst_History.CurrencyId,0), isnull(SaleMst_History.CurrencyRate,0)" +
                        ",isnull(SaleMst_History.CurrencyAmt,0), isnull(SaleMst_History.AdLsFld1Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld1Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld1Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld1Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld1AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld1Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld2Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld2Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld2Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld2Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld2AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld2Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld3Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld3Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld3Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld3Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld3AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld3Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld4Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld4Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld4Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld4Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld4AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld4Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld5Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld5Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld5Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld5Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld5AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld5Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld6Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld6Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld6Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld6Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld6AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld6Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld7Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld7Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld7Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld7Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld7AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld7Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld8Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld8Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld8Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld8Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld8AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld8Formula,'')" +
                        ", isnull(SaleMst_History.AdLsFld9Caption,'')" +
                        ",isnull(SaleMst_History.AdLsFld9Sign,'')" +
                        ",isnull(SaleMst_History.AdLsFld9Perc,0)" +
                        ",isnull(SaleMst_History.AdLsFld9Amt,0)" +
                        ",isnull(SaleMst_History.AdLsFld9AcId,0)" +
                        ",isnull(SaleMst_History.AdLsFld9Formula,'')" +
                        ", isnull(SaleMst_History.CrtBy,0),SaleMst_History.CrtDate" +
                        ", isnull(SaleMst_History.MdfBy,0),SaleMst_History.MdfDate" +
                        ", isnull(CrtByMst.UserName,''),isnull(MdfByMst.UserName,'')" +
                        ", isnull(SaleMst_History.IsDeleted,0) " +
                        " order by isnull(SaleMst_History.InvNo,0)";
            }
            else if (cboModule.Text == "Sale Return")
            {
                // Sale return history, shaped like Sales but without the DAccId, category, vehicle
                // and driver joins, and with extra columns such as EntryFor, Reason, DocNo and the
                // TDS fields. SaleRtnId is returned under the alias SaleId. Columns written
                // without a table prefix, such as DueDate, DocDt and LrDt, resolve only while no
                // joined table has a column of the same name. AuditStatus follows the Sales rule;
                // rows are ordered by SerialNo.
                qry = " Select isnull(SaleRtnMst_History.SaleRtnId,0) SaleId" +
                        ", case when (isnull(SaleRtnMst_History.MdfBy,0) = 0 OR isnull(SaleRtnMst_History.MdfBy,0) = '') then 'Original' " +
                        " else case when (isnull(SaleRtnMst_History.IsDeleted,0) = 2) then 'Deleted' else 'Modified' end end AuditStatus, " +
                        " isnull(SaleRtnMst_History.SerialNo,0) SerialNo" +
                        ",SaleRtnMst_History.SerialDt" +
                        ", isnull(SaleRtnMst_History.Entry,'') Entry" +
                        ", isnull(SaleRtnMst_History.Code,'') Code" +
                        ", isnull(SaleRtnMst_History.TaxType,'') TaxType" +
                        ",isnull(SaleRtnMst_History.Mode,'') Mode" +
                        ", isnull(BookMst.AccName,'') BookName" +
                        ",isnull(AccMst.AccName,'') AccName" +
                        ",isnull(AgentMst.AccName,'') AgentName" +
                        ", isnull(HasteMst.HasteName,'') HasteName" +
                        ", isnull(AreaMst.AreaName,'') AreaName" +
                        ",isnull(DeptMst.DeptName,'') DeptName" +
                        ", isnull(TransportMst.TransportName,'') TransportName" +
                        ", isnull(SaleRtnMst_History.EntryFor,'') EntryFor" +
                        ", isnull(SaleRtnMst_History.DueDays,0) DueDays,DueDate" +
                        ",isnull(SaleRtnMst_History.SaleSerial,'') SaleSerial" +
                        ", isnull(SaleRtnMst_History.Reason,'') Reason" +
                        ", isnull(SaleRtnMst_History.DocNo,'') DocNo,DocDt" +
                        ",isnull(SaleRtnMst_History.FromOrdChl,'') FromOrdChl" +
                        ", isnull(SaleRtnMst_History.RdUrd,'') RdUrd" +
                        ",isnull(SaleRtnMst_History.NewOld,'') NewOld" +
                        ", isnull(SaleRtnMst_History.BookId,0) BookId" +
                        ",isnull(SaleRtnMst_History.AccId,0) AccId" +
                        ", isnull(SaleRtnMst_History.AreaId,0) AreaId" +
                        ",isnull(SaleRtnMst_History.AgentId,0) AgentId" +
                        ", isnull(SaleRtnMst_History.DeptId,0) DeptId" +
                        ",isnull(SaleRtnMst_History.HasteId,0) HasteId" +
                        ", isnull(SaleRtnMst_History.TransportId,0) TransportId" +
                        ",isnull(SaleRtnMst_History.LrNo,'') LrNo,LrDt" +
                        ", isnull(SaleRtnMst_History.Remarks,'') Remarks" +
                        ",isnull(SaleRtnMst_History.AdjBills,'') AdjBills" +
                        ", isnull(SaleRtnMst_History.LocalOgs,'') LocalOgs" +
                        ",isnull(SaleRtnMst_History.TAmt,0) TAmt" +
                        ", isnull(SaleRtnMst_History.TAddAmt,0) TAddAmt" +
                        ", isnull(SaleRtnMst_History.TDiscAmt,0) TDiscAmt" +
                        ",isnull(SaleRtnMst_History.TDisc1Amt,0) TDisc1Amt" +
                        ", isnull(SaleRtnMst_History.TDisc2Amt,0) TDisc2Amt" +
                        ",isnull(SaleRtnMst_History.TVatAmt,0) TVatAmt" +
                        ", isnull(SaleRtnMst_History.TCessAmt,0) TCessAmt" +
                        ",isnull(SaleRtnMst_History.TSGstAmt,0) TSGstAmt" +
                        ", isnull(SaleRtnMst_History.TCGstAmt,0) TCGstAmt" +
                        ",isnull(SaleRtnMst_History.TIGstAmt,0) TIGstAmt" +
                        ", isnull(SaleRtnMst_History.TGAmt,0) TGAmt" +
                        ",isnull(SaleRtnMst_History.CstAcId,0) CstAcId" +
                        ", isnull(SaleRtnMst_History.CstPer,0) CstPer" +
                        ",isnull(SaleRtnMst_History.CstAmt,0) CstAmt" +
                        ", isnull(SaleRtnMst_History.LessAcId,0) LessAcId" +
                        ", isnull(SaleRtnMst_History.LessPer,0) LessPer" +
                        ",isnull(SaleRtnMst_History.LessAmt,0) LessAmt" +
                        ", isnull(SaleRtnMst_History.AddAcId,0) AddAcId" +
                        ",isnull(SaleRtnMst_History.AddPer,0) AddPer" +
                        ", isnull(SaleRtnMst_History.gAmt0,0) gAmt0" +
                        ",isnull(SaleRtnMst_History.gAmt4,0) gAmt4" +
                        ", isnull(SaleRtnMst_History.gAmt12,0) gAmt12" +
                        ",isnull(SaleRtnMst_History.gAmt5,0) gAmt5" +
                        ", isnull(SaleRtnMst_History.gAmt18,0) gAmt18" +
                        ", isnull(SaleRtnMst_History.gAmt28,0) gAmt28" +
                        ", isnull(SaleRtnMst_History.Vat0Amt,0) Vat0Amt" +
                        ",isnull(SaleRtnMst_History.Vat4Amt,0) Vat4Amt" +
                        ", isnull(SaleRtnMst_History.Vat12Amt,0) Vat12Amt" +
                        ", isnull(SaleRtnMst_History.SGst0Amt,0) SGst0Amt" +
                        ",isnull(SaleRtnMst_History.SGst5Amt,0) SGst5Amt" +
                        ", isnull(SaleRtnMst_History.SGst12Amt,0) SGst12Amt" +
                        ",isnull(SaleRtnMst_History.SGst18Amt,0) SGst18Amt" +
                        ", isnull(SaleRtnMst_History.SGst28Amt,0) SGst28Amt" +
                        ",isnull(SaleRtnMst_History.Cess0Amt,0) Cess0Amt" +
                        ", isnull(SaleRtnMst_History.Cess4Amt,0) Cess4Amt" +
                        ", isnull(SaleRtnMst_History.Cess12Amt,0) Cess12Amt" +
                        ",isnull(SaleRtnMst_History.CGst0Amt,0) CGst0Amt" +
                        ", isnull(SaleRtnMst_History.CGst5Amt,0) CGst5Amt" +
                        ",isnull(SaleRtnMst_History.CGst12Amt,0) CGst12Amt" +
                        ", isnull(SaleRtnMst_History.CGst18Amt,0) CGst18Amt" +
                        ",isnull(SaleRtnMst_History.CGst28Amt,0) CGst28Amt" +
                        ", isnull(SaleRtnMst_History.IGst0Amt,0) IGst0Amt" +
                        ", isnull(SaleRtnMst_History.IGst5Amt,0) IGst5Amt" +
                        ",isnull(SaleRtnMst_History.IGst12Amt,0) IGst12Amt" +
                        ", isnull(SaleRtnMst_History.IGst18Amt,0) IGst18Amt" +
                        ",isnull(SaleRtnMst_History.IGst28Amt,0) IGst28Amt" +
                        ", isnull(SaleRtnMst_History.PrevRecAmt,0) PrevRecAmt" +
                        ",isnull(SaleRtnMst_History.PrevTotAdd,0) PrevTotAdd" +
                        ", isnull(SaleRtnMst_History.PrevTotLess,0) PrevTotLess" +
                        ", isnull(SaleRtnMst_History.PrevReturnAmt,0) PrevReturnAmt" +
                        ",isnull(SaleRtnMst_History.ReturnAmt,0) ReturnAmt" +
                        ", isnull(SaleRtnMst_History.NetAmt,0) NetAmt" +
                        ",isnull(SaleRtnMst_History.TDSAcId,0) TDSAcId" +
                        ", isnull(SaleRtnMst_History.TDSPer,0) TDSPer" +
                        ",isnull(SaleRtnMst_History.TDSAmt,0) TDSAmt" +
                        ", isnull(SaleRtnMst_History.PaybleAmt, 0) PaybleAmt" +
                        ",isnull(SaleRtnMst_History.TdsOnNetAmt, 0) TdsOnNetAmt" +
                        ", isnull(SaleRtnMst_History.PrevSaleRtnId,0) PrevSaleRtnId" +
                        ",isnull(SaleRtnMst_History.Status,0) Status" +
                        ", isnull(SaleRtnMst_History.AdLsFld1Caption,'') AdLsFld1Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Sign,'')  AdLsFld1Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Perc,0)  AdLsFld1Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Amt,0) AdLsFld1Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld1AcId,0)  AdLsFld1AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Formula,'')  AdLsFld1Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld2Caption,'') AdLsFld2Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Sign,'')  AdLsFld2Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Perc,0)  AdLsFld2Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Amt,0) AdLsFld2Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld2AcId,0)  AdLsFld2AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Formula,'')  AdLsFld2Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld3Caption,'') AdLsFld3Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Sign,'')  AdLsFld3Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Perc,0)  AdLsFld3Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Amt,0) AdLsFld3Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld3AcId,0)  AdLsFld3AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Formula,'')  AdLsFld3Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld4Caption,'') AdLsFld4Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Sign,'')  AdLsFld4Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Perc,0)  AdLsFld4Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Amt,0) AdLsFld4Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld4AcId,0)  AdLsFld4AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Formula,'')  AdLsFld4Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld5Caption,'') AdLsFld5Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Sign,'')  AdLsFld5Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Perc,0)  AdLsFld5Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Amt,0) AdLsFld5Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld5AcId,0)  AdLsFld5AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Formula,'')  AdLsFld5Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld6Caption,'') AdLsFld6Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Sign,'')  AdLsFld6Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Perc,0)  AdLsFld6Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Amt,0) AdLsFld6Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld6AcId,0)  AdLsFld6AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Formula,'')  AdLsFld6Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld7Caption,'') AdLsFld7Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Sign,'')  AdLsFld7Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Perc,0)  AdLsFld7Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Amt,0) AdLsFld7Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld7AcId,0)  AdLsFld7AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Formula,'')  AdLsFld7Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld8Caption,'') AdLsFld8Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Sign,'')  AdLsFld8Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Perc,0)  AdLsFld8Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Amt,0) AdLsFld8Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld8AcId,0)  AdLsFld8AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Formula,'')  AdLsFld8Formula" +
                        ", isnull(SaleRtnMst_History.AdLsFld9Caption,'') AdLsFld9Caption" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Sign,'')  AdLsFld9Sign" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Perc,0)  AdLsFld9Perc" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Amt,0) AdLsFld9Amt" +
                        ",isnull(SaleRtnMst_History.AdLsFld9AcId,0)  AdLsFld9AcId" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Formula,'')  AdLsFld9Formula" +
                        ", isnull(SaleRtnMst_History.CrtBy,0) CrtBy" +
                        ",SaleRtnMst_History.CrtDate CrtDate" +
                        ", isnull(SaleRtnMst_History.MdfBy,0) MdfBy" +
                        ",SaleRtnMst_History.MdfDate MdfDate" +
                        ", isnull(CrtByMst.UserName,'') CrtByUser" +
                        ",isnull(MdfByMst.UserName,'') MdfByUser" +
                        ", isnull(SaleRtnMst_History.IsDeleted,0) IsDeleted " +
                        " From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst_History" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleRtnMst_History.AccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleRtnMst_History.BookId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleRtnMst_History.AgentId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleRtnMst_History.HasteId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = SaleRtnMst_History.AreaId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.DeptMst on DeptMst.DeptId = SaleRtnMst_History.DeptId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleRtnMst_History.TransportId " +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst CrtByMst on CrtByMst.UserId = SaleRtnMst_History.CrtBy" +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst MdfByMst on MdfByMst.UserId = SaleRtnMst_History.MdfBy"+
                        whe +
                        " group by isnull(SaleRtnMst_History.SaleRtnId, 0),isnull(SaleRtnMst_History.Entry, '')" +
                        ",isnull(SaleRtnMst_History.Code, '')" +
                        ", isnull(SaleRtnMst_History.TaxType,'')" +
                        ",isnull(SaleRtnMst_History.Mode,'')" +
                        ", isnull(BookMst.AccName,'')" +
                        ",isnull(AccMst.AccName,'')" +
                        ",isnull(AgentMst.AccName,'')" +
                        ", isnull(HasteMst.HasteName,'')" +
                        ", isnull(AreaMst.AreaName,'')" +
                        ",isnull(DeptMst.DeptName,'')" +
                        ", isnull(TransportMst.TransportName,'')" +
                        ", isnull(SaleRtnMst_History.EntryFor,'')" +
                        ", isnull(SaleRtnMst_History.SerialNo,0),SaleRtnMst_History.SerialDt" +
                        ", isnull(SaleRtnMst_History.DueDays,0),DueDate,isnull(SaleRtnMst_History.SaleSerial,'')" +
                        ", isnull(SaleRtnMst_History.Reason,'')" +
                        ", isnull(SaleRtnMst_History.DocNo,''),DocDt" +
                        ",isnull(SaleRtnMst_History.FromOrdChl,'')" +
                        ", isnull(SaleRtnMst_History.RdUrd,''),isnull(SaleRtnMst_History.NewOld,'')" +
                        ", isnull(SaleRtnMst_History.BookId,0),isnull(SaleRtnMst_History.AccId,0)" +
                        ", isnull(SaleRtnMst_History.AreaId,0),isnull(SaleRtnMst_History.AgentId,0)" +
                        ", isnull(SaleRtnMst_History.DeptId,0),isnull(SaleRtnMst_History.HasteId,0)" +
                        ", isnull(SaleRtnMst_History.TransportId,0),isnull(SaleRtnMst_History.LrNo,''),LrDt" +
                        ", isnull(SaleRtnMst_History.Remarks,''),isnull(SaleRtnMst_History.AdjBills,'')" +
                        ", isnull(SaleRtnMst_History.LocalOgs,''),isnull(SaleRtnMst_History.TAmt,0)" +
                        ", isnull(SaleRtnMst_History.TAddAmt,0), isnull(SaleRtnMst_History.TDiscAmt,0),isnull(SaleRtnMst_History.TDisc1Amt,0)" +
                        ", isnull(SaleRtnMst_History.TDisc2Amt,0),isnull(SaleRtnMst_History.TVatAmt,0)" +
                        ", isnull(SaleRtnMst_History.TCessAmt,0),isnull(SaleRtnMst_History.TSGstAmt,0)" +
                        ", isnull(SaleRtnMst_History.TCGstAmt,0),isnull(SaleRtnMst_History.TIGstAmt,0)" +
                        ", isnull(SaleRtnMst_History.TGAmt,0),isnull(SaleRtnMst_History.CstAcId,0)" +
                        ", isnull(SaleRtnMst_History.CstPer,0),isnull(SaleRtnMst_History.CstAmt,0)" +
                        ", isnull(SaleRtnMst_History.LessAcId,0), isnull(SaleRtnMst_History.LessPer,0),isnull(SaleRtnMst_History.LessAmt,0)" +
                        ", isnull(SaleRtnMst_History.AddAcId,0),isnull(SaleRtnMst_History.AddPer,0)" +
                        ", isnull(SaleRtnMst_History.gAmt0,0),isnull(SaleRtnMst_History.gAmt4,0) " +
                        ", isnull(SaleRtnMst_History.gAmt12,0),isnull(SaleRtnMst_History.gAmt5,0)" +
                        ", isnull(SaleRtnMst_History.gAmt18,0),isnull(SaleRtnMst_History.gAmt28,0)" +
                        ", isnull(SaleRtnMst_History.Vat0Amt,0),isnull(SaleRtnMst_History.Vat4Amt,0)" +
                        ", isnull(SaleRtnMst_History.Vat12Amt,0), isnull(SaleRtnMst_History.SGst0Amt,0),isnull(SaleRtnMst_History.SGst5Amt,0)" +
                        ", isnull(SaleRtnMst_History.SGst12Amt,0),isnull(SaleRtnMst_History.SGst18Amt,0)" +
                        ", isnull(SaleRtnMst_History.SGst28Amt,0),isnull(SaleRtnMst_History.Cess0Amt,0)" +
                        ", isnull(SaleRtnMst_History.Cess4Amt,0), isnull(SaleRtnMst_History.Cess12Amt,0),isnull(SaleRtnMst_History.CGst0Amt,0)" +
                        ", isnull(SaleRtnMst_History.CGst5Amt,0),isnull(SaleRtnMst_History.CGst12Amt,0)" +
                        ", isnull(SaleRtnMst_History.CGst18Amt,0),isnull(SaleRtnMst_History.CGst28Amt,0)" +
                        ", isnull(SaleRtnMst_History.IGst0Amt,0), isnull(SaleRtnMst_History.IGst5Amt,0),isnull(SaleRtnMst_History.IGst12Amt,0)" +
                        ", isnull(SaleRtnMst_History.IGst18Amt,0),isnull(SaleRtnMst_History.IGst28Amt,0)" +
                        ", isnull(SaleRtnMst_History.PrevRecAmt,0),isnull(SaleRtnMst_History.PrevTotAdd,0)" +
                        ", isnull(SaleRtnMst_History.PrevTotLess,0), isnull(SaleRtnMst_History.PrevReturnAmt,0),isnull(SaleRtnMst_History.ReturnAmt,0)" +
                        ", isnull(SaleRtnMst_History.NetAmt,0),isnull(SaleRtnMst_History.TDSAcId,0)" +
                        ", isnull(SaleRtnMst_History.TDSPer,0),isnull(SaleRtnMst_History.TDSAmt,0)" +
                        ", isnull(SaleRtnMst_History.PaybleAmt, 0),isnull(SaleRtnMst_History.TdsOnNetAmt, 0)" +
                        ", isnull(SaleRtnMst_History.PrevSaleRtnId,0),isnull(SaleRtnMst_History.Status,0)" +
                        ", isnull(SaleRtnMst_History.AdLsFld1Caption,'') " +
                        ",isnull(SaleRtnMst_History.AdLsFld1Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld1AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld1Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld2Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld2AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld2Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld3Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld3AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld3Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld4Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld4AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld4Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld5Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld5AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld5Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld6Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld6AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld6Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld7Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld7AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld7Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld8Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld8AcId,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld8Formula,'')" +
                        ", isnull(SaleRtnMst_History.AdLsFld9Caption,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Sign,'')" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Perc,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld9Amt,0)" +
                        ",isnull(SaleRtnMst_History.AdLsFld9AcId,0) " +
                        ",isnull(SaleRtnMst_History.AdLsFld9Formula,'')" +
                        ", isnull(SaleRtnMst_History.CrtBy,0),SaleRtnMst_History.CrtDate" +
                        ", isnull(SaleRtnMst_History.MdfBy,0),SaleRtnMst_History.MdfDate" +
                        ", isnull(CrtByMst.UserName,''),isnull(MdfByMst.UserName,'')" +
                        ", isnull(SaleRtnMst_History.IsDeleted,0) " +
                        " order by isnull(SaleRtnMst_History.SerialNo,0)";
            }
            else if (cboModule.Text == "Purchase") 
            {
                // Purchase history keyed by PurcId and ordered by SerialNo. Unlike Sales, a null
                // InvNo or Status becomes '' here, and the rows carry columns such as IsRcm,
                // IsGstRound, VatavPer, ClaimAmt and PaybleAmt. Names come from AccMst under three
                // aliases plus HasteMst, AreaMst and TransportMst, with creator and modifier names
                // from UserMst in gComDatabase. Its date condition uses SerialDt and its book
                // condition PurcMst_History.BookId, both set earlier from the same module text.
                qry = " Select isnull(PurcMst_History.PurcId, 0) PurcId" +
                        ", case when (isnull(PurcMst_History.MdfBy,0) = 0 OR isnull(PurcMst_History.MdfBy,0) = '') then 'Original' " +
                        " else case when (isnull(PurcMst_History.IsDeleted,0) = 2) then 'Deleted' else 'Modified' end end AuditStatus, " +
                        "  isnull(PurcMst_History.SerialChr, '') SerialChr" +
                        ",isnull(PurcMst_History.SerialNo, 0) SerialNo,PurcMst_History.SerialDt" +
                        ", isnull(PurcMst_History.InvNo, '') InvNo,PurcMst_History.InvDt" +
                        ", isnull(PurcMst_History.Entry, '') Entry,isnull(PurcMst_History.Code, '') Code" +
                        ", isnull(PurcMst_History.PurcChlnId, 0) PurcChlnId,isnull(PurcMst_History.TaxType, '') TaxType" +
                        ", isnull(PurcMst_History.Mode, '') Mode" +
                        ", isnull(BookMst.AccName,'') BookName" +
                        ",isnull(AccMst.AccName,'') AccName" +
                        ",isnull(AgentMst.AccName,'') AgentName" +
                        ", isnull(HasteMst.HasteName,'') HasteName" +
                        ", isnull(AreaMst.AreaName,'') AreaName" +
                        ", isnull(TransportMst.TransportName,'') TransportName" +
                        ", isnull(PurcMst_History.IsRcm, '') IsRcm" +
                        ", isnull(PurcMst_History.IsGstRound, '') IsGstRound" +
                        ",isnull(PurcMst_History.CashCredit, '') CashCredit" +
                        ", RcvdDt" +
                        ",isnull(PurcMst_History.DueDays, 0) DueDays,DueDate" +
                        ", isnull(PurcMst_History.FromOrdChl, '') FromOrdChl" +
                        ",isnull(PurcMst_History.OrdChlStr, '') OrdChlStr" +
                        ", isnull(PurcMst_History.BookId, 0) BookId" +
                        ",isnull(PurcMst_History.AccId, 0) AccId" +
                        ", isnull(PurcMst_History.CreditAccId, 0) CreditAccId" +
                        ",isnull(PurcMst_History.AreaId, 0) AreaId" +
                        ", isnull(PurcMst_History.AgentId, 0) AgentId" +
                        ",isnull(PurcMst_History.HasteId, 0) HasteId" +
                        ",isnull(PurcMst_History.DeptId, 0) DeptId" +
                        ", isnull(PurcMst_History.Remarks, '') Remarks" +
                        ",isnull(PurcMst_History.FormNo, '') FormNo" +
                        ", isnull(PurcMst_History.TransportId, 0) TransportId" +
                        ",isnull(PurcMst_History.LocalOgs, '') LocalOgs" +
                        ", isnull(PurcMst_History.RdUrd, '') RdUrd" +
                        ",isnull(PurcMst_History.LrNo, '') LrNo,LrDt" +
                        ",isnull(PurcMst_History.eBillNo, '') eBillNo" +
                        ", eBillDt" +
                        ",isnull(PurcMst_History.TAmt, 0) TAmt" +
                        ",isnull(PurcMst_History.TAddAmt, 0) TAddAmt" +
                        ", isnull(PurcMst_History.TDiscAmt, 0) TDiscAmt" +
                        ",isnull(PurcMst_History.TDisc1Amt, 0) TDisc1Amt" +
                        ", isnull(PurcMst_History.TDisc2Amt, 0) TDisc2Amt,isnull(PurcMst_History.TVatAmt, 0) TVatAmt,isnull(PurcMst_History.TCessAmt, 0) TCessAmt" +
                        ", isnull(PurcMst_History.TSGstAmt, 0) TSGstAmt" +
                        ",isnull(PurcMst_History.TCGstAmt, 0) TCGstAmt" +
                        ", isnull(PurcMst_History.TIGstAmt, 0) TIGstAmt" +
                        ", isnull(PurcMst_History.TGAmt, 0) TGAmt" +
                        ", isnull(PurcMst_History.TCSPer, 0) TCSPer" +
                        ",isnull(PurcMst_History.TCSAmt, 0) TCSAmt" +
                        ", isnull(PurcMst_History.FinalAmt, 0) FinalAmt" +
                        ",isnull(PurcMst_History.CstAcId, 0) CstAcId" +
                        ", isnull(PurcMst_History.CstPer, 0) CstPer" +
                        ",isnull(PurcMst_History.CstAmt, 0) CstAmt" +
                        ", isnull(PurcMst_History.LessAcId, 0) LessAcId" +
                        ", isnull(PurcMst_History.LessPer, 0) LessPer" +
                        ", isnull(PurcMst_History.LessAmt, 0) LessAmt" +
                        ",isnull(PurcMst_History.AddAcId, 0) AddAcId" +
                        ", isnull(PurcMst_History.AddPer, 0) AddPer" +
                        ",isnull(PurcMst_History.AddAmt, 0) AddAmt" +
                        ", isnull(PurcMst_History.gAmt0, 0) gAmt0" +
                        ",isnull(PurcMst_History.gAmt4, 0) gAmt4" +
                        ",isnull(PurcMst_History.gAmt12, 0) gAmt12" +
                        ", isnull(PurcMst_History.gAmt5, 0) gAmt5" +
                        ",isnull(PurcMst_History.gAmt18, 0) gAmt18" +
                        ", isnull(PurcMst_History.gAmt28, 0) gAmt28" +
                        ",isnull(PurcMst_History.Vat0Amt, 0) Vat0Amt" +
                        ", isnull(PurcMst_History.Vat4Amt, 0) Vat4Amt" +
                        ",isnull(PurcMst_History.Vat12Amt, 0) Vat12Amt" +
                        ", isnull(PurcMst_History.SGst0Amt, 0) SGst0Amt" +
                        ",isnull(PurcMst_History.SGst5Amt, 0) SGst5Amt" +
                        ", isnull(PurcMst_History.SGst12Amt, 0) SGst12Amt" +
                        ",isnull(PurcMst_History.SGst18Amt, 0) SGst18Amt" +
                        ", isnull(PurcMst_History.SGst28Amt, 0) SGst28Amt" +
                        ",isnull(PurcMst_History.Cess0Amt, 0) Cess0Amt" +
                        ", isnull(PurcMst_History.Cess4Amt, 0) Cess4Amt" +
                        ", isnull(PurcMst_History.Cess12Amt, 0) Cess12Amt" +
                        ",isnull(PurcMst_History.CGst0Amt, 0) CGst0Amt" +
                        ", isnull(PurcMst_History.CGst5Amt, 0) CGst5Amt" +
                        ",isnull(PurcMst_History.CGst12Amt, 0) CGst12Amt" +
                        ", isnull(PurcMst_History.CGst18Amt, 0) CGst18Amt" +
                        ",isnull(PurcMst_History.CGst28Amt, 0) CGst28Amt" +
                        ", isnull(PurcMst_History.IGst0Amt, 0) IGst0Amt" +
                        ", isnull(PurcMst_History.IGst5Amt, 0) IGst5Amt" +
                        ", isnull(PurcMst_History.IGst12Amt, 0) IGst12Amt" +
                        ", isnull(PurcMst_History.IGst18Amt, 0) IGst18Amt" +
                        ", isnull(PurcMst_History.IGst28Amt, 0) IGst28Amt" +
                        ", isnull(PurcMst_History.PrevRecAmt, 0) PrevRecAmt" +
                        ", isnull(PurcMst_History.PrevTotAdd, 0) PrevTotAdd" +
                        ", isnull(PurcMst_History.PrevTotLess, 0) PrevTotLess" +
                        ", isnull(PurcMst_History.PrevReturnAmt, 0) PrevReturnAmt" +
                        ", isnull(PurcMst_History.ReturnAmt, 0) ReturnAmt" +
                        ", isnull(PurcMst_History.TdsOnNetAmt, 0) TdsOnNetAmt" +
                        ", isnull(PurcMst_History.TDSAmt, 0) TDSAmt" +
                        ", isnull(PurcMst_History.TDSPer, 0) TDSPer" +
                        ",isnull(PurcMst_History.VatavPer, 0) VatavPer" +
                        ", isnull(PurcMst_History.VatavAmt, 0) VatavAmt" +
                        ", isnull(PurcMst_History.ClaimAmt, 0) ClaimAmt" +
                        ", isnull(PurcMst_History.PaybleAmt, 0) PaybleAmt" +
                        ", isnull(PurcMst_History.NetAmt, 0) NetAmt" +
                        ", isnull(PurcMst_History.ItemId, 0) ItemId" +
                        ", isnull(PurcMst_History.Pcs, 0) Pcs" +
                        ", isnull(PurcMst_History.Meter, 0) Meter" +
                        ", isnull(PurcMst_History.Wt, 0) Wt" +
                        ", isnull(PurcMst_History.PrevPurcId, 0) PrevPurcId" +
                        ", isnull(PurcMst_History.Status, '') Status" +
                        ", isnull(PurcMst_History.AdLsFld1Caption,'') AdLsFld1Caption" +
                        ",isnull(PurcMst_History.AdLsFld1Sign,'')  AdLsFld1Sign" +
                        ",isnull(PurcMst_History.AdLsFld1Perc,0)  AdLsFld1Perc" +
                        ",isnull(PurcMst_History.AdLsFld1Amt,0) AdLsFld1Amt" +
                        ",isnull(PurcMst_History.AdLsFld1AcId,0)  AdLsFld1AcId" +
                        ",isnull(PurcMst_History.AdLsFld1Formula,'')  AdLsFld1Formula" +
                        ", isnull(PurcMst_History.AdLsFld2Caption,'') AdLsFld2Caption" +
                        ",isnull(PurcMst_History.AdLsFld2Sign,'')  AdLsFld2Sign" +
                        ",isnull(PurcMst_History.AdLsFld2Perc,0)  AdLsFld2Perc" +
                        ",isnull(PurcMst_History.AdLsFld2Amt,0) AdLsFld2Amt" +
                        ",isnull(PurcMst_History.AdLsFld2AcId,0)  AdLsFld2AcId" +
                        ",isnull(PurcMst_History.AdLsFld2Formula,'')  AdLsFld2Formula" +
                        ", isnull(PurcMst_History.AdLsFld3Caption,'') AdLsFld3Caption" +
                        ",isnull(PurcMst_History.AdLsFld3Sign,'')  AdLsFld3Sign" +
                        ",isnull(PurcMst_History.AdLsFld3Perc,0)  AdLsFld3Perc" +
                        ",isnull(PurcMst_History.AdLsFld3Amt,0) AdLsFld3Amt" +
                        ",isnull(PurcMst_History.AdLsFld3AcId,0)  AdLsFld3AcId" +
                        ",isnull(PurcMst_History.AdLsFld3Formula,'')  AdLsFld3Formula" +
                        ", isnull(PurcMst_History.AdLsFld4Caption,'') AdLsFld4Caption" +
                        ",isnull(PurcMst_History.AdLsFld4Sign,'')  AdLsFld4Sign" +
                        ",isnull(PurcMst_History.AdLsFld4Perc,0)  AdLsFld4Perc" +
                        ",isnull(PurcMst_History.AdLsFld4Amt,0) AdLsFld4Amt" +
                        ",isnull(PurcMst_History.AdLsFld4AcId,0)  AdLsFld4AcId" +
                        ",isnull(PurcMst_History.AdLsFld4Formula,'')  AdLsFld4Formula" +
                        ", isnull(PurcMst_History.AdLsFld5Caption,'') AdLsFld5Caption" +
                        ",isnull(PurcMst_History.AdLsFld5Sign,'')  AdLsFld5Sign" +
                        ",isnull(PurcMst_History.AdLsFld5Perc,0)  AdLsFld5Perc" +
                        ",isnull(PurcMst_History.AdLsFld5Amt,0) AdLsFld5Amt" +
                        ",isnull(PurcMst_History.AdLsFld5AcId,0)  AdLsFld5AcId" +
                        ",isnull(PurcMst_History.AdLsFld5Formula,'')  AdLsFld5Formula" +
                        ", isnull(PurcMst_History.AdLsFld6Caption,'') AdLsFld6Caption" +
                        ",isnull(PurcMst_History.AdLsFld6Sign,'')  AdLsFld6Sign" +
                        ",isnull(PurcMst_History.AdLsFld6Perc,0)  AdLsFld6Perc" +
                        ",isnull(PurcMst_History.AdLsFld6Amt,0) AdLsFld6Amt" +
                        ",isnull(PurcMst_History.AdLsFld6AcId,0)  AdLsFld6AcId" +
                        ",isnull(PurcMst_History.AdLsFld6Formula,'')  AdLsFld6Formula" +
                        ", isnull(PurcMst_History.AdLsFld7Caption,'') AdLsFld7Caption" +
                        ",isnull(PurcMst_History.AdLsFld7Sign,'')  AdLsFld7Sign" +
                        ",isnull(PurcMst_History.AdLsFld7Perc,0)  AdLsFld7Perc" +
                        ",isnull(PurcMst_History.AdLsFld7Amt,0) AdLsFld7Amt" +
                        ",isnull(PurcMst_History.AdLsFld7AcId,0)  AdLsFld7AcId" +
                        ",isnull(PurcMst_History.AdLsFld7Formula,'')  AdLsFld7Formula" +
                        ", isnull(PurcMst_History.AdLsFld8Caption,'') AdLsFld8Caption" +
                        ",isnull(PurcMst_History.AdLsFld8Sign,'')  AdLsFld8Sign" +
                        ",isnull(PurcMst_History.AdLsFld8Perc,0)  AdLsFld8Perc" +
                        ",isnull(PurcMst_History.AdLsFld8Amt,0) AdLsFld8Amt" +
                        ",isnull(PurcMst_History.AdLsFld8AcId,0)  AdLsFld8AcId" +
                        ",isnull(PurcMst_History.AdLsFld8Formula,'')  AdLsFld8Formula" +
                        ", isnull(PurcMst_History.AdLsFld9Caption,'') AdLsFld9Caption" +
                        ",isnull(PurcMst_History.AdLsFld9Sign,'')  AdLsFld9Sign" +
                        ",isnull(PurcMst_History.AdLsFld9Perc,0)  AdLsFld9Perc" +
                        ",isnull(PurcMst_History.AdLsFld9Amt,0) AdLsFld9Amt" +
                        ",isnull(PurcMst_History.AdLsFld9AcId,0)  AdLsFld9AcId" +
                        ",isnull(PurcMst_History.AdLsFld9Formula,'')  AdLsFld9Formula" +
                        ", isnull(PurcMst_History.CrtBy,0) CrtBy" +
                        ",PurcMst_History.CrtDate CrtDate" +
                        ", isnull(PurcMst_History.MdfBy,0) MdfBy" +
                        ",PurcMst_History.MdfDate MdfDate" +
                        ", isnull(CrtByMst.UserName,'') CrtByUser" +
                        ",isnull(MdfByMst.UserName,'') MdfByUser" +
                        ", isnull(PurcMst_History.IsDeleted, 0) IsDeleted " +
                        " From " + GlobalVars.gCurDatabase + ".dbo.PurcMst_History " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcMst_History.AccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcMst_History.BookId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcMst_History.AgentId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = PurcMst_History.HasteId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = PurcMst_History.AreaId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = PurcMst_History.TransportId " +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst CrtByMst on CrtByMst.UserId = PurcMst_History.CrtBy" +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst MdfByMst on MdfByMst.UserId = PurcMst_History.MdfBy"+
                        whe +
                        " group by isnull(PurcMst_History.PurcId, 0),isnull(PurcMst_History.Entry, '')" +
                        ",isnull(PurcMst_History.Code, '')" +
                        ", isnull(PurcMst_History.PurcChlnId, 0),isnull(PurcMst_History.TaxType, '')" +
                        ",isnull(PurcMst_History.Mode, '')" +
                        ", isnull(BookMst.AccName,'')" +
                        ",isnull(AccMst.AccName,'')" +
                        ",isnull(AgentMst.AccName,'')" +
                        ", isnull(HasteMst.HasteName,'')" +
                        ", isnull(AreaMst.AreaName,'')" +
                        ", isnull(TransportMst.TransportName,'')" +
                        ", isnull(PurcMst_History.IsRcm, '')" +
                        ", isnull(PurcMst_History.IsGstRound, '')" +
                        ",isnull(PurcMst_History.CashCredit, '')" +
                        ",isnull(PurcMst_History.SerialChr, '')" +
                        ",isnull(PurcMst_History.SerialNo, 0),PurcMst_History.SerialDt" +
                        ", isnull(PurcMst_History.InvNo, ''),InvDt,RcvdDt" +
                        ",isnull(PurcMst_History.DueDays, 0),DueDate" +
                        ",isnull(PurcMst_History.FromOrdChl, ''),isnull(PurcMst_History.OrdChlStr, '')" +
                        ", isnull(PurcMst_History.BookId, 0),isnull(PurcMst_History.AccId, 0)" +
                        ",isnull(PurcMst_History.CreditAccId, 0),isnull(PurcMst_History.AreaId, 0)" +
                        ",isnull(PurcMst_History.AgentId, 0),  isnull(PurcMst_History.HasteId, 0)" +
                        ",isnull(PurcMst_History.DeptId, 0), isnull(PurcMst_History.Remarks, '')" +
                        ",isnull(PurcMst_History.FormNo, '')" +
                        ",isnull(PurcMst_History.TransportId, 0)" +
                        ",isnull(PurcMst_History.LocalOgs, '')" +
                        ",  isnull(PurcMst_History.RdUrd, '')" +
                        ",isnull(PurcMst_History.LrNo, '')" +
                        ",LrDt,isnull(PurcMst_History.eBillNo, '')" +
                        ",  eBillDt" +
                        ",isnull(PurcMst_History.TAmt, 0)" +
                        ",isnull(PurcMst_History.TAddAmt, 0)" +
                        ",isnull(PurcMst_History.TDiscAmt, 0)" +
                        ",isnull(PurcMst_History.TDisc1Amt, 0)" +
                        ", isnull(PurcMst_History.TDisc2Amt, 0)" +
                        ",isnull(PurcMst_History.TVatAmt, 0)" +
                        ",isnull(PurcMst_History.TCessAmt, 0)" +
                        ",  isnull(PurcMst_History.TSGstAmt, 0)" +
                        ",isnull(PurcMst_History.TCGstAmt, 0)" +
                        ",isnull(PurcMst_History.TIGstAmt, 0)" +
                        ", isnull(PurcMst_History.TGAmt, 0)" +
                        ",isnull(PurcMst_History.TCSPer, 0)" +
                        ",isnull(PurcMst_History.TCSAmt, 0)" +
                        ",isnull(PurcMst_History.FinalAmt, 0)" +
                        ",isnull(PurcMst_History.CstAcId, 0)" +
                        ",  isnull(PurcMst_History.CstPer, 0)" +
                        ",isnull(PurcMst_History.CstAmt, 0)" +
                        ",  isnull(PurcMst_History.LessAcId, 0)" +
                        ", isnull(PurcMst_History.LessPer, 0)" +
                        ",  isnull(PurcMst_History.LessAmt, 0)" +
                        ",isnull(PurcMst_History.AddAcId, 0)" +
                        ",  isnull(PurcMst_History.AddPer, 0)" +
                        ",isnull(PurcMst_History.AddAmt, 0)" +
                        ",  isnull(PurcMst_History.gAmt0, 0)" +
                        ",isnull(PurcMst_History.gAmt4, 0)" +
                        ",isnull(PurcMst_History.gAmt12, 0)" +
                        ", isnull(PurcMst_History.gAmt5, 0)" +
                        ",isnull(PurcMst_History.gAmt18, 0)" +
                        ", isnull(PurcMst_History.gAmt28, 0)" +
                        ",  isnull(PurcMst_History.Vat0Amt, 0)" +
                        ",isnull(PurcMst_History.Vat4Amt, 0)" +
                        ",isnull(PurcMst_History.Vat12Amt, 0)" +
                        ",  isnull(PurcMst_History.SGst0Amt, 0)" +
                        ",isnull(PurcMst_History.SGst5Amt, 0)" +
                        ",isnull(PurcMst_History.SGst12Amt, 0)" +
                        ",  isnull(PurcMst_History.SGst18Amt, 0)" +
                        ",isnull(PurcMst_History.SGst28Amt, 0)" +
                        ",isnull(PurcMst_History.Cess0Amt, 0)" +
                        ", isnull(PurcMst_History.Cess4Amt, 0)" +
                        ",  isnull(PurcMst_History.Cess12Amt, 0)" +
                        ",isnull(PurcMst_History.CGst0Amt, 0)" +
                        ",  isnull(PurcMst_History.CGst5Amt, 0)" +
                        ",isnull(PurcMst_History.CGst12Amt, 0)" +
                        ",  isnull(PurcMst_History.CGst18Amt, 0)" +
                        ",isnull(PurcMst_History.CGst28Amt, 0)" +
                        ", isnull(PurcMst_History.IGst0Amt,0)" +
                        ", isnull(PurcMst_History.IGst5Amt, 0)" +
                        ", isnull(PurcMst_History.IGst12Amt, 0)" +
                        ",  isnull(PurcMst_History.IGst18Amt, 0)" +
                        ", isnull(PurcMst_History.IGst28Amt, 0)" +
                        ",  isnull(PurcMst_History.PrevRecAmt, 0)" +
                        ", isnull(PurcMst_History.PrevTotAdd, 0)" +
                        ",  isnull(PurcMst_History.PrevTotLess, 0)" +
                        ", isnull(PurcMst_History.PrevReturnAmt, 0)" +
                        ",  isnull(PurcMst_History.ReturnAmt, 0)" +
                        ", isnull(PurcMst_History.TdsOnNetAmt, 0)" +
                        ", isnull(PurcMst_History.TDSAmt, 0)" +
                        ",  isnull(PurcMst_History.TDSPer, 0)" +
                        ",isnull(PurcMst_History.VatavPer, 0)" +
                        ",  isnull(PurcMst_History.VatavAmt, 0)" +
                        ", isnull(PurcMst_History.ClaimAmt, 0)" +
                        ",  isnull(PurcMst_History.PaybleAmt, 0)" +
                        ", isnull(PurcMst_History.NetAmt, 0)" +
                        ",  isnull(PurcMst_History.ItemId, 0)" +
                        ", isnull(PurcMst_History.Pcs, 0)" +
                        ", isnull(PurcMst_History.Meter, 0)" +
                        ",  isnull(PurcMst_History.Wt, 0)" +
                        ",  isnull(PurcMst_History.PrevPurcId, 0)" +
                        ", isnull(PurcMst_History.Status, '')" +
                        ",  isnull(PurcMst_History.AdLsFld1Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld1Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld1Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld1Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld1AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld1Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld2Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld2Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld2Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld2Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld2AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld2Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld3Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld3Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld3Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld3Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld3AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld3Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld4Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld4Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld4Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld4Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld4AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld4Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld5Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld5Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld5Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld5Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld5AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld5Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld6Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld6Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld6Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld6Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld6AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld6Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld7Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld7Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld7Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld7Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld7AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld7Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld8Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld8Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld8Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld8Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld8AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld8Formula, '')" +
                        ",  isnull(PurcMst_History.AdLsFld9Caption, '')" +
                        ", isnull(PurcMst_History.AdLsFld9Sign, '')" +
                        ", isnull(PurcMst_History.AdLsFld9Perc, 0)" +
                        ", isnull(PurcMst_History.AdLsFld9Amt, 0)" +
                        ", isnull(PurcMst_History.AdLsFld9AcId, 0)" +
                        ", isnull(PurcMst_History.AdLsFld9Formula, '')" +
                        ",  isnull(PurcMst_History.CrtBy,0),PurcMst_History.CrtDate" +
                        ", isnull(PurcMst_History.MdfBy,0),PurcMst_History.MdfDate" +
                        ", isnull(CrtByMst.UserName,''),isnull(MdfByMst.UserName,'')" +
                        ", isnull(PurcMst_History.IsDeleted, 0) " +
                        " order by isnull(PurcMst_History.SerialNo,0)";
            }
            else if (cboModule.Text == "Purchase Return")
            {
                // Purchase return history keyed by PurcRtnId and ordered by SerialNo. It joins
                // DeptMst but not AreaMst, so unlike the purchase query it returns DeptName and no
                // AreaName. The nine AdLsFld slots each bring six columns, Caption, Sign, Perc,
                // Amt, AcId and Formula, 54 in all as in the other three voucher queries, and
                // every one of them appears again in the group by.
                qry = " Select isnull(PurcRtnMst_History.PurcRtnId, 0) PurcRtnId" +
                        ", case when (isnull(PurcRtnMst_History.MdfBy,0) = 0 OR isnull(PurcRtnMst_History.MdfBy,0) = '') then 'Original' " +
                        " else case when (isnull(PurcRtnMst_History.IsDeleted,0) = 2) then 'Deleted' else 'Modified' end end AuditStatus, " +
                        "  isnull(PurcRtnMst_History.SerialChr, '') SerialChr" +
                        ",isnull(PurcRtnMst_History.SerialNo, 0) SerialNo,PurcRtnMst_History.SerialDt" +
                        ", isnull(PurcRtnMst_History.Entry, '') Entry" +
                        ",isnull(PurcRtnMst_History.Code, '') Code" +
                        ", isnull(PurcRtnMst_History.TaxType, '') TaxType" +
                        ", isnull(PurcRtnMst_History.Mode, '') Mode" +
                        ", isnull(BookMst.AccName,'') BookName" +
                        ",isnull(AccMst.AccName,'') AccName" +
                        ",isnull(AgentMst.AccName,'') AgentName" +
                        ", isnull(HasteMst.HasteName,'') HasteName" +
                        ", isnull(DeptMst.DeptName,'') DeptName" +
                        ", isnull(TransportMst.TransportName,'') TransportName" +
                        ", isnull(PurcRtnMst_History.EntryFor, '') EntryFor" +
                        ", isnull(PurcRtnMst_History.DueDays, 0) DueDays,DueDate" +
                        ", isnull(PurcRtnMst_History.PurcSerial, '') PurcSerial" +
                        ",isnull(PurcRtnMst_History.Reason, '') Reason" +
                        ", isnull(PurcRtnMst_History.DocNo, '') DocNo,DocDt" +
                        ", isnull(PurcRtnMst_History.FromOrdChl, '') FromOrdChl" +
                        ", isnull(PurcRtnMst_History.BookId, 0) BookId" +
                        ",isnull(PurcRtnMst_History.AccId, 0) AccId" +
                        ", isnull(PurcRtnMst_History.AgentId, 0) AgentId" +
                        ",isnull(PurcRtnMst_History.HasteId, 0) HasteId" +
                        ", isnull(PurcRtnMst_History.TransportId, 0) TransportId" +
                        ",isnull(PurcRtnMst_History.DeptId, 0) DeptId" +
                        ", isnull(PurcRtnMst_History.LrNo, 0) LrNo,LrDt" +
                        ", isnull(PurcRtnMst_History.ItemId, 0) ItemId" +
                        ",isnull(PurcRtnMst_History.Remarks, '') Remarks" +
                        ", isnull(PurcRtnMst_History.LocalOgs, '') LocalOgs" +
                        ",isnull(PurcRtnMst_History.AdjBills, '') AdjBills" +
                        ", isnull(PurcRtnMst_History.TAmt, 0) TAmt" +
                        ",isnull(PurcRtnMst_History.TAddAmt, 0) TAddAmt" +
                        ", isnull(PurcRtnMst_History.TDiscAmt, 0) TDiscAmt" +
                        ",isnull(PurcRtnMst_History.TDisc1Amt, 0) TDisc1Amt" +
                        ", isnull(PurcRtnMst_History.TDisc2Amt, 0) TDisc2Amt" +
                        ",isnull(PurcRtnMst_History.TVatAmt, 0) TVatAmt" +
                        ",isnull(PurcRtnMst_History.TCessAmt, 0) TCessAmt" +
                        ",  isnull(PurcRtnMst_History.TSGstAmt, 0) TSGstAmt" +
                        ",isnull(PurcRtnMst_History.TCGstAmt, 0) TCGstAmt" +
                        ", isnull(PurcRtnMst_History.TIGstAmt, 0) TIGstAmt" +
                        ", isnull(PurcRtnMst_History.TGAmt, 0) TGAmt" +
                        ", isnull(PurcRtnMst_History.CstAcId, 0) CstAcId" +
                        ", isnull(PurcRtnMst_History.CstPer, 0) CstPer" +
                        ", isnull(PurcRtnMst_History.CstAmt, 0) CstAmt" +
                        ",   isnull(PurcRtnMst_History.LessAcId, 0) LessAcId" +
                        ", isnull(PurcRtnMst_History.LessPer, 0) LessPer" +
                        ",  isnull(PurcRtnMst_History.LessAmt, 0) LessAmt" +
                        ",isnull(PurcRtnMst_History.AddAcId, 0) AddAcId" +
                        ",  isnull(PurcRtnMst_History.AddPer, 0) AddPer" +
                        ",isnull(PurcRtnMst_History.AddAmt, 0) AddAmt" +
                        ",  isnull(PurcRtnMst_History.gAmt0, 0) gAmt0" +
                        ",isnull(PurcRtnMst_History.gAmt4, 0) gAmt4" +
                        ",isnull(PurcRtnMst_History.gAmt12, 0) gAmt12" +
                        ", isnull(PurcRtnMst_History.gAmt5, 0) gAmt5" +
                        ",isnull(PurcRtnMst_History.gAmt18, 0) gAmt18" +
                        ", isnull(PurcRtnMst_History.gAmt28, 0) gAmt28" +
                        ",  isnull(PurcRtnMst_History.Vat0Amt, 0) Vat0Amt" +
                        ",isnull(PurcRtnMst_History.Vat4Amt, 0) Vat4Amt" +
                        ",isnull(PurcRtnMst_History.Vat12Amt, 0) Vat12Amt" +
                        ",  isnull(PurcRtnMst_History.SGst0Amt, 0) SGst0Amt" +
                        ",isnull(PurcRtnMst_History.SGst5Amt, 0) SGst5Amt" +
                        ",isnull(PurcRtnMst_History.SGst12Amt, 0) SGst12Amt" +
                        ",  isnull(PurcRtnMst_History.SGst18Amt, 0) SGst18Amt" +
                        ",isnull(PurcRtnMst_History.SGst28Amt, 0) SGst28Amt" +
                        ",isnull(PurcRtnMst_History.Cess0Amt, 0) Cess0Amt" +
                        ", isnull(PurcRtnMst_History.Cess4Amt, 0) Cess4Amt" +
                        ",isnull(PurcRtnMst_History.Cess12Amt, 0) Cess12Amt" +
                        ",  isnull(PurcRtnMst_History.CGst0Amt, 0) CGst0Amt" +
                        ",isnull(PurcRtnMst_History.CGst5Amt, 0) CGst5Amt" +
                        ",  isnull(PurcRtnMst_History.CGst12Amt, 0) CGst12Amt" +
                        ",isnull(PurcRtnMst_History.CGst18Amt, 0) CGst18Amt" +
                        ",  isnull(PurcRtnMst_History.CGst28Amt, 0) CGst28Amt" +
                        ",isnull(PurcRtnMst_History.IGst0Amt, 0) IGst0Amt" +
                        ", isnull(PurcRtnMst_History.IGst5Amt, 0) IGst5Amt" +
                        ", isnull(PurcRtnMst_History.IGst12Amt, 0) IGst12Amt" +
                        ",  isnull(PurcRtnMst_History.IGst18Amt, 0) IGst18Amt" +
                        ", isnull(PurcRtnMst_History.IGst28Amt, 0) IGst28Amt" +
                        ",  isnull(PurcRtnMst_History.PrevRecAmt, 0) PrevRecAmt" +
                        ", isnull(PurcRtnMst_History.PrevTotAdd, 0) PrevTotAdd" +
                        ",  isnull(PurcRtnMst_History.PrevTotLess, 0) PrevTotLess" +
                        ", isnull(PurcRtnMst_History.PrevReturnAmt, 0) PrevReturnAmt" +
                        ",  isnull(PurcRtnMst_History.ReturnAmt, 0) ReturnAmt" +
                        ",isnull(PurcRtnMst_History.NetAmt, 0) NetAmt" +
                        ",  isnull(PurcRtnMst_History.TDSAmt, 0) TDSAmt" +
                        ",isnull(PurcRtnMst_History.TDSPer, 0) TDSPer" +
                        ",  isnull(PurcRtnMst_History.TDSAcId, 0) TDSAcId" +
                        ",isnull(PurcRtnMst_History.PaybleAmt, 0) PaybleAmt" +
                        ",  isnull(PurcRtnMst_History.TdsOnNetAmt, 0) TdsOnNetAmt" +
                        ",isnull(PurcRtnMst_History.PrevPurcRtnId, 0) PrevPurcRtnId" +
                        ", isnull(PurcRtnMst_History.Status, '') Status" +
                        ", isnull(PurcRtnMst_History.AdLsFld1Caption,'') AdLsFld1Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld1Sign,'')  AdLsFld1Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld1Perc,0)  AdLsFld1Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld1Amt,0) AdLsFld1Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld1AcId,0)  AdLsFld1AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld1Formula,'')  AdLsFld1Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld2Caption,'') AdLsFld2Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld2Sign,'')  AdLsFld2Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld2Perc,0)  AdLsFld2Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld2Amt,0) AdLsFld2Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld2AcId,0)  AdLsFld2AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld2Formula,'')  AdLsFld2Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld3Caption,'') AdLsFld3Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld3Sign,'')  AdLsFld3Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld3Perc,0)  AdLsFld3Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld3Amt,0) AdLsFld3Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld3AcId,0)  AdLsFld3AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld3Formula,'')  AdLsFld3Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld4Caption,'') AdLsFld4Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld4Sign,'')  AdLsFld4Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld4Perc,0)  AdLsFld4Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld4Amt,0) AdLsFld4Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld4AcId,0)  AdLsFld4AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld4Formula,'')  AdLsFld4Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld5Caption,'') AdLsFld5Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld5Sign,'')  AdLsFld5Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld5Perc,0)  AdLsFld5Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld5Amt,0) AdLsFld5Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld5AcId,0)  AdLsFld5AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld5Formula,'')  AdLsFld5Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld6Caption,'') AdLsFld6Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld6Sign,'')  AdLsFld6Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld6Perc,0)  AdLsFld6Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld6Amt,0) AdLsFld6Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld6AcId,0)  AdLsFld6AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld6Formula,'')  AdLsFld6Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld7Caption,'') AdLsFld7Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld7Sign,'')  AdLsFld7Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld7Perc,0)  AdLsFld7Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld7Amt,0) AdLsFld7Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld7AcId,0)  AdLsFld7AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld7Formula,'')  AdLsFld7Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld8Caption,'') AdLsFld8Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld8Sign,'')  AdLsFld8Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld8Perc,0)  AdLsFld8Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld8Amt,0) AdLsFld8Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld8AcId,0)  AdLsFld8AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld8Formula,'')  AdLsFld8Formula" +
                        ", isnull(PurcRtnMst_History.AdLsFld9Caption,'') AdLsFld9Caption" +
                        ",isnull(PurcRtnMst_History.AdLsFld9Sign,'')  AdLsFld9Sign" +
                        ",isnull(PurcRtnMst_History.AdLsFld9Perc,0)  AdLsFld9Perc" +
                        ",isnull(PurcRtnMst_History.AdLsFld9Amt,0) AdLsFld9Amt" +
                        ",isnull(PurcRtnMst_History.AdLsFld9AcId,0)  AdLsFld9AcId" +
                        ",isnull(PurcRtnMst_History.AdLsFld9Formula,'')  AdLsFld9Formula" +
                        ", isnull(PurcRtnMst_History.CrtBy,0) CrtBy" +
                        ",PurcRtnMst_History.CrtDate CrtDate" +
                        ", isnull(PurcRtnMst_History.MdfBy,0) MdfBy" +
                        ",PurcRtnMst_History.MdfDate MdfDate" +
                        ", isnull(CrtByMst.UserName,'') CrtByUser" +
                        ",isnull(MdfByMst.UserName,'') MdfByUser" +
                        ", isnull(PurcRtnMst_History.IsDeleted, 0) IsDeleted " +
                        " From "+ GlobalVars.gCurDatabase + ".dbo.PurcRtnMst_History" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcRtnMst_History.AccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcRtnMst_History.BookId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcRtnMst_History.AgentId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = PurcRtnMst_History.HasteId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.DeptMst on DeptMst.DeptId = PurcRtnMst_History.DeptId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = PurcRtnMst_History.TransportId " +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst CrtByMst on CrtByMst.UserId = PurcRtnMst_History.CrtBy" +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst MdfByMst on MdfByMst.UserId = PurcRtnMst_History.MdfBy"+
                        whe +
                        " group by isnull(PurcRtnMst_History.PurcRtnId, 0),isnull(PurcRtnMst_History.Entry, '')" +
                        ",isnull(PurcRtnMst_History.Code, '')" +
                        ", isnull(PurcRtnMst_History.TaxType, '')" +
                        ",isnull(PurcRtnMst_History.Mode, '')" +
                        ", isnull(BookMst.AccName,'')" +
                        ",isnull(AccMst.AccName,'')" +
                        ",isnull(AgentMst.AccName,'')" +
                        ", isnull(HasteMst.HasteName,'')" +
                        ", isnull(DeptMst.DeptName,'')" +
                        ", isnull(TransportMst.TransportName,'')" +
                        ", isnull(PurcRtnMst_History.EntryFor, '')" +
                        ", isnull(PurcRtnMst_History.SerialChr, '')" +
                        ",isnull(PurcRtnMst_History.SerialNo, 0),PurcRtnMst_History.SerialDt" +
                        ", isnull(PurcRtnMst_History.DueDays, 0),DueDate" +
                        ", isnull(PurcRtnMst_History.PurcSerial, '')" +
                        ", isnull(PurcRtnMst_History.Reason, '')" +
                        ", isnull(PurcRtnMst_History.DocNo, ''),DocDt" +
                        ",isnull(PurcRtnMst_History.FromOrdChl, '')" +
                        ",  isnull(PurcRtnMst_History.BookId, 0)" +
                        ",isnull(PurcRtnMst_History.AccId, 0)" +
                        ", isnull(PurcRtnMst_History.AgentId, 0)" +
                        ",  isnull(PurcRtnMst_History.HasteId, 0)" +
                        ",isnull(PurcRtnMst_History.TransportId, 0)" +
                        ", isnull(PurcRtnMst_History.DeptId, 0)" +
                        ", isnull(PurcRtnMst_History.LrNo, 0),LrDt" +
                        ",  isnull(PurcRtnMst_History.ItemId, 0)" +
                        ",isnull(PurcRtnMst_History.Remarks, '')" +
                        ", isnull(PurcRtnMst_History.LocalOgs, '')" +
                        ",isnull(PurcRtnMst_History.AdjBills, '')" +
                        ",  isnull(PurcRtnMst_History.TAmt, 0)" +
                        ",isnull(PurcRtnMst_History.TAddAmt, 0)" +
                        ", isnull(PurcRtnMst_History.TDiscAmt, 0)" +
                        ",isnull(PurcRtnMst_History.TDisc1Amt, 0)" +
                        ", isnull(PurcRtnMst_History.TDisc2Amt, 0)" + 
                        ",isnull(PurcRtnMst_History.TVatAmt, 0)" +
                        ", isnull(PurcRtnMst_History.TCessAmt, 0)" +
                        ",isnull(PurcRtnMst_History.TSGstAmt, 0)" +
                        ",  isnull(PurcRtnMst_History.TCGstAmt, 0)" +
                        ",isnull(PurcRtnMst_History.TIGstAmt, 0)" +
                        ", isnull(PurcRtnMst_History.TGAmt, 0)" + 
                        ", isnull(PurcRtnMst_History.CstAcId, 0)" +
                        ",isnull(PurcRtnMst_History.CstPer, 0)" +
                        ",isnull(PurcRtnMst_History.CstAmt, 0)" +
                        ",  isnull(PurcRtnMst_History.LessAcId, 0)" +
                        ",isnull(PurcRtnMst_History.LessPer, 0)" +
                        ",  isnull(PurcRtnMst_History.LessAmt, 0)" +
                        ",isnull(PurcRtnMst_History.AddAcId, 0)" +
                        ",  isnull(PurcRtnMst_History.AddPer, 0)" +
                        ",isnull(PurcRtnMst_History.AddAmt, 0)" +
                        ",  isnull(PurcRtnMst_History.gAmt0, 0)" +
                        ",isnull(PurcRtnMst_History.gAmt4, 0)" +
                        ",isnull(PurcRtnMst_History.gAmt12, 0)" +
                        ", isnull(PurcRtnMst_History.gAmt5, 0)" +
                        ",isnull(PurcRtnMst_History.gAmt18, 0)" +
                        ", isnull(PurcRtnMst_History.gAmt28, 0)" +
                        ",  isnull(PurcRtnMst_History.Vat0Amt, 0)" +
                        ", isnull(PurcRtnMst_History.Vat4Amt, 0)" +
                        ",isnull(PurcRtnMst_History.Vat12Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.SGst0Amt, 0)" +
                        ",isnull(PurcRtnMst_History.SGst5Amt, 0)" +
                        ", isnull(PurcRtnMst_History.SGst12Amt, 0)" +
                        ",isnull(PurcRtnMst_History.SGst18Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.SGst28Amt, 0)" +
                        ",isnull(PurcRtnMst_History.Cess0Amt, 0)" +
                        ", isnull(PurcRtnMst_History.Cess4Amt, 0)" +
                        ",isnull(PurcRtnMst_History.Cess12Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.CGst0Amt, 0)" +
                        ",isnull(PurcRtnMst_History.CGst5Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.CGst12Amt, 0)" +
                        ",isnull(PurcRtnMst_History.CGst18Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.CGst28Amt, 0)" +
                        ",isnull(PurcRtnMst_History.IGst0Amt,0)" +
                        ", isnull(PurcRtnMst_History.IGst5Amt, 0)" +
                        ", isnull(PurcRtnMst_History.IGst12Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.IGst18Amt, 0)" +
                        ", isnull(PurcRtnMst_History.IGst28Amt, 0)" +
                        ",  isnull(PurcRtnMst_History.PrevRecAmt, 0)" +
                        ", isnull(PurcRtnMst_History.PrevTotAdd, 0)" +
                        ",  isnull(PurcRtnMst_History.PrevTotLess, 0)" +
                        ", isnull(PurcRtnMst_History.PrevReturnAmt, 0)" +
                        ",  isnull(PurcRtnMst_History.ReturnAmt, 0)" +
                        ",isnull(PurcRtnMst_History.NetAmt, 0)" +
                        ",  isnull(PurcRtnMst_History.TDSAmt, 0)" +
                        ",isnull(PurcRtnMst_History.TDSPer, 0)" +
                        ",  isnull(PurcRtnMst_History.TDSAcId, 0)" +
                        ",isnull(PurcRtnMst_History.PaybleAmt, 0)" +
                        ",  isnull(PurcRtnMst_History.TdsOnNetAmt, 0)" +
                        ",isnull(PurcRtnMst_History.PrevPurcRtnId, 0)" +
                        ", isnull(PurcRtnMst_History.Status, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld1Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld1Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld1Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld1Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld1AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld1Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld2Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld2Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld2Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld2Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld2AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld2Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld3Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld3Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld3Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld3Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld3AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld3Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld4Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld4Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld4Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld4Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld4AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld4Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld5Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld5Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld5Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld5Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld5AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld5Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld6Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld6Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld6Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld6Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld6AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld6Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld7Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld7Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld7Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld7Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld7AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld7Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld8Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld8Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld8Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld8Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld8AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld8Formula, '')" +
                        ",  isnull(PurcRtnMst_History.AdLsFld9Caption, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld9Sign, '')" +
                        ", isnull(PurcRtnMst_History.AdLsFld9Perc, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld9Amt, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld9AcId, 0)" +
                        ", isnull(PurcRtnMst_History.AdLsFld9Formula, '')" +
                        ",  isnull(PurcRtnMst_History.CrtBy,0),PurcRtnMst_History.CrtDate" +
                        ", isnull(PurcRtnMst_History.MdfBy,0),PurcRtnMst_History.MdfDate" +
                        ", isnull(CrtByMst.UserName,''),isnull(MdfByMst.UserName,'')" +
                        ", isnull(PurcRtnMst_History.IsDeleted, 0)" +
                        " order by isnull(PurcRtnMst_History.SerialNo,0)";
            }
            else if (cboModule.Text == "Bank/Cash/Journal")
            {
                // Bank, cash and journal history from BankMst_History, ordered by Voucher. There
                // are no AdLsFld slots; BookMst supplies the name returned as BankName, AccMst the
                // account name and AreaMst the area. Date, ChqDate and ClrDate are written without
                // a table prefix. AuditStatus follows the same rule as the other four modules, so
                // the grid shows the same three status words whichever module is run.
                qry = " Select  " +
                        " isnull(BankMst_History.BankId,0) BankId , case when (isnull(BankMst_History.MdfBy,0) = 0 OR isnull(BankMst_History.MdfBy,0) = '') then 'Original' " +
                        " else case when (isnull(BankMst_History.IsDeleted,0) = 2) then 'Deleted' else 'Modified' end end AuditStatus, " +
                        " isnull(BankMst_History.SlipId,0) SlipId" +
                        ",isnull(BankMst_History.Voucher,0) Voucher" +
                        ", isnull(BankMst_History.VoucherChr,'') VoucherChr" +
                        ",isnull(BankMst_History.Entry,'') Entry" +
                        ",isnull(BankMst_History.Mode,'') Mode" +
                        ", isnull(BookMst.AccName,'') BankName" +
                        ",isnull(AccMst.AccName,'') AccName" +
                        ", isnull(AreaMst.AreaName,'') AreaName" +
                        ", isnull(BankMst_History.AdjBill,'') AdjBill" +
                        ",isnull(BankMst_History.BillType,'') BillType" +
                        ", Date" +
                        ",isnull(BankMst_History.SlipNo,0) SlipNo" +
                        ",isnull(BankMst_History.BookId,0) BookId" +
                        ",isnull(BankMst_History.AreaId,0) AreaId" +
                        ",  isnull(BankMst_History.AccId,0) AccId" +
                        ",isnull(BankMst_History.RndOff,'') RndOff" +
                        ", isnull(BankMst_History.AcEffect,'') AcEffect" +
                        ",isnull(BankMst_History.ChqName,'') ChqName" +
                        ", isnull(BankMst_History.ChqBankId,0) ChqBankId" +
                        ",isnull(BankMst_History.ChqNo,0) ChqNo" +
                        ", ChqDate" +
                        ",ClrDate" +
                        ",isnull(BankMst_History.ExRate,0) ExRate" +
                        ",isnull(BankMst_History.Amount,0) Amount" +
                        ", isnull(BankMst_History.AdjAmt,0) AdjAmt" +
                        ",isnull(BankMst_History.UnAdjAmt,0) UnAdjAmt" +
                        ",  isnull(BankMst_History.AmountUSD,0) AmountUSD" +
                        ",isnull(BankMst_History.AdjAmtUSD,0) AdjAmtUSD" +
                        ", isnull(BankMst_History.UnAdjAmtUSD,0) UnAdjAmtUSD" +
                        ",isnull(BankMst_History.SlipTotAmtUSD,0) SlipTotAmtUSD" +
                        ",  isnull(BankMst_History.SlipTotAmt,0) SlipTotAmt" +
                        ",isnull(BankMst_History.AdjBills,0) AdjBills" +
                        ",isnull(BankMst_History.Remarks,'')" +
                        ",  isnull(BankMst_History.RtnFromBankId,0) RtnFromBankId" +
                        ", isnull(BankMst_History.RtnCharge,0) RtnCharge" +
                        ", isnull(BankMst_History.SrNo,0) SrNo" +
                        ",isnull(BankMst_History.ChqRtnId,0) ChqRtnId" +
                        ",isnull(BankMst_History.BranchId,0) BranchId" +
                        ", isnull(BankMst_History.RcptId,0) RcptId" +
                        ",isnull(BankMst_History.CurrencyId,0) CurrencyId" +
                        ", isnull(BankMst_History.CurrencyRate,0) CurrencyRate" +
                        ",  isnull(BankMst_History.Multi,0) Multi" +
                        ",isnull(BankMst_History.ReconcilePrevYr,0) ReconcilePrevYr" +
                        ", isnull(BankMst_History.CrtBy,0) CrtBy,BankMst_History.CrtDate CrtDate" +
                        ", isnull(BankMst_History.MdfBy,0) MdfBy,BankMst_History.MdfDate MdfDate" +
                        ", isnull(CrtByMst.UserName,'') CrtByUser,isnull(MdfByMst.UserName,'') MdfByUser" +
                        ", isnull(BankMst_History.IsDeleted, 0) IsDeleted " +
                        " From " + GlobalVars.gCurDatabase + ".dbo.BankMst_History" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = BankMst_History.AccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = BankMst_History.BookId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = BankMst_History.AreaId" +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst CrtByMst on CrtByMst.UserId = BankMst_History.CrtBy" +
                        " left join " + GlobalVars.gComDatabase + ".dbo.UserMst MdfByMst on MdfByMst.UserId = BankMst_History.MdfBy"+
                        whe +
                        " group by isnull(BankMst_History.BankId,0),isnull(BankMst_History.SlipId,0)" +
                        ",isnull(BankMst_History.Voucher,0)" +
                        ", isnull(BankMst_History.VoucherChr,'')" +
                        ",isnull(BankMst_History.Entry,'')" +
                        ",isnull(BankMst_History.Mode,'')" +
                        ", isnull(BookMst.AccName,'')" +
                        ",isnull(AccMst.AccName,'')" +
                        ", isnull(AreaMst.AreaName,'')" +
                        ", isnull(BankMst_History.AdjBill,'')" +
                        ",isnull(BankMst_History.BillType,'')" +
                        ", Date" +
                        ",isnull(BankMst_History.SlipNo,0)" +
                        ",isnull(BankMst_History.BookId,0)" +
                        ",isnull(BankMst_History.AreaId,0)" +
                        ",  isnull(BankMst_History.AccId,0)" +
                        ",isnull(BankMst_History.RndOff,'')" +
                        ", isnull(BankMst_History.AcEffect,'')" +
                        ",isnull(BankMst_History.ChqName,'')" +
                        ", isnull(BankMst_History.ChqBankId,0)" +
                        ",isnull(BankMst_History.ChqNo,0)" +
                        ", ChqDate" +
                        ",ClrDate" +
                        ",isnull(BankMst_History.ExRate,0)" +
                        ",isnull(BankMst_History.Amount,0)" +
                        ", isnull(BankMst_History.AdjAmt,0)" +
                        ",isnull(BankMst_History.UnAdjAmt,0)" +
                        ",  isnull(BankMst_History.AmountUSD,0)" +
                        ",isnull(BankMst_History.AdjAmtUSD,0)" +
                        ", isnull(BankMst_History.UnAdjAmtUSD,0)" +
                        ",isnull(BankMst_History.SlipTotAmtUSD,0)" +
                        ",  isnull(BankMst_History.SlipTotAmt,0)" +
                        ",isnull(BankMst_History.AdjBills,0)" +
                        ",isnull(BankMst_History.Remarks,'')" +
                        ",  isnull(BankMst_History.RtnFromBankId,0)" +
                        ", isnull(BankMst_History.RtnCharge,0)" +
                        ", isnull(BankMst_History.SrNo,0)" +
                        ",isnull(BankMst_History.ChqRtnId,0)" +
                        ",isnull(BankMst_History.BranchId,0)" +
                        ", isnull(BankMst_History.RcptId,0)" +
                        ",isnull(BankMst_History.CurrencyId,0)" +
                        ", isnull(BankMst_History.CurrencyRate,0)" +
                        ",  isnull(BankMst_History.Multi,0)" +
                        ",isnull(BankMst_History.ReconcilePrevYr,0)" +
                        ", isnull(BankMst_History.CrtBy,0),BankMst_History.CrtDate" +
                        ", isnull(BankMst_History.MdfBy,0),BankMst_History.MdfDate" +
                        ", isnull(CrtByMst.UserName,''),isnull(MdfByMst.UserName,'')" +
                        ", isnull(BankMst_History.IsDeleted, 0) " +
                        " order by isnull(BankMst_History.Voucher,0)";
            }
            // A new table on every Show, so columns from a previous module's query do not carry
            // over when the module changes between runs.
            DataTable dt = new DataTable();
            // Runs the chosen query text; the table it leaves is the one every later step works
            // on.
            BaseClass.FillTable(dt, qry);

            // Base-class step that receives the filled table before totals, titles and grouping
            // are set up.
            base.GetCustomFields(dt);
            
            // SumRowFieldNames and TitleRows are emptied first, so each Show has only its own
            // total columns and title rows.
            SumRowFieldNames.Clear();
            TitleRows.Clear();
            // Colour name for the total row group, assigned again on every Show.
            SumRowGroupColorName = "LightBlue";
            // After the clear above, this is the single total entry per run: column name "Amt",
            // operation "Sum", format "0.00".
            SumRowFieldNames.Add(new string[] { "Amt", "Sum", "0.00" });

            // Company name in upper case for the first title row, so "abc traders" becomes "ABC
            // TRADERS".
            string fcName = GlobalVars.gcCompName.ToUpper();
            // First address line, taken through the Tostring extension, for the second title row.
            string tcAdd1= GlobalVars.gcCompAdd1.Tostring();
            
            // Default text of the third title row, with both dates in the current culture's short
            // date form; it is replaced below when RepTitleXML is not blank.
            string tcRepHead = "Delivery Load Detail For the Period " + FDate.ToShortDateString() + " To " + TDate.ToShortDateString();
            
            // Each title row is an array of text, font name, size, colour, an empty fifth entry
            // and style. Row order matters: the heading must stay the third row added, because it
            // is addressed later as TitleRows[2].
            TitleRows.Add(new String[] { fcName, "verdana", "20", "Black", "", "Bold" });
            TitleRows.Add(new String[] { tcAdd1, "Arial New", "15", "Black", "", "Bold" });
            // Heading row at size 10 in DarkGreen; its style entry is empty while the two rows
            // above use "Bold".
            TitleRows.Add(new String[] { tcRepHead, "Arial New", "10", "DarkGreen", "", "" });
            
            // dt is passed by ref, so this call may replace the table; the binding below uses
            // whatever dt refers to after it returns.
            base.ResetGroupBy(ref dt);
            // Called with true before the data is bound and with false after it; the two calls
            // surround SetDataBinding and must keep that order.
            base.SetGridLayoutFromXMLString(true);
            // Checked after the layout call with true, so the value RepTitleXML holds at this
            // point decides the heading. A blank or whitespace-only value keeps the default
            // heading built above.
            if (RepTitleXML.Tostring().Trim() != "")
            {
                // Replaces only the text of the third title row and keeps its font, size and
                // colour. The period suffix is rebuilt from FDate and TDate, so a saved title
                // "Sales Audit" reads "Sales Audit For the Period" followed by the two dates.
                TitleRows[2][0] = RepTitleXML + " For the Period " + FDate.ToShortDateString() + " To " + TDate.ToShortDateString();
            }
            // Binds the grid to dt's default DataView with an empty data member, after the titles
            // and the total entry are registered.
            gridControl1.SetDataBinding(dt.DefaultView, string.Empty);
            // Second layout pass, run once the grid is bound to the new data.
            base.SetGridLayoutFromXMLString(false);
            // The grand total row is added last, after binding and both layout passes.
            base.SetGrandTotalRow();
        }

    }
}

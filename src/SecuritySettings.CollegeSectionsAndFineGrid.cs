/*
 * Handles the events of a settings page with thirteen tabbed sections. A college change rebuilds
 * the user, batch, header and ledger lists, then reruns a long chain of loaders and change
 * handlers. A tab change shows one section and decides which save buttons are visible. An
 * absent-fine grid, six weekdays by the day's hour count, is built by bindspread, written back by
 * save_btn_Click with one SQL statement per weekday, and wiped by delete_btn_Click. All three take
 * the hour count from the largest No_of_hrs_per_day in PeriodAttndSchedule and share class-level
 * fields for data access and loop counters; most handlers end silently on an exception.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FarPoint.Web.Spread;
using System.Globalization;
public partial class SecuritySettings : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region "event handler"

    /// <summary>
    /// Switching to the absentees option re-enables the three number-type radio buttons that the
    /// general option turns off.
    /// </summary>
    protected void rbabsentees_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            rbadmno.Enabled = true;
            rbregno.Enabled = true;
            rbrollno.Enabled = true;
        }
        catch
        {
        }
    }

    /// <summary>
    /// The general option disables the three number-type radio buttons and also unchecks them, so
    /// no earlier choice stays selected while they are unavailable.
    /// </summary>
    protected void rbgeneral_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            rbadmno.Enabled = false;
            rbregno.Enabled = false;
            rbrollno.Enabled = false;
            rbadmno.Checked = false;
            rbregno.Checked = false;
            rbrollno.Checked = false;
        }
        catch
        {
        }
    }

    #region college change event

    protected void ddlcollege_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The hour entry is cleared before the try, so it is empty even when a later step throws
        // and the catch ends the handler.
        txt_attn_hour.Text = string.Empty;
        #region user

        try
        {
            string query = string.Empty;
            // The list is cleared up front; when the query returns no rows it stays empty instead
            // of showing the previous college's users.
            ddluser.Items.Clear();
            // Individual mode lists users of the selected college whose group_code is '0', '-1' or
            // empty; group mode lists every group in groupmaster, aliased to the same user_code
            // and user_id columns so one binding serves both.
            if (rdb_ind.Checked)
            {
                // NumericCode throws for a college value that is not an integer, which ends the
                // whole handler through the catch at its end.
                query = "select distinct user_code,user_id from usermaster where college_code=" + NumericCode(ddlcollege.SelectedItem.Value) + "  and group_code in('0','-1','')  order by user_id";
            }
            else if (rdb_grp.Checked)
            {
                query = "select distinct group_code as user_code,groupname as user_id from groupmaster  order by groupname";
            }

            DataSet dsnew = dasri.select_method_wo_parameter(query, "Text");
            if (dsnew.Tables[0].Rows.Count > 0)
            {
                ddluser.DataSource = dsnew;
                ddluser.DataValueField = "user_code";
                ddluser.DataTextField = "user_id";
                ddluser.DataBind();
            }

            loadbatch();

            #endregion

            #region appforn

            #region header
            // The college value is normalised by NumericCode before it enters the SQL, e.g. ' 013
            // ' becomes 13.
            string headquery = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = " + NumericCode(ddlcollege.SelectedValue) + "";
            DataSet dsapplication = dasri.select_method_wo_parameter(headquery, "Text");
            // These four lists are cleared before the bind, so they stay empty when the college
            // has no headers.
            ddleappheader.Items.Clear();
            ddleappledger.Items.Clear();
            ddl_admissionH.Items.Clear();
            ddl_admissionL.Items.Clear();
            if (dsapplication.Tables.Count > 0 && dsapplication.Tables[0].Rows.Count > 0)
            {
                ddleappheader.DataSource = dsapplication;
                ddleappheader.DataTextField = "HeaderName";
                ddleappheader.DataValueField = "HeaderPK";
                ddleappheader.DataBind();
                // The admission header list is bound to the same header rows, and its change
                // handler is run at once for the newly selected first header.
                ddl_admissionH.DataSource = dsapplication;
                ddl_admissionH.DataTextField = "HeaderName";
                ddl_admissionH.DataValueField = "HeaderPK";
                ddl_admissionH.DataBind();
                ddl_admissionH_SelectedIndexChanged(sender, e);

                #endregion

                #region ledger

                // After DataBind the first header is selected, so the ledger list shows only
                // mode-0 ledgers of the selected college under that header.
                string ledgerquery = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = " + NumericCode(ddlcollege.SelectedValue) + " and L.HeaderFK in (" + NumericCode(ddleappheader.SelectedItem.Value) + ")";
                DataSet dsledger = dasri.select_method_wo_parameter(ledgerquery, "text");

                if (dsapplication.Tables.Count > 0 && dsapplication.Tables[0].Rows.Count > 0)
                {
                    ddleappledger.DataSource = dsledger;
                    ddleappledger.DataTextField = "ledgername";
                    ddleappledger.DataValueField = "ledgerpk";
                    ddleappledger.DataBind();
                }
                #endregion
            }
            #endregion
            // The calls below reload the remaining sections for the new college. Several change
            // handlers are called directly right after the list they read is bound, e.g.
            // ddlCOmpCOurse_IndexChange after BindCOmpCourse, so this order has to be kept.
            ddlexamapptype_SelectedIndexChanged(sender, e);
            loadfinyear();
            load_feetype();
            loadheader();
            loadled();

            loadtapal_header();
            loadtapal_ledger();
            loadFineHeader();
            loadFineLedger();
            loadFineHeaderreamd();
            bindBtch();
            binddeg();
            bindBtchRe();
            binddegRe();
            binddept();
            loadTransportHeader();
            loadTransportLedger();
            loadMessHeader();
            loadMessLedger();

            loadOtherCOlleges(sender, e);
            bindcolltype();
            collegebankAdmission();
            ddltype_college_Changed(sender, e);
            ddlapplicationcode_colltype_college_Changed(sender, e);
            ddlapplicatonno_colltype_changed(sender, e);
            educationLevel();
            loadAppLedger();
            loadstream();
            educationLevel();
            loadAppLedger();
            // Convert.ToString turns a missing session value into an empty string rather than
            // null.
            bindMulTerm(Convert.ToString(Session["usercode"]));
            getSALTandKEY();
            getWebsitePayment();
            getAdmGenOnRcpt();
            bindsubject();
            bind_mess();
            loadleave();
            bind_store();
            popstype();
            bindalternatesubject();
            BindTc_grid();
            //For Include Department in HR Settings
            loadhrdept();
            // After loadhrdept refills the department list, its check box and summary text are
            // reset to the unselected state.
            cbhrdept.Checked = false;
            txthrdept.Text = "--Select--";
            BindCOmpCourse();
            BindCOmpType();
            ddlCOmpCOurse_IndexChange(sender, e);
            bindModerEduLevel();
            ddlModerApplicableEduLevel_IndexChange(sender, e);
            loadMainJrHed();
            BindClassifyBatchYear();
            drp_edulevel_SelectedIndexChanged(sender, e);
            drp_edu_SelectedIndexChanged(sender, e);
            ddlminicamode_SelectedIndexChanged(sender, e);
            ddlmarksheetaddSelectedIndexChanged(sender, e);
            ddlmodmarkchange(sender, e);
            failgradechange(sender, e);
            drpmaxexternalmark(sender, e);
            ExamAppCheck();
            loadfinanceyearCOE();
            loadOnlineHeadersCOE();
            binddegree();
            BindExamYear();
            BindExamMonth();
            // The exam-period and result-publish years are the college's exam years too.
            foreach (DropDownList yearList in new[] { ddlemyear, ddlExamYearResult })
            {
                // New ListItem objects are created for each list, so selecting an entry in one
                // list does not set the Selected flag on an item the other lists share.
                yearList.Items.Clear();
                foreach (ListItem year in ddlRevalExamYear.Items)
                    yearList.Items.Add(new ListItem(year.Text, year.Value));
            }
            loadfromyear();
            loadfinanceyear();
            //new Finance settings
            loadOnlineHeaders();
            loadOnlineLedgers();

            bindAttendanceHourSetting();
            bindtemple();
            GridBind();
            CheckDate();
            PFNo();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Fills the batch lists of the moderation and fail-grade settings with the students' batch
    /// years, newest first.
    /// </summary>
    private void loadbatch()
    {
        // Both lists bind the same DataSet held in the shared ds field; because they are cleared
        // first, an exception leaves them empty.
        try
        {
            ddlmodbatch.Items.Clear();
            ddlfailbatch.Items.Clear();
            ds = d2.BindBatch();
            foreach (DropDownList batchList in new[] { ddlmodbatch, ddlfailbatch })
            {
                batchList.DataSource = ds;
                batchList.DataTextField = "batch_year";
                batchList.DataValueField = "batch_year";
                batchList.DataBind();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns the invariant text of a 64-bit integer for pasting into SQL: spaces are trimmed and
    /// a leading sign is allowed, and anything else throws FormatException. For example ' 007 '
    /// gives "7" and '-1' gives "-1"; null or empty text throws.
    /// </summary>
    private static string NumericCode(string value)
    {
        string code = (value ?? string.Empty).Trim();
        long number;
        if (!long.TryParse(code, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            throw new FormatException("Invalid code value.");
        return number.ToString(CultureInfo.InvariantCulture);
    }

    #endregion
    #endregion

    #region delete text

    protected void delete_btn_Click(object sender, EventArgs e)
    {
        try
        {
            // The grid width comes from the largest hours-per-day in the schedule; an empty or
            // non-numeric result makes Convert.ToInt16 throw, and the catch ends the delete
            // without touching the table.
            str_hour = dasri.GetFunctionv("select max(No_of_hrs_per_day) from PeriodAttndSchedule");
            hours_val = Convert.ToInt16(str_hour);

            // Rows 0 to 5 are the six weekdays and columns 1 to hours hold the amounts; column 0
            // keeps the day names.
            for (loop_val_row = 0; loop_val_row < 6; loop_val_row++)
            {
                for (loop_val_col = 1; loop_val_col <= hours_val; loop_val_col++)
                {
                    fine_spread.Sheets[0].Cells[loop_val_row, loop_val_col].Text = "";
                }
            }

            // The delete has no condition, so every day's stored amounts are removed before the
            // grid is rebuilt from the empty table.
            insupdvalue = dasri.update_method_wo_parameter("delete from absent_fine_amt ", "Text");
            bindspread();
            // The message is set only after the delete and rebind finish, so an exception shows
            // nothing.
            imgAlert.Visible = true;
            lbl_alert.Text = "Deleted successfully";
        }
        catch
        {
        }
    }

    #endregion

    #region index changed event for settings

    protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
    {
        // clearDivisions runs outside the try, so the chosen section is shown even if a later step
        // here fails.
        clearDivisions();

        try
        {
            // Default button state for every tab: the two general save buttons shown, the finance
            // and COE saves hidden. The index checks below override it for tabs 3 and 4.
            btnsave.Visible = true;
            btnfin_save.Visible = false;
            btnsave_coe.Visible = false;
            save_btn.Visible = true;
            if (TabContainer1.SelectedIndex == 2)
            {
                btnsave.Visible = true;
                btnsave_coe.Visible = false;
                // The fine grid is rebuilt from the table each time its tab opens, so edits that
                // were never saved are lost.
                bindspread();
            }
            if (TabContainer1.SelectedIndex == 5)
            {
                btnsave.Visible = true;
            }
            else
            {
                btnsave.Visible = true;
            }
            if (TabContainer1.SelectedIndex == 3)
            {
                btnsave.Visible = true;
                btnfin_save.Visible = true;
                save_btn.Visible = false;
                btnsave_coe.Visible = false;
            }
            if (TabContainer1.SelectedIndex == 4)
            {
                btnsave.Visible = false;
                btnfin_save.Visible = false;
                save_btn.Visible = false;
                btnsave_coe.Visible = true;
            }
            if (TabContainer1.SelectedIndex == 7)
            {
                // The purpose list is cleared and refilled on each visit, so repeat visits do not
                // duplicate its six entries.
                ddlmainpurpose.Items.Clear();
                ddlmainpurpose.Items.Add("---Select---");
                ddlmainpurpose.Items.Add("Attendance");
                ddlmainpurpose.Items.Add("CAM");
                ddlmainpurpose.Items.Add("Finance");
                ddlmainpurpose.Items.Add("University Result");
                ddlmainpurpose.Items.Add("Attendance Cummulative");
                bindtemple();
                // Opening the section starts a new template, even after one was saved.
                panelsms.Visible = true;

            }
            if (TabContainer1.SelectedIndex == 8)
            {
                setLabelText();
            }
            if (TabContainer1.SelectedIndex == 12)
            {
                div13Invigilation.Visible = true;
                CycleTest();
            }
        }
        catch
        {
        }
    }
    #region Used For Tabpanel Clear
    /// <summary>
    /// Hides all thirteen sections and gives every tab button the normal colour, then shows the
    /// section for TabContainer1.SelectedIndex and gives its button the highlight colour. An index
    /// outside 0 to 12 leaves every section hidden.
    /// </summary>
    public void clearDivisions()
    {
        div1WebFormRights.Visible = false;
        div2Settings.Visible = false;
        div3FineAmount.Visible = false;
        div4FinPrintSet.Visible = false;
        div5COE.Visible = false;
        div6Attendance.Visible = false;
        div7TransRemind.Visible = false;
        div8SMS.Visible = false;
        div9Admission.Visible = false;
        div10Hr.Visible = false;
        div11UserDeg.Visible = false;
        div12WebPay.Visible = false;
        div13Invigilation.Visible = false;
        btnWebRights_0.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnSettings_1.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnFineAmt_2.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnFinancePrint_3.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnCOE_4.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnAttendance_5.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnTransRemind_6.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnSMSTemp_7.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnAdmissionProc_8.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnHRSettings_9.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnUserDegRights_10.BackColor = ColorTranslator.FromHtml("#A537D1");
        btnWebsitePayment_11.BackColor = ColorTranslator.FromHtml("#A537D1");
        btninvigilation_12.BackColor = ColorTranslator.FromHtml("#A537D1");

        switch (TabContainer1.SelectedIndex)
        {
            case 0:
                div1WebFormRights.Visible = true;
                btnWebRights_0.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 1:
                div2Settings.Visible = true;
                btnSettings_1.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 2:
                div3FineAmount.Visible = true;
                btnFineAmt_2.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 3:
                div4FinPrintSet.Visible = true;
                btnFinancePrint_3.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 4:
                div5COE.Visible = true;
                btnCOE_4.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 5:
                div6Attendance.Visible = true;
                btnAttendance_5.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 6:
                div7TransRemind.Visible = true;
                btnTransRemind_6.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 7:
                div8SMS.Visible = true;
                btnSMSTemp_7.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 8:
                div9Admission.Visible = true;
                btnAdmissionProc_8.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 9:
                div10Hr.Visible = true;
                btnHRSettings_9.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 10:
                div11UserDeg.Visible = true;
                btnUserDegRights_10.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 11:
                div12WebPay.Visible = true;
                btnWebsitePayment_11.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;
            case 12:
                div13Invigilation.Visible = true;
                btninvigilation_12.BackColor = ColorTranslator.FromHtml("#EB162C");
                break;

        }
    }
    #endregion
    #endregion
    #region save
    protected void save_btn_Click(object sender, EventArgs e)
    {
        try
        {
            // Commits the grid's pending edits before its cells are read below.
            fine_spread.SaveChanges();
            // An empty or non-numeric hour count makes Convert.ToInt16 throw, which the catch
            // reports as Not Saved.
            str_hour = dasri.GetFunctionv("select max(No_of_hrs_per_day) from PeriodAttndSchedule");
            hours_val = Convert.ToInt16(str_hour);

            for (loop_val_row = 0; loop_val_row < 6; loop_val_row++)
            {
                // The accumulators and the hour counter restart for each weekday, so every row
                // builds its own statement.
                temp = ""; hrandval = ""; hr_val = "";
                count = 0;
                // The day name sits in column 0, as bindspread writes it. Single quotes are doubled
                // so the day text stays inside the quoted SQL literal below.
                day_val = (fine_spread.Sheets[0].Cells[loop_val_row, 0].Text ?? string.Empty).Replace("'", "''");
                for (loop_val_col = 1; loop_val_col <= hours_val; loop_val_col++)
                {
                    count++;
                    // Worked example with three hours and cells '10', blank and 'x': hr_val
                    // becomes 'hr1,hr2,hr3', temp '10,0,0' and hrandval 'hr1=10,hr2=0,hr3=0'.
                    amt_val = fine_spread.Sheets[0].Cells[loop_val_row, loop_val_col].Text;
                    if (amt_val.Trim() == "")
                        amt_val = "0";
                    double amtNumber;
                    // Text that is blank or not a number under the invariant culture is saved as
                    // 0, so the values pasted into the SQL stay numeric; text that parses is kept
                    // exactly as typed.
                    if (!double.TryParse(amt_val.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out amtNumber))
                        amt_val = "0";

                    if (temp == "")
                    {
                        hr_val = "hr" + count;
                        temp = amt_val;
                        hrandval = "hr" + count + "=" + amt_val + "";
                    }
                    else
                    {
                        hr_val = hr_val + ",hr" + count + "";
                        temp = temp + "," + amt_val + "";
                        hrandval = hrandval + ",hr" + count + "=" + amt_val + "";
                    }
                }
                // temp is empty only when the hour count is zero or less, and then no statement is
                // sent for the day.
                if (temp != "")
                {
                    DataSet ds_sel;
                    // An existing row for the day is updated with hrandval; otherwise a row is
                    // inserted with the hr_val column list and the temp values, both in the same
                    // hour order.
                    ds_sel = dasri.select_method_wo_parameter("select * from absent_fine_amt where day_value='" + day_val + "'", "Text");
                    if (ds_sel.Tables[0].Rows.Count > 0)
                    {
                        insupdvalue = dasri.update_method_wo_parameter("update absent_fine_amt set " + hrandval + " where day_value='" + day_val + "'", "Text");
                    }
                    else
                    {
                        insupdvalue = dasri.update_method_wo_parameter("insert into absent_fine_amt(day_value," + hr_val + ") values('" + day_val + "'," + temp + ")", "Text");
                    }
                }
            }
            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";
        }
        catch
        {
            // Any exception, including one from a database call, is reported as Not Saved, but the
            // days written before the failure stay in the table.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }
    #endregion

    #region bindspread

    /// <summary>
    /// Builds the fine grid. Column 0 holds the weekday names and columns 1 to hours take numbers
    /// through a DoubleCellType, where hours is the largest No_of_hrs_per_day, or 0 when that
    /// lookup is blank. Stored amounts are then copied into the matching day rows.
    /// </summary>
    public void bindspread()
    {
        try
        {
            fine_spread.ActiveSheetView.ColumnHeader.DefaultStyle.Font.Name = "Book Antiqua";
            fine_spread.ActiveSheetView.ColumnHeader.DefaultStyle.Font.Size = FontUnit.Medium;
            fine_spread.ActiveSheetView.ColumnHeader.DefaultStyle.Font.Bold = true;
            fine_spread.ActiveSheetView.RowHeader.DefaultStyle.Font.Name = "Book Antiqua";
            fine_spread.ActiveSheetView.RowHeader.DefaultStyle.Font.Size = FontUnit.Medium;
            fine_spread.ActiveSheetView.RowHeader.DefaultStyle.Font.Bold = true;
            fine_spread.ActiveSheetView.DefaultStyle.Font.Name = "Book Antiqua";
            fine_spread.ActiveSheetView.DefaultStyle.Font.Size = FontUnit.Medium;
            fine_spread.Sheets[0].SheetCorner.Cells[0, 0].Text = "S.No";
            StyleInfo fine = new StyleInfo();
            fine.Font.Size = 10;
            fine.Font.Bold = true;
            fine_spread.Sheets[0].SheetCornerStyle = new StyleInfo(fine);
            fine_spread.Sheets[0].AllowTableCorner = true;
            fine_spread.Sheets[0].AutoPostBack = false;
            fine_spread.Sheets[0].RowHeader.Visible = false;
            fine_spread.Sheets[0].SheetCorner.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
            fine_spread.Sheets[0].Columns[0].Width = 100;
            fine_spread.Sheets[0].Columns[0].HorizontalAlign = HorizontalAlign.Left;
            fine_spread.Sheets[0].ColumnHeader.Cells[0, 0].Text = " ";
            fine_spread.CommandBar.Visible = false;
            fine_spread.Sheets[0].SheetCorner.Columns[0].Width = 100;
            int hours;
            int coltot;
            string str_hour = string.Empty;
            string schorder = string.Empty;
            str_hour = dasri.GetFunctionv("select max(No_of_hrs_per_day) from PeriodAttndSchedule");
            // A blank lookup gives a grid with only the day-name column.
            if (str_hour.Trim() != "" && str_hour != " ")
            {
                hours = Convert.ToInt16(str_hour);
            }
            else
            {
                hours = 0;
            }
            schorder = dasri.GetFunctionv("select schorder from PeriodAttndSchedule");
            if (schorder.Trim() != "" && schorder != " ")
            {
                Convert.ToInt16(schorder);
            }
            // One extra column holds the day names, e.g. 7 hours give 8 columns.
            fine_spread.Sheets[0].ColumnCount = hours + 1;
            fine_spread.Sheets[0].DefaultStyle.HorizontalAlign = HorizontalAlign.Center;

            FarPoint.Web.Spread.DoubleCellType dt = new FarPoint.Web.Spread.DoubleCellType();
            dt.ErrorMessage = "Enter Valid Amount";
            for (coltot = 1; coltot <= hours; coltot++)
            {
                fine_spread.Sheets[0].ColumnHeader.Cells[0, coltot].Text = coltot.ToString();
                fine_spread.Sheets[0].ColumnHeader.Columns[coltot].Width = 40;
                // The double cell type rejects non-numeric input and shows the message set above.
                fine_spread.Sheets[0].Columns[coltot].CellType = dt;
            }
            fine_spread.Sheets[0].RowHeader.DefaultStyle.HorizontalAlign = HorizontalAlign.Left;
            // The grid has six rows, Monday to Saturday, and save_btn_Click and delete_btn_Click
            // walk the same six rows.
            fine_spread.Sheets[0].RowCount = 6;
            fine_spread.Sheets[0].Cells[0, 0].Text = "Monday";
            fine_spread.Sheets[0].Cells[1, 0].Text = "Tuesday";
            fine_spread.Sheets[0].Cells[2, 0].Text = "Wednesday";
            fine_spread.Sheets[0].Cells[3, 0].Text = "Thursday";
            fine_spread.Sheets[0].Cells[4, 0].Text = "Friday";
            fine_spread.Sheets[0].Cells[5, 0].Text = "Saturday";

            DataSet dscoltot = dasri.select_method_wo_parameter("select *from absent_fine_amt", "Text");

            // Each result row goes to the sheet row of its day_value (none when no row has that
            // day), and result column k to spread column k (1..hours). A stored "0" is left
            // blank, so zero and unset look the same.
            for (int row = 0; row < dscoltot.Tables[0].Rows.Count; row++)
            {
                int dayRow = 0;
                // Worked example: a stored row with day_value 'Wednesday' stops the search at
                // dayRow 2. A value matching no name runs it to 6, which skips the copy loop. The
                // comparison is exact, including case.
                while (dayRow < 6 && fine_spread.Sheets[0].Cells[dayRow, 0].Text != Convert.ToString(dscoltot.Tables[0].Rows[row]["day_value"]))
                    dayRow++;
                for (coltot = 1; coltot <= hours && dayRow < 6; coltot++)
                {
                    // A null column value converts to empty text and is written to the cell as
                    // blank.
                    if (dscoltot.Tables[0].Rows[row][coltot].ToString() != "0")
                    {
                        fine_spread.Sheets[0].Cells[dayRow, coltot].Text = dscoltot.Tables[0].Rows[row][coltot].ToString();
                    }
                }
            }
        }
        catch
        {
        }
    }

    #endregion

    #region checkedchange event txtmark

    /// <summary>
    /// The original-mark option hides the mark label and entry box.
    /// </summary>
    protected void btn_originalmark_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            lblmark.Visible = false;
            txtmark.Visible = false;
        }
        catch
        {
        }
    }

    /// <summary>
    /// The converted-mark option shows the mark label and the entry box that the original-mark
    /// option hides.
    /// </summary>
    protected void btn_convertmark_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            lblmark.Visible = true;
            txtmark.Visible = true;
        }
        catch
        {
        }
    }

    #endregion
}

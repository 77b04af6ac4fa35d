/*
 * Code-behind for a settings page. It fills the header and ledger dropdowns for the selected
 * college, and it shows certificate format choices with the formats saved in Master_Settings
 * preselected. It saves the IT period, PAN/TAN and each user's professional tax period into
 * New_InsSettings with "update if it exists, else insert" statements. It also keeps a list of IT
 * slabs: new slabs are held in Session["dtitset"], and existing rows of HR_ITCalculationSettings
 * are updated once a grid row has been clicked. The loaders share the page field ds. txtItCalPk is
 * the switch between adding and updating: grditset_rowcommand fills it, and btnadditset_click
 * reads it and then clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DravanoDataAccess;
using System.Drawing;

public partial class SecuritySettings : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Refills ddlMainJrLed with the LedgerMode 0 ledgers that belong to the college in ddlcollege
    /// and to the header selected in ddlMainJrHed.
    /// </summary>
    public void loadMainJrLed()
    {
        try
        {
            string usercode = Convert.ToString(Session["usercode"]);
            // collegecode1 is used only when ddlcollege has no items. Otherwise the selected
            // college value wins.
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }

            // The list is cleared before the header check. With no headers, or when the query
            // returns nothing, the list ends empty instead of keeping the ledgers of an earlier
            // header.
            ddlMainJrLed.Items.Clear();
            if (ddlMainJrHed.Items.Count > 0)
            {
                // Both codes pass through SqlNumber, so the query text only ever holds digits and
                // an optional minus sign, and the IN list holds exactly one header.
                string strQry = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0" +
                                "   AND L.CollegeCode = " + SqlNumber(collegecode) + " and L.HeaderFK in (" +
                                SqlNumber(ddlMainJrHed.SelectedItem.Value) + ")";
                // The result goes into the shared page field ds, replacing whatever an earlier
                // loader left there.
                ds = d2.select_method_wo_parameter(strQry, "Text");
                // Checking Tables.Count first keeps Tables[0] from throwing when the call returns
                // no table.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // LedgerPK becomes the item value and LedgerName the visible text, so
                    // SelectedValue later yields the ledger key.
                    ddlMainJrLed.DataSource = ds;
                    ddlMainJrLed.DataTextField = "LedgerName";
                    ddlMainJrLed.DataValueField = "LedgerPK";
                    ddlMainJrLed.DataBind();
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Rebuilds the other ledger list whenever the user picks another header in ddlOtherJrHed.
    /// </summary>
    protected void ddlOtherJrHed_OnSelected(object sender, EventArgs e)
    {
        try
        {
            loadOtherJrLed();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Binds every header of the college chosen in ddl_otColleges, then calls loadOtherJrLed so the
    /// ledger list matches the header that is selected after binding.
    /// </summary>
    public void loadOtherJrHed()
    {
        try
        {
            string usercode = Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            // Unlike loadMainJrLed, the college comes from ddl_otColleges, with collegecode1 as
            // the fallback when that list is empty.
            if (ddl_otColleges.Items.Count > 0)
            {
                collegecode = ddl_otColleges.SelectedItem.Value;
            }

            ddlOtherJrHed.Items.Clear();
            string strQry = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = " + SqlNumber(collegecode) + "";
            ds = d2.select_method_wo_parameter(strQry, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlOtherJrHed.DataSource = ds;
                ddlOtherJrHed.DataTextField = "HeaderName";
                ddlOtherJrHed.DataValueField = "HeaderPK";
                ddlOtherJrHed.DataBind();

                // Called only after DataBind, when the first bound header is the selected one, so
                // the ledger query has a header value to filter on.
                loadOtherJrLed();
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Follows the same steps as loadMainJrLed, but reads ddl_otColleges and ddlOtherJrHed and
    /// fills ddlOtherJrLed.
    /// </summary>
    public void loadOtherJrLed()
    {
        try
        {
            string usercode = Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddl_otColleges.Items.Count > 0)
            {
                collegecode = ddl_otColleges.SelectedItem.Value;
            }
            ddlOtherJrLed.Items.Clear();
            // Without a header there is nothing to filter by, so the ledger list stays empty.
            if (ddlOtherJrHed.Items.Count > 0)
            {

                string strQry = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0" +
                                "   AND L.CollegeCode = " + SqlNumber(collegecode) + " and L.HeaderFK in (" + SqlNumber(ddlOtherJrHed.SelectedItem.Value) + ")";
                ds = d2.select_method_wo_parameter(strQry, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddlOtherJrLed.DataSource = ds;
                    ddlOtherJrLed.DataTextField = "LedgerName";
                    ddlOtherJrLed.DataValueField = "LedgerPK";
                    ddlOtherJrLed.DataBind();
                }
            }
        }
        catch
        {
        }

    }
    //transfer certificate Format grid
    protected void BindTc_grid()
    {
        // Binds certificateformat_grid with the college's certificates and fills each row's format
        // dropdown. It then selects the format saved for that certificate in Master_Settings.
        try
        {
            string college = ddlcollege.SelectedValue;
            // Clearing first means a college with no certificates shows an empty grid, not the
            // rows of the college shown before.
            certificateformat_grid.DataSource = null;
            certificateformat_grid.DataBind();
            DataSet ds = d2.select_method_wo_parameter("select distinct Certificate_ID,CertificateName,CertifcateFormat from CertificateNameDetail where Collegecode='" + SqlText(ddlcollege.SelectedItem.Value) + "'", "TEXT");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                certificateformat_grid.DataSource = ds.Tables[0];
                certificateformat_grid.DataBind();
                // dtformat is the item source for the dropdowns. Its Text column is shown and its
                // value column holds the zero-based format number, so "Format 1" carries the value
                // "0".
                DataTable dtformat = new DataTable();
                dtformat.Columns.Add("Text");
                dtformat.Columns.Add("value");
                for (int grdrows = 0; grdrows < certificateformat_grid.Rows.Count; grdrows++)
                {
                    // The same table is cleared and refilled for every grid row, so every dropdown
                    // gets an identical list.
                    dtformat.Clear();
                    for (int format = 0; format < 8; format++)// 8 formats
                    {
                        DataRow dr = dtformat.NewRow();
                        dr[0] = "Format " + Convert.ToString(format + 1);
                        dr[1] = Convert.ToString(format);
                        dtformat.Rows.Add(dr);
                    }

                    // The row template must hold a DropDownList with the ID ddlFormattype. If it
                    // does not, the as cast yields null, the next line throws into the empty
                    // catch, and later rows are left unfilled.
                    DropDownList Formattype = certificateformat_grid.Rows[grdrows].FindControl("ddlFormattype") as DropDownList;
                    Formattype.Items.Clear();
                    Formattype.DataSource = dtformat;
                    Formattype.DataTextField = "Text";
                    Formattype.DataValueField = "value";
                    Formattype.DataBind();

                }

            }
            // Binding again replaces the rows and dropdowns built above. Each dropdown ends with
            // nine entries, Format 1 to Format 9 with values 0 to 8, and only this pass restores
            // saved choices.
            DataSet mastersetting = d2.select_method_wo_parameter("select distinct Certificate_ID,CertificateName,CertifcateFormat from CertificateNameDetail where Collegecode='" + SqlText(ddlcollege.SelectedItem.Value) + "'", "text");
            // There is no Tables.Count check here, so a call that returns no table throws into the
            // empty catch.
            if (mastersetting.Tables[0].Rows.Count > 0)
            {
                certificateformat_grid.DataSource = mastersetting.Tables[0];
                certificateformat_grid.DataBind();
                DataTable dtformat = new DataTable();
                dtformat.Columns.Add("Text");
                dtformat.Columns.Add("value");
                for (int grdrows = 0; grdrows < certificateformat_grid.Rows.Count; grdrows++)
                {
                    dtformat.Clear();
                    for (int format = 0; format < 9; format++)// 9 formats
                    {
                        DataRow dr = dtformat.NewRow();
                        dr[0] = "Format " + Convert.ToString(format + 1);
                        dr[1] = Convert.ToString(format);
                        dtformat.Rows.Add(dr);
                    }

                    DropDownList Formattype = certificateformat_grid.Rows[grdrows].FindControl("ddlFormattype") as DropDownList;
                    Formattype.Items.Clear();
                    Formattype.DataSource = dtformat;
                    Formattype.DataTextField = "Text";
                    Formattype.DataValueField = "value";
                    Formattype.DataBind();
                }

                // Grid row tc is read against row tc of mastersetting. They match as long as the
                // grid shows every bound row in the same order.
                for (int tc = 0; tc < certificateformat_grid.Rows.Count; tc++)
                {
                    DropDownList tc1 = certificateformat_grid.Rows[tc].FindControl("ddlFormattype") as DropDownList;
                    string value1 = Convert.ToString(mastersetting.Tables[0].Rows[tc]["Certificate_ID"]);
                    // Matching on the prefix "ID$" keeps apart certificates whose IDs share
                    // digits. For ID 2 the pattern '2$%' matches "2$3" but not "12$3". Only the
                    // first matching row is used.
                    string tc_setting = "select * from Master_Settings where settings='CertificateFormatSetting' and value like '" + value1 + "$%'";
                    DataSet dsTcSetting = d2.select_method_wo_parameter(tc_setting, "Text");
                    // The LIKE pattern only returns values that contain '$', so Split('$') yields
                    // at least two parts and index 1 exists.
                    if (dsTcSetting.Tables[0].Rows.Count > 0)
                    {
                        // The value reads Certificate_ID$format, e.g. "2$3" selects "Format 4".
                        tc1.SelectedIndex = tc1.Items.IndexOf(tc1.Items.FindByValue(Convert.ToString(dsTcSetting.Tables[0].Rows[0]["value"]).Split('$')[1]));

                    }

                }//end of for loop
            }

        }
        catch
        {
        }
    }
    /// <summary>
    /// Saves the college's IT calculation period as one New_InsSettings row named "IT Calculation
    /// Settings", in the form "fromMonth,fromYear-toMonth,toYear". For April 2023 to March 2024 the
    /// stored value is "4,2023-3,2024".
    /// </summary>
    protected void btnAccessYear_click(object sender, EventArgs e)
    {
        try
        {
            string accessYear = "";
            DateTime FrmDate = new DateTime();
            DateTime ToDate = new DateTime();
            TimeSpan spnyear = new TimeSpan();

            // The start date is always the first of the chosen month. The end date uses the last
            // day of its month, taken from monthdays.
            string fromday = "1";
            // "Select" is the placeholder that loadfromyear inserts at index 0 of both year lists.
            if (ddlfrmyear.SelectedItem.Text.Trim() == "Select" || ddltoyear.SelectedItem.Text.Trim() == "Select")
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select IT Year!";
                return;
            }
            // The month number is the list position plus one, so ddlfrmmon and ddltomon must list
            // January to December in order with no placeholder. Index 3 gives "4".
            string frommonth = Convert.ToString(ddlfrmmon.SelectedIndex + 1);
            string fromyear = ddlfrmyear.SelectedItem.Text;
            // The date text is built month first, as "M/d/yyyy", and Convert.ToDateTime reads it
            // with the invariant culture, which puts the month first whatever the server's is.
            FrmDate = Convert.ToDateTime(frommonth + "/" + fromday + "/" + fromyear, System.Globalization.CultureInfo.InvariantCulture);

            string tomonth = Convert.ToString(ddltomon.SelectedIndex + 1);
            string toyear = ddltoyear.SelectedItem.Text;
            // Example: tomonth "3" and toyear "2024" give "31", so ToDate is 31 March 2024.
            string daysinmonth = monthdays(tomonth, toyear);
            ToDate = Convert.ToDateTime(tomonth + "/" + daysinmonth + "/" + toyear, System.Globalization.CultureInfo.InvariantCulture);
            spnyear = ToDate - FrmDate;
            string[] yearday = Convert.ToString(spnyear).Split(new Char[] { '.' });

            // A start year later than the end year is rejected before anything is written.
            if (Convert.ToInt32(fromyear) > Convert.ToInt32(toyear))
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Start Year Should be greater than End Year!";
                return;
            }
            // Within one year the start month must come strictly before the end month, so April
            // 2024 to April 2024 is refused. Across years any months pass, such as 12,2023-1,2024.
            if (Convert.ToInt32(fromyear) == Convert.ToInt32(toyear) && Convert.ToInt32(frommonth) >= Convert.ToInt32(tomonth))
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select a Month!";
                return;
            }

            accessYear = frommonth + "," + fromyear + "-" + tomonth + "," + toyear;
            string linkcall = "IT Calculation Settings";
            string college = SqlText(ddlcollege.SelectedValue);
            accessYear = SqlText(accessYear);
            // Updates the row for this link and college if one exists and inserts it otherwise, so
            // repeated saves overwrite the stored value instead of adding rows.
            string query = "if exists(select * from New_InsSettings where LinkName='" + linkcall + "' and college_code='" + college + "') update New_InsSettings set LinkValue='" + accessYear + "' where LinkName='" + linkcall + "' and college_code='" + college + "' else insert into New_InsSettings (LinkValue,LinkName,college_code) values ('" + accessYear + "','" + linkcall + "','" + college + "')";
            int upd = d2.update_method_wo_parameter(query, "Text");
            // A positive count from update_method_wo_parameter is taken as success; zero shows
            // "Not Saved".
            if (upd > 0)
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved Successfully!";
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Not Saved";
            }
        }
        catch
        {
            // Parse errors end here with the same "Not Saved" message, for example year text that
            // is not a number.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }
    /// <summary>
    /// Stores the college's PAN/GIR and TAN texts as two separate New_InsSettings rows. Each row is
    /// updated if present and inserted otherwise.
    /// </summary>
    protected void btnSaveValues_click(object sender, EventArgs e)
    {
        try
        {
            // Doubling single quotes keeps each value inside its SQL string literal, so "A'B" is
            // written into the statement as "A''B".
            string panno = txtPanNo.Text.Replace("'", "''");
            string tanno = txtTanNo.Text.Replace("'", "''");
            string college = SqlText(ddlcollege.SelectedValue);
            string query;
            int upd;
            query = "if exists(select * from New_InsSettings where LinkName='IT Calculation PAN / GIR' and college_code='" + college + "') update New_InsSettings set LinkValue='" + panno + "' where LinkName='IT Calculation PAN / GIR' and college_code='" + college + "' else insert into New_InsSettings (LinkValue,LinkName,college_code) values ('" + panno + "','IT Calculation PAN / GIR','" + college + "')";
            upd = d2.update_method_wo_parameter(query, "Text");
            // The TAN statement runs after the PAN statement whatever count the PAN statement
            // returned.
            query = "if exists(select * from New_InsSettings where LinkName='IT Calculation TAN' and college_code='" + college + "') update New_InsSettings set LinkValue='" + tanno + "' where LinkName='IT Calculation TAN' and college_code='" + college + "' else insert into New_InsSettings (LinkValue,LinkName,college_code) values ('" + tanno + "','IT Calculation TAN','" + college + "')";
            upd = d2.update_method_wo_parameter(query, "Text");
            if (upd > 0)
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved Successfully!";
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Not Saved";
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Turns a numeric code into text for SQL: it trims the value, parses it as a long and writes
    /// it back with the invariant culture. " 13 " gives "13", "+7" gives "7", "13a" throws
    /// FormatException, and a null value throws on Trim.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        // The list loaders catch the exception silently. A non-numeric college or header code
        // therefore leaves the list that was just cleared empty.
        if (!long.TryParse(value.Trim(), out number))
        {
            throw new FormatException();
        }
        // Invariant formatting keeps culture symbols out of the result, so only digits and a
        // possible minus sign reach the query.
        return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Returns the number of days in a month as text, for the month strings "1" to "12" only.
    /// Anything else, including "01", matches no case and returns "".
    /// </summary>
    public string monthdays(string month1, string year)
    {
        string days = "";
        try
        {
            int yearvalue;
            switch (month1)
            {
                case "1":
                    days = "31";
                    break;
                // Leap years are judged by divisibility by four alone: 2024 gives "29" and 2023
                // gives "28".
                case "2":
                    // A year that is not a number makes Convert.ToInt32 throw; the catch swallows
                    // it and "" is returned.
                    yearvalue = Convert.ToInt32(year);
                    if (yearvalue % 4 == 0)
                    {
                        days = "29";
                    }
                    else
                    {
                        days = "28";
                    }
                    break;
                case "3":
                    days = "31";
                    break;
                case "4":
                    days = "30";
                    break;
                case "5":
                    days = "31";
                    break;
                case "6":
                    days = "30";
                    break;
                case "7":
                    days = "31";
                    break;
                case "8":
                    days = "31";
                    break;
                case "9":
                    days = "30";
                    break;
                case "10":
                    days = "31";
                    break;
                case "11":
                    days = "30";
                    break;
                case "12":
                    days = "31";
                    break;
            }


        }
        catch
        {

        }
        return days;
    }
    /// <summary>
    /// Fills both IT year lists with the distinct PayYear values stored for the college in
    /// HrPayMonths, in ascending order, then puts "Select" on top.
    /// </summary>
    public void loadfromyear()
    {
        try
        {
            ds.Dispose();
            ds.Reset();
            ddlfrmyear.Items.Clear();
            ddltoyear.Items.Clear();
            // If the college has no pay years, both lists stay empty. btnAccessYear_click then
            // finds no SelectedItem and ends in its catch with "Not Saved".
            ds = d2.select_method_wo_parameter("select distinct PayYear from HrPayMonths where College_Code='" + SqlText(ddlcollege.SelectedValue) + "' order by PayYear", "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlfrmyear.DataSource = ds;
                ddlfrmyear.DataTextField = "PayYear";
                ddlfrmyear.DataValueField = "PayYear";
                ddlfrmyear.DataBind();
                // The inserted item has "Select" as both text and value, and btnAccessYear_click
                // looks for it by text.
                ddlfrmyear.Items.Insert(0, "Select");
                ddltoyear.DataSource = ds;
                ddltoyear.DataTextField = "PayYear";
                ddltoyear.DataValueField = "PayYear";
                ddltoyear.DataBind();
                ddltoyear.Items.Insert(0, "Select");
            }
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Fills both professional tax year lists with fifteen years counting down from next year, with
    /// "Select" inserted above them. In 2024 that is 2025 down to 2011.
    /// </summary>
    protected void bindyearproftax()
    {
        // The range is taken from the server clock, so it moves forward when the year turns.
        int year = Convert.ToInt32(DateTime.Now.ToString("yyyy")) + 1;
        for (int fors = 0; fors < 15; fors++)
        {
            ddlfromyearpt.Items.Add(Convert.ToString(year));
            ddltoyearpt.Items.Add(Convert.ToString(year));
            year--;


        }
        ddlfromyearpt.Items.Insert(0, "Select");
        ddltoyearpt.Items.Insert(0, "Select");
    }
    /// <summary>
    /// Adds January to December to both professional tax month lists. The values are the month
    /// numbers "1" to "12", the same keys monthdays accepts.
    /// </summary>
    protected void bindmonthproftax()
    {
        // 1 January 2000 only serves as a base date. AddMonths(0) to AddMonths(11) walk through
        // the twelve months, and "MMMM" prints each name in the current culture.
        DateTime currentDate = new DateTime(2000, 1, 1);
        for (int month = 0; month < 12; month++)
        {

            ddlfrommonthpt.Items.Add(new ListItem(currentDate.AddMonths(month).ToString("MMMM"), (month + 1).ToString().TrimStart(new char[] { '0' })));
            ddltomonthpt.Items.Add(new ListItem(currentDate.AddMonths(month).ToString("MMMM"), (month + 1).ToString().TrimStart(new char[] { '0' })));
        }
        ddlfrommonthpt.Items.Insert(0, "Select");
        ddltomonthpt.Items.Insert(0, "Select");
    }
    /// <summary>
    /// Saves the professional tax period for every user selected in ddluser, one New_InsSettings
    /// row per user, college and link name. The value has the form
    /// "fromMonth-fromYear;toMonth-toYear", e.g. "4-2023;3-2024".
    /// </summary>
    protected void btnsavept_click(object sender, EventArgs e)
    {
        try
        {
            string profTaxPeriod = "";
            // Only the year lists are checked for the placeholder here.
            if (ddlfromyearpt.SelectedItem.Text.Trim() == "Select" || ddltoyearpt.SelectedItem.Text.Trim() == "Select")
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select PF Year!";
                return;
            }
            // The month value is the item value, "1" to "12", or "Select" when no month is chosen.
            string frommonth = ddlfrommonthpt.SelectedValue;
            string fromyear = ddlfromyearpt.SelectedItem.Text;
            // The "M-yyyy" text is parsed with the current culture. A text it cannot read, such as
            // "Select-2023", throws, and the empty catch ends the handler without a message.
            DateTime fromdate = Convert.ToDateTime(frommonth + "-" + fromyear);

            string tomonth = ddltomonthpt.SelectedValue;
            string toyear = ddltoyearpt.SelectedItem.Text;
            string daysinmonth = monthdays(tomonth, toyear);
            DateTime todt = Convert.ToDateTime(tomonth + "-" + toyear);

            int upd = 0;
            if (Convert.ToInt32(fromyear) > Convert.ToInt32(toyear))
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Start Year Should be greater than End Year!";
                return;
            }
            // Same rule as in btnAccessYear_click: within one year the start month must be earlier
            // than the end month.
            if (Convert.ToInt32(fromyear) == Convert.ToInt32(toyear) && Convert.ToInt32(frommonth) >= Convert.ToInt32(tomonth))
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select a Month!";
                return;
            }

            // Each selected user gets its own update-or-insert statement keyed on User_code.
            for (int i = 0; i < ddluser.Items.Count; i++)
            {
                if (ddluser.Items[i].Selected)
                {
                    selected_userid = ddluser.Items[i].Text;
                    // The user value must fit a 16-bit integer, -32768 to 32767. A larger value
                    // throws OverflowException into the empty catch, which stops the loop at that
                    // user after the earlier users were saved.
                    selected_usercode = Convert.ToInt16(ddluser.Items[i].Value);


                    // The period text is the same for every user; it is simply rebuilt on each
                    // pass.
                    profTaxPeriod = SqlText(frommonth + "-" + fromyear + ";" + tomonth + "-" + toyear);
                    string linkcall = "Professional Tax Calculation Month";
                    string college = SqlText(ddlcollege.SelectedValue);

                    string query = "if exists(select * from New_InsSettings where LinkName='" + linkcall + "' and college_code='" + college + "' and User_code in('" + selected_usercode + "')) update New_InsSettings set LinkValue='" + profTaxPeriod + "' where LinkName='" + linkcall + "' and college_code='" + college + "' and User_code in('" + selected_usercode + "') else insert into New_InsSettings (LinkValue,LinkName,college_code,User_code) values ('" + profTaxPeriod + "','" + linkcall + "','" + college + "','" + selected_usercode + "')";
                    upd = d2.update_method_wo_parameter(query, "Text");
                }
            }
            // upd holds only the count from the last selected user's statement. It stays 0 when no
            // user is selected, which shows "Not Saved".
            if (upd > 0)
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved Successfully!";
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Not Saved";
            }

        }
        catch
        {
        }
    }
    /// <summary>
    /// When txtItCalPk is empty, adds a tax slab to the pending table in Session["dtitset"].
    /// Otherwise it updates the HR_ITCalculationSettings row whose key txtItCalPk holds. Only the
    /// update path writes to the database.
    /// </summary>
    protected void btnadditset_click(object sender, EventArgs e)
    {
        int savecount = 0;

        string amntfrom = string.Empty;
        string amntto = string.Empty;
        string gender = string.Empty;
        string itCalculationPK = string.Empty;
        string itAmountorper = string.Empty;
        string itamountperinmode = string.Empty;
        try
        {
            // All three values are needed. When any of them is blank, the handler does nothing and
            // shows no message.
            if (txtfrmsecamnt.Text.Trim() != "" && txttosecamnt.Text.Trim() != "" && txtuptosec.Text.Trim() != "")
            {
                string storedFrom = "";
                string storedTo = "";
                string storedGender = "";
                int cellsWithoutClash = 0;

                amntfrom = txtfrmsecamnt.Text;
                amntto = txttosecamnt.Text;
                gender = ddlgender.SelectedItem.Text.Trim();
                itCalculationPK = txtItCalPk.Text;
                itamountperinmode = ddlamntorpersec.SelectedItem.Text;
                // "Amount" keeps the value as typed, and any other mode appends "%", so 10 becomes
                // "10%". The update path strips the "%" again.
                if (itamountperinmode.Trim() == "Amount")
                {
                    itAmountorper = txtuptosec.Text;
                }
                else
                {
                    itAmountorper = txtuptosec.Text + "%";
                }

                divgrditset.Visible = true;
                grditset.Visible = true;
                if (string.IsNullOrEmpty(itCalculationPK))
                {
                    DataTable dtits = new DataTable();

                    // Column order matters: the clash check reads columns by position, 1 for the
                    // from amount, 2 for the to amount and 5 for gender.
                    dtits.Columns.Add("sno");
                    dtits.Columns.Add("itfrmamnt");
                    dtits.Columns.Add("ittoamnt");
                    dtits.Columns.Add("itmode");
                    dtits.Columns.Add("itamntorper");
                    dtits.Columns.Add("gender");
                    dtits.Columns.Add("itCalculationPK");
                    DataRow drits;
                    if (Session["dtitset"] != null)
                    {
                        // The session rows are copied into a fresh table with sno renumbered from
                        // 1, so the copy always runs 1 to n.
                        DataTable dtset0 = (DataTable)Session["dtitset"];
                        int itcol = dtset0.Columns.Count;
                        if (dtset0.Rows.Count > 0)
                        {
                            for (int rowccnt = 0; rowccnt < dtset0.Rows.Count; rowccnt++)
                            {
                                drits = dtits.NewRow();
                                drits[0] = Convert.ToString(rowccnt + 1);// offset 1, to give serial no always
                                for (int colcnt = 1; colcnt < itcol; colcnt++)// offset 1 , for skip serial col to display
                                {
                                    drits[colcnt] = Convert.ToString(dtset0.Rows[rowccnt][colcnt]);
                                }
                                dtits.Rows.Add(drits);
                            }

                        }
                        if (dtits.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtits.Rows.Count; i++)
                            {
                                // The test below does not use j, so it runs once per column of
                                // each row. cellsWithoutClash therefore counts row-and-column
                                // passes: 3 stored rows with no clash give 21 (3 × 7 columns).
                                for (int j = 0; j < dtits.Columns.Count; j++)
                                {
                                    storedFrom = Convert.ToString(dtits.Rows[i][1]).Trim();// 1 means amount from
                                    storedTo = Convert.ToString(dtits.Rows[i][2]).Trim();// 2 means amount to
                                    storedGender = Convert.ToString(dtits.Rows[i][5]).Trim();// 5 means gender
                                    if (((Convert.ToDouble(storedFrom) <= Convert.ToDouble(txtfrmsecamnt.Text.Trim())) && (Convert.ToDouble(storedTo) >= Convert.ToDouble(txttosecamnt.Text.Trim()))&&(storedGender==gender))
                                        || ((Convert.ToDouble(txtfrmsecamnt.Text) <= Convert.ToDouble(storedTo)) && (Convert.ToDouble(txttosecamnt.Text) >= Convert.ToDouble(storedFrom)) && (storedGender == gender)))
                                    {
                                        imgAlert.Visible = true;
                                        lbl_alert.Text = "Amount Range Already Exists!";
                                        txtfrmsecamnt.Text = "";
                                        txttosecamnt.Text = "";
                                        txtuptosec.Text = "";
                                        ddlamntorpersec.SelectedIndex = 0;
                                        return;
                                    }
                                    // Equal start amounts for the same gender are refused as well.
                                    if ((Convert.ToDouble(storedFrom) == Convert.ToDouble(txtfrmsecamnt.Text.Trim())) && (storedGender == gender))
                                    {
                                        imgAlert.Visible = true;
                                        lbl_alert.Text = "Amount Range Already Exists!";
                                        txtfrmsecamnt.Text = "";
                                        txttosecamnt.Text = "";
                                        txtuptosec.Text = "";
                                        ddlamntorpersec.SelectedIndex = 0;
                                      
                                        return;
                                    }
                                    // Equal end amounts for the same gender are refused too.
                                    if ((Convert.ToDouble(storedTo) == Convert.ToDouble(txttosecamnt.Text.Trim())) && (storedGender == gender))
                                    {
                                        imgAlert.Visible = true;
                                        lbl_alert.Text = "Amount Range Already Exists!";
                                        txtfrmsecamnt.Text = "";
                                        txttosecamnt.Text = "";
                                        txtuptosec.Text = "";
                                        ddlamntorpersec.SelectedIndex = 0;
                                     
                                        return;
                                    }

                                    cellsWithoutClash++;
                                }
                            }
                        }
                        // Reaching here without returning means every row passed for every column.
                        // The count then equals Rows.Count × Columns.Count, and the new slab is
                        // appended after the renumbered rows.
                        if (cellsWithoutClash == dtits.Rows.Count * dtits.Columns.Count)
                        {
                            // itCalculationPK is left unset, so grditset_rowbound sees an empty
                            // key and disables delete and update for this pending row.
                            drits = dtits.NewRow();
                            drits["sno"] = Convert.ToString(dtits.Rows.Count + 1);
                            drits["itfrmamnt"] = amntfrom;
                            drits["ittoamnt"] = amntto;
                            drits["itmode"] = itamountperinmode;
                            drits["itamntorper"] = itAmountorper;
                            drits["gender"] = gender;
                            dtits.Rows.Add(drits);
                            Session["dtitset"] = dtits;
                        }
                    }
                    else
                    {
                        // With no session table yet, the new slab starts the list as serial 1.
                        drits = dtits.NewRow();
                        drits["sno"] = "1";
                        drits["itfrmamnt"] = amntfrom;
                        drits["ittoamnt"] = amntto;
                        drits["itmode"] = itamountperinmode;
                        drits["itamntorper"] = itAmountorper;
                        drits["gender"] = gender;
                        dtits.Rows.Add(drits);
                        Session["dtitset"] = dtits;
                    }
                    // Reached only after a row was appended, so the grid is bound and the inputs
                    // are cleared here.
                    if (dtits.Rows.Count > 0)
                    {
                        savecount++;
                        grditset.DataSource = dtits;
                        grditset.HeaderStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
                        grditset.DataBind();
                        txtfrmsecamnt.Text = "";
                        txttosecamnt.Text = "";
                        ddlamntorpersec.SelectedIndex = 0;
                        txtuptosec.Text = "";

                        // The widths index the grid's declared columns, so at least six must exist
                        // or this throws into the catch.
                        grditset.Columns[0].HeaderStyle.Width = 75;
                        grditset.Columns[0].ItemStyle.Width = 75;

                        grditset.Columns[1].HeaderStyle.Width = 125;
                        grditset.Columns[1].ItemStyle.Width = 125;

                        grditset.Columns[2].HeaderStyle.Width = 125;
                        grditset.Columns[2].ItemStyle.Width = 125;

                        grditset.Columns[3].HeaderStyle.Width = 100;
                        grditset.Columns[3].ItemStyle.Width = 100;

                        grditset.Columns[4].HeaderStyle.Width = 125;
                        grditset.Columns[4].ItemStyle.Width = 125;

                        grditset.Columns[5].HeaderStyle.Width = 100;
                        grditset.Columns[5].ItemStyle.Width = 100;


                    }
                    else
                    {
                        grditset.DataSource = dtits;
                        grditset.DataBind();
                    }
                    if (savecount > 0)
                    {
                        imgAlert.Visible = true;
                        lbl_alert.Text = "Added Successfully!";
                        grditset.Visible = true;
                        divgrditset.Visible = true;
                        txtfrmsecamnt.Text = "";
                        txttosecamnt.Text = "";
                        txtuptosec.Text = "";
                        txtItCalPk.Text = "";
                    }
                    else
                    {
                        imgAlert.Visible = true;
                        lbl_alert.Text = "Please Fill All the Values!";
                    }
                }
                else
                {
                    int mode;
                    string query;
                    // Mode is stored as 0 for "Amount" and 1 for anything else.
                    if (itamountperinmode == "Amount")
                        mode = 0;
                    else
                        mode = 1;
                    // Quotes are doubled in the text values and collegeCode goes through
                    // SqlNumber, so a non-numeric college throws into the catch with "Not Saved".
                    // The key in txtItCalPk was filled by grditset_rowcommand.
                    query = "update HR_ITCalculationSettings set FromRange='" + amntfrom.Replace("'", "''") + "',ToRange='" + amntto.Replace("'", "''") + "',Mode=" + mode + ",Amount='" + itAmountorper.Replace("%", "").Replace("'", "''") + "',collegeCode=" + SqlNumber(ddlcollege.SelectedValue) +",sex='"+gender.Replace("'", "''")+ "' where ITCalculationPK='" + itCalculationPK.Replace("'", "''") + "'";
                    // Success is shown as a client-side alert registered through ScriptManager,
                    // not in the alert label.
                    if (d2.update_method_wo_parameter(query, "Text") > 0)
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), this.UniqueID, "alert('Updated Successfully')", true);
                    else
                    {
                        imgAlert.Visible = true;
                        lbl_alert.Text = "Not Saved";
                    }
                    // GridBind runs after the update whatever count the update returned.
                    GridBind();
                    txtfrmsecamnt.Text = "";
                    txttosecamnt.Text = "";
                    txtuptosec.Text = "";
                    // Clearing the key sends the next click back to the add path.
                    txtItCalPk.Text = "";
                }
            }
        }
        catch
        {
            // Reached on conversion errors in the range checks or on a non-numeric college in the
            // update statement.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }
    /// <summary>
    /// Shows the slab grid and its container and hides the view button itself.
    /// </summary>
    protected void btnview_click(object sender, EventArgs e)
    {
        divgrditset.Visible = true;
        grditset.Visible = true;
        btnview.Visible = false;
    }
    protected void ddlamntorpersec_change(object sender, EventArgs e)
    {
        // Switching between an amount and a percentage changes what the value means, so the old
        // entry is cleared.
        txtuptosec.Text = "";
    }
    /// <summary>
    /// Makes the six data cells of each row clickable, and enables the delete and update buttons
    /// only for rows that carry a stored key.
    /// </summary>
    protected void grditset_rowbound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Each reference posts back "Index$n" to grditset. The GridView splits it into
            // CommandName "Index" and CommandArgument n and raises grditset_rowcommand.
            e.Row.Cells[0].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(grditset, "Index$" + e.Row.RowIndex);
            e.Row.Cells[1].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(grditset, "Index$" + e.Row.RowIndex);
            e.Row.Cells[2].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(grditset, "Index$" + e.Row.RowIndex);
            e.Row.Cells[3].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(grditset, "Index$" + e.Row.RowIndex);
            e.Row.Cells[4].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(grditset, "Index$" + e.Row.RowIndex);
            e.Row.Cells[5].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(grditset, "Index$" + e.Row.RowIndex);

            // The code expects the key label in cell 0 and the delete and update buttons in cells
            // 6 and 7, so the grid's columns must keep that layout.
            Label itCalpk = (Label)e.Row.Cells[0].FindControl("lbl_itCalPk");
            Button btndel = (Button)e.Row.Cells[6].FindControl("btn_del");
            Button btnupdate = (Button)e.Row.Cells[7].FindControl("btn_update");
            btndel.Enabled = true;
            btnupdate.Enabled = true;
            // Rows added by btnadditset_click carry no key yet and show it as empty; "0" is
            // treated the same. Neither kind can be deleted or updated from the grid.
            if (itCalpk.Text.Trim() == string.Empty || itCalpk.Text.Trim() == "0")
            {
                btndel.Enabled = false;
                btnupdate.Enabled = false;
            }

        }
    }
    /// <summary>
    /// Loads the clicked slab back into the input controls so that btnadditset_click can update it.
    /// </summary>
    protected void grditset_rowcommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            string retvalgrdfrmrange = "";
            string retvalgrdtorange = "";
            string retvalgrdmode = "";
            string retvalgrdamntorper = "";
            string retvalgrdgender = "";
            string retvalgrditCal = "";

            // Set on every command, before the command name is checked.
            Session["entryit"] = "1";
            // All rows are reset to white first, so only the clicked row stays highlighted.
            for (int i = 0; i < grditset.Rows.Count; i++)
            {
                grditset.Rows[i].BackColor = Color.White;
            }
            // The argument is converted before the command name is checked. Any command whose
            // argument is not a number ends in the empty catch at this point.
            int rowid = Convert.ToInt32(e.CommandArgument);

            if (e.CommandName == "Index")
            {
                divgrditset.Visible = true;
                grditset.Visible = true;
                // Each value is read from the row's labels and written into the matching input.
                // The from and to amounts are also kept in ViewState.
                retvalgrdfrmrange = ((Label)grditset.Rows[rowid].FindControl("lbl_frmamnt")).Text;
                txtfrmsecamnt.Text = retvalgrdfrmrange;
                this.ViewState["frmamnt"] = retvalgrdfrmrange;
                retvalgrdtorange = ((Label)grditset.Rows[rowid].FindControl("lbl_toamnt")).Text;
                txttosecamnt.Text = retvalgrdtorange;
                this.ViewState["toamnt"] = retvalgrdtorange;
                retvalgrdmode = ((Label)grditset.Rows[rowid].FindControl("lbl_itmode")).Text;
                // Mode and gender are selected by the text shown in the grid, so the grid must
                // show the same texts as the dropdown items.
                ddlamntorpersec.SelectedIndex = ddlamntorpersec.Items.IndexOf(ddlamntorpersec.Items.FindByText(retvalgrdmode));
                retvalgrdamntorper = ((Label)grditset.Rows[rowid].FindControl("lbl_itamntorper")).Text;
                txtuptosec.Text = retvalgrdamntorper;
                retvalgrdgender = ((Label)grditset.Rows[rowid].FindControl("lbl_gender")).Text;
                ddlgender.SelectedIndex = ddlgender.Items.IndexOf(ddlgender.Items.FindByText(retvalgrdgender));
                retvalgrditCal = ((Label)grditset.Rows[rowid].FindControl("lbl_itCalPk")).Text;
                // Putting the key into txtItCalPk switches the next Add click to the update path.
                // For a pending session row the key is empty, so the click stays on the add path.
                txtItCalPk.Text = retvalgrditCal;
                this.ViewState["itCalPk"] = retvalgrditCal;
                // Light green marks the row currently loaded into the inputs.
                grditset.Rows[rowid].BackColor = Color.LightGreen;
            }
        }
        catch
        {
        }
    }
}

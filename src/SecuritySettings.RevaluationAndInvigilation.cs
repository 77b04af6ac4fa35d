/*
 * Handlers for the security settings page that write revaluation dates and limits into
 * Master_Settings, keep an attendance-hour checkbox list in step with a comma-joined summary
 * textbox, fill the SMS placeholder list for the chosen purpose, and load cycle tests into a
 * select-all checkbox list. Each revaluation setting is stored as one settings/value row, updated
 * if its key exists and inserted otherwise. The attendance and cycle-test pairs each use a master
 * checkbox, a CheckBoxList and a summary textbox, and each handler rebuilds that textbox from the
 * list's current selection. The data-access objects and datasets at the end of the class are
 * shared by these handlers.
 */
using System;
using DravanoDataAccess;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Configuration.Provider;

public partial class SecuritySettings : System.Web.UI.Page
{

    #region His Settings

    /// <summary>
    /// Saves five revaluation settings and treats the save as successful only if the five
    /// insertData results add up to exactly 5. Nothing here wraps the writes in a transaction, so
    /// rows written before a failed one stay in the table.
    /// </summary>
    protected void btnRevaluationSubmit_OnClick(object sender, EventArgs e)
    {
        // Only the exam year, the exam month and the four date boxes are checked for emptiness.
        // The two max-subject dropdowns are not checked. The month is checked by its text but
        // stored by its value.
        if (ddlRevalExamYear.SelectedItem.Text.Trim() != "" && ddlRevalExamMonth.SelectedItem.Text.Trim() != "" && txtXeroxAppStartDate.Text.Trim() != "" && txtXeroxAppEndDate.Text.Trim() != "" && txtRevalAppStartDate.Text.Trim() != "" && txtRevalAppEndDate.Text.Trim() != "")
        {
            string year = ddlRevalExamYear.SelectedItem.Text.Trim();
            string month = ddlRevalExamMonth.SelectedValue.Trim();
            string XeroxAppStartDate = txtXeroxAppStartDate.Text.Trim();
            string XeroxAppEndDate = txtXeroxAppEndDate.Text.Trim();
            string RevalAppStartDate = txtRevalAppStartDate.Text.Trim();
            string RevalAppEndDate = txtRevalAppEndDate.Text.Trim();
            // Start and end dates are joined with "@", for example start A and end B become "A@B".
            // Single quotes are doubled because the value is placed inside a quoted SQL string
            // literal.
            string serxroxdate = (XeroxAppStartDate + "@" + XeroxAppEndDate).Replace("'", "''");
            string revaldate = (RevalAppStartDate + "@" + RevalAppEndDate).Replace("'", "''");
            // Year and month are stored as one comma-separated value, so year text Y and month
            // value M give "Y,M".
            string revalvalues = (year + "," + month).Replace("'", "''");
            string Revexyrmon = "select value from  Master_Settings where settings='Revaluation Exam Year and Month'";
            string Revexyrmon_ins = "insert into Master_Settings(settings,value) values('Revaluation Exam Year and Month','" + revalvalues + "')";
            string Revexyrmon_upd = "update Master_Settings set settings='Revaluation Exam Year and Month' , value='" + revalvalues + "' where settings='Revaluation Exam Year and Month'";
            // Builds one T-SQL batch of the form "if exists(select …) update … else insert …", so
            // the key keeps a single row whether or not it was saved before. The same pattern is
            // repeated for each of the other four keys.
            string finalexyrmon = "if exists(" + Revexyrmon + ")" + Revexyrmon_upd + "else " + Revexyrmon_ins;
            string reval_xeroxdate = "select value from  Master_Settings where settings='Revaluation XeroxDate'";
            string reval_xeroxdate_ins = "insert into Master_Settings(settings,value) values('Revaluation XeroxDate','" + serxroxdate + "')";
            string reval_xeroxdate_upd = "update Master_Settings set settings='Revaluation XeroxDate' , value='" + serxroxdate + "' where settings='Revaluation XeroxDate'";
            string finalxeroxdate = "if exists(" + reval_xeroxdate + ")" + reval_xeroxdate_upd + "else " + reval_xeroxdate_ins;
            string revaldates = "select value from  Master_Settings where  settings='Revaluation Date'";
            string revaldates_ins = "insert into Master_Settings(settings,value) values('Revaluation Date','" + revaldate + "')";
            string revaldates_upd = "update Master_Settings set settings='Revaluation Date' , value='" + revaldate + "' where settings='Revaluation Date'";
            string finalrevalstartenddate = "if exists(" + revaldates + ")" + revaldates_upd + "else " + revaldates_ins;
            string MaxSubjectsXerox = ddlMaxSubjectsXerox.SelectedItem.Text.Trim().Replace("'", "''");
            string MaxSubjectsReval = ddlMaxSubjectsReval.SelectedItem.Text.Trim().Replace("'", "''");
            // The max-subject values are the selected dropdown text with single quotes doubled,
            // written under their own keys with the same update-or-insert batch.
            string finalMaxSubjectsXerox = "if exists(select value from Master_Settings where settings='Revaluation Maximum Xerox Subjects') update Master_Settings set settings='Revaluation Maximum Xerox Subjects' , value='" + MaxSubjectsXerox + "' where settings='Revaluation Maximum Xerox Subjects' else insert into Master_Settings(settings,value) values('Revaluation Maximum Xerox Subjects','" + MaxSubjectsXerox + "')";
            string finalMaxSubjectsReval = "if exists(select value from Master_Settings where settings='Revaluation Maximum Reval Subjects' ) update Master_Settings set settings='Revaluation Maximum Reval Subjects' , value='" + MaxSubjectsReval + "' where settings='Revaluation Maximum Reval Subjects' else insert into Master_Settings(settings,value) values('Revaluation Maximum Reval Subjects','" + MaxSubjectsReval + "')";
            int upQlty = 0;
            // The statements run in this order, one call each. A later call still runs if an
            // earlier one returns less than expected, because only the final sum is tested.
            upQlty += dir.insertData(finalexyrmon);
            upQlty += dir.insertData(finalxeroxdate);
            upQlty += dir.insertData(finalrevalstartenddate);
            upQlty += dir.insertData(finalMaxSubjectsXerox);
            upQlty += dir.insertData(finalMaxSubjectsReval);
            // For example, if one statement returns 0 the sum is 4 and the "Operation Failed"
            // label is shown, even though the other settings may already be saved.
            if (upQlty == 5)
            {

                // On success the date boxes are cleared, the year list is rebound through
                // BindExamYear and both max-subject dropdowns go back to their first entry.
                txtXeroxAppStartDate.Text = string.Empty;
                txtXeroxAppEndDate.Text = string.Empty;
                txtRevalAppStartDate.Text = string.Empty;
                txtRevalAppEndDate.Text = string.Empty;
                BindExamYear();
                ddlMaxSubjectsXerox.SelectedIndex = 0;
                ddlMaxSubjectsReval.SelectedIndex = 0;

            }
            else
            {
                lblRevalError.Text = "Operation Failed";
                lblRevalError.ForeColor = Color.Red;
                lblRevalError.Visible = true;
            }
        }
        else
        {
            lblRevalError.Text = "Invalid Data";
            lblRevalError.ForeColor = Color.Red;
            lblRevalError.Visible = true;
        }
    }

    #endregion

    #region AttendanceHourSettings
    /// <summary>
    /// The select-all box for attendance hours. When checked, it selects every hour and writes
    /// their texts in list order, comma-joined, so hours 1, 2 and 3 give "1,2,3". When unchecked,
    /// it deselects all and leaves the textbox empty. Exceptions are swallowed, so a failure can
    /// leave the list and textbox partly updated.
    /// </summary>
    public void cb_attn_hour_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            txt_attn_hour.Text = string.Empty;
            string itemHeader = string.Empty;
            if (cb_attn_hour.Checked == true)
            {
                for (int i = 0; i < cbl_attn_hour.Items.Count; i++)
                {
                    cbl_attn_hour.Items[i].Selected = true;
                    itemHeader = cbl_attn_hour.Items[i].Text;
                    // The first item is written without a leading comma and each later item is
                    // appended after a comma.
                    if (txt_attn_hour.Text == "")
                    {
                        txt_attn_hour.Text = itemHeader;
                    }
                    else
                    {
                        txt_attn_hour.Text = txt_attn_hour.Text + ',' + itemHeader;
                    }
                }
                txt_attn_hour.Text = txt_attn_hour.Text;
              
            }
            else
            {
                for (int i = 0; i < cbl_attn_hour.Items.Count; i++)
                {
                    cbl_attn_hour.Items[i].Selected = false;
                    txt_attn_hour.Text = string.Empty;
                }
             
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Rebuilds the summary textbox from scratch, using only the selected items in list order. For
    /// example, with items 2 and 5 selected it reads "2,5", and with none selected it stays empty.
    /// </summary>
    public void cbl_attn_hour_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txt_attn_hour.Text = string.Empty;
            string itemHeader = string.Empty;
            for (int i = 0; i < cbl_attn_hour.Items.Count; i++)
            {
                if (cbl_attn_hour.Items[i].Selected == true)
                {
                    itemHeader = cbl_attn_hour.Items[i].Text;
                    if (txt_attn_hour.Text == "")
                    {
                        txt_attn_hour.Text = itemHeader;
                    }
                    else
                    {
                        txt_attn_hour.Text = txt_attn_hour.Text + ',' + itemHeader;
                    }
                }
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Fills both hour lists with the numbers 1 to N, where N is the largest No_of_hrs_per_day in
    /// PeriodAttndSchedule. For example, N = 7 gives items "1" to "7" in each list.
    /// </summary>
    public void bindAttendanceHourSetting()
    {
        try
        {
            txt_attn_hour.Text = string.Empty;
            string hoursPerDay = string.Empty;
            hoursPerDay = dasri.GetFunctionv("select distinct max(No_of_hrs_per_day) from PeriodAttndSchedule");
            // When the query returns an empty string, both lists keep their previous items.
            if (hoursPerDay.Trim() != "")
            {
                cbl_attn_hour.Items.Clear();
                // The attendance SMS hour picker lists the same hours.
                Chkselecthours.Items.Clear();

                ArrayList attperiod = new ArrayList();
                // A value that Convert.ToInt32 cannot parse throws after both lists were cleared.
                // The empty catch then leaves them empty.
                for (int dd = 1; dd <= Convert.ToInt32(hoursPerDay); dd++)
                {
                    attperiod.Add(dd);
                }
                for (int stf = 0; stf < attperiod.Count; stf++)
                {
                    cbl_attn_hour.Items.Add(attperiod[stf].ToString());
                    Chkselecthours.Items.Add(attperiod[stf].ToString());
                }
            }
        }
        catch (Exception ex)
        {

        }
    }

    #endregion

    #region Settings SMS List
    /// <summary>
    /// Rebuilds the placeholder list for the SMS template from the purpose dropdown's text. The
    /// values are codes rather than positions, and they differ between branches: "Register No" is 7
    /// under University Result but 9 in the attendance set, and "Thank You" is 9 in the first two
    /// sets but 23 in the last.
    /// </summary>
    protected void smslist1load()
    {
        list1.Items.Clear();
        if (purposeddl.SelectedItem.Text=="University Result")
        {
            list1.Items.Add(new ListItem("Your Text", "0"));
            list1.Items.Add(new ListItem("College Name", "1"));
            list1.Items.Add(new ListItem("Student Name", "2"));
            list1.Items.Add(new ListItem("Roll No", "3"));
            list1.Items.Add(new ListItem("Application No", "4"));
            list1.Items.Add(new ListItem("Admission No", "5"));
            list1.Items.Add(new ListItem("Degree", "6"));
            list1.Items.Add(new ListItem("Register No", "7"));
            list1.Items.Add(new ListItem("University Result", "8"));
            list1.Items.Add(new ListItem("Thank You", "9"));
        }
        else if (purposeddl.SelectedItem.Text == "Finance")
        {
            list1.Items.Add(new ListItem("Your Text", "0"));
            list1.Items.Add(new ListItem("College Name", "1"));
            list1.Items.Add(new ListItem("Student Name", "2"));
            list1.Items.Add(new ListItem("Roll No", "3"));
            list1.Items.Add(new ListItem("Application No", "4"));
            list1.Items.Add(new ListItem("Admission No", "5"));
            list1.Items.Add(new ListItem("Degree", "6"));
            list1.Items.Add(new ListItem("Due Date", "7"));
            list1.Items.Add(new ListItem("Balance Due", "8"));
            list1.Items.Add(new ListItem("Thank You", "9"));
        }
        else
        {
            list1.Items.Add(new ListItem("Your Text", "0"));
            list1.Items.Add(new ListItem("Student Name", "2"));
            list1.Items.Add(new ListItem("Register No", "9"));
            list1.Items.Add(new ListItem("Section", "10"));
            list1.Items.Add(new ListItem("Date", "11"));
            list1.Items.Add(new ListItem("Absent", "12"));
            list1.Items.Add(new ListItem("Conducted Hours", "13"));
            list1.Items.Add(new ListItem("Absent hours", "14"));
            list1.Items.Add(new ListItem("Conducted Days", "15"));
            list1.Items.Add(new ListItem("Absent Days", "16"));
            list1.Items.Add(new ListItem("HOD", "17"));
            list1.Items.Add(new ListItem("From And To Date", "18"));
            list1.Items.Add(new ListItem("Present Hours", "19"));
            list1.Items.Add(new ListItem("Day Wise Percentage", "20"));
            list1.Items.Add(new ListItem("Present Days", "21"));
            list1.Items.Add(new ListItem("Hour Wise Percentage", "22"));
            list1.Items.Add(new ListItem("Thank You", "23"));
            // Index 10 is the eleventh item added in this branch, which is "HOD". It stays in the
            // list but cannot be selected.
            list1.Items[10].Enabled = false;
        }
    }
    /// <summary>
    /// Reloads the placeholder list on every purpose change, so earlier list state is discarded.
    /// </summary>
    protected void purpose_IndexChanged(object sender, EventArgs e)
    {
        smslist1load();
    }
    #endregion

    #region Cycle Test

    /// <summary>
    /// Loads the distinct internal-test criteria into the cycle-test list. On success, it selects
    /// every item and sets the summary to "cycletest(n)". For example, four criteria give
    /// "cycletest(4)" with the master box checked. With no rows, the list stays empty, the master
    /// box stays unchecked and the text stays "---Select---".
    /// </summary>
    public void CycleTest()
    {
        try
        {
            cbl_cycletest.Items.Clear();
            cb_cycletest.Checked = false;
            txt_cycletest.Text = "---Select---";
            ds.Clear();
            ds = d2.BindBatch();
            // Only criteria whose syllabus matches some student's current semester, batch year and
            // degree are returned, and only for students with CC and DelFlag equal to '0' and an
            // Exam_Flag other than 'debar'.
            string cycleqy = "select distinct ci.criteria,ci.Criteria_no from CriteriaForInternal ci,Registration r,syllabus_master sm,Exam_type e where ci.syll_code=sm.syll_code and ci.Criteria_no=e.criteria_no  and sm.semester=r.Current_Semester and sm.Batch_Year=r.Batch_Year and r.degree_code=sm.degree_code and r.CC='0' and r.DelFlag='0' and r.Exam_Flag<>'debar'";
            // The query result replaces ds, and only Tables[0] of that result is read.
            ds = d2.select_method_wo_parameter(cycleqy, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                cbl_cycletest.DataSource = ds;
                cbl_cycletest.DataTextField = "criteria";
                cbl_cycletest.DataValueField = "Criteria_no";
                cbl_cycletest.DataBind();
                if (cbl_cycletest.Items.Count > 0)
                {
                    for (int ccl = 0; ccl < cbl_cycletest.Items.Count; ccl++)
                    {
                        cbl_cycletest.Items[ccl].Selected = true;
                    }
                    txt_cycletest.Text = "cycletest" + "(" + cbl_cycletest.Items.Count + ")";
                    cb_cycletest.Checked = true;
                }
            }
        }
        catch
        {
        }
    }


    protected void cb_cycletest_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Hands the master box, list and textbox to CallCheckboxChange, with "cycletest" as
            // the summary label and "--Select--" as the empty text. Any exception is swallowed.
            CallCheckboxChange(cb_cycletest, cbl_cycletest, txt_cycletest, "cycletest", "--Select--");
        }
        catch
        {
        }
    }

    protected void cbl_cycletest_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Hands the same controls to CallCheckboxListChange when individual items change. Any
            // exception is swallowed.
            CallCheckboxListChange(cb_cycletest, cbl_cycletest, txt_cycletest, "cycletest", "--Select--");
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns the values of the selected items, comma-joined in list order. For example, selected
    /// values 3 and 5 give "3,5", and no selection gives an empty string. On an exception it clears
    /// the list's items and returns whatever was built before the failure.
    /// </summary>
    public string getCblSelectedValueNew(CheckBoxList cblSelected)
    {
        StringBuilder sb = new StringBuilder();
        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected)
                {
                    if (sb.Length == 0)
                    {
                        sb.Append(cblSelected.Items[i].Value);
                    }
                    else
                    {
                        sb.Append("," + cblSelected.Items[i].Value);
                    }
                }
            }
        }
        catch
        {
            cblSelected.Items.Clear();
        }
        return sb.ToString();
    }

    /// <summary>
    /// Selects or deselects every item to match the master box. When selecting, a list with exactly
    /// one item shows that item's text, and any other count shows the label with the count. For
    /// example, three items give "dispst(3)", and an empty list gives "dispst(0)". When
    /// deselecting, the textbox gets the default text.
    /// </summary>
    private void CallCheckboxChange1(System.Web.UI.WebControls.CheckBox cb, System.Web.UI.WebControls.CheckBoxList cbl, System.Web.UI.WebControls.TextBox txt, string dispst, string deft)
    {
        try
        {
            int cout = 0;
            string value = string.Empty;
            txt.Text = deft;
            if (cb.Checked == true)
            {
                for (cout = 0; cout < cbl.Items.Count; cout++)
                {
                    cbl.Items[cout].Selected = true;
                    // Only the text of the last item survives the loop. That is enough because the
                    // text is used only when the list has one item.
                    value = cbl.Items[cout].Text;
                }
                if (cbl.Items.Count == 1)
                {
                    txt.Text = value + "";
                }
                else
                {
                    txt.Text = dispst + "(" + cbl.Items.Count + ")";
                }
            }
            else
            {
                for (cout = 0; cout < cbl.Items.Count; cout++)
                {
                    cbl.Items[cout].Selected = false;
                }
                txt.Text = deft;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sets every item of the list to the given state, which defaults to selected. Exceptions are
    /// swallowed.
    /// </summary>
    private void checkBoxListselectOrDeselect(System.Web.UI.WebControls.CheckBoxList cbl, bool selected = true)
    {
        try
        {
            foreach (System.Web.UI.WebControls.ListItem li in cbl.Items)
            {
                li.Selected = selected;
            }
        }
        catch
        {
        }
    }
    #endregion

    #region IQAC

    /// <summary>
    /// The fields below are instance state shared by the handlers in this class. dasri feeds the
    /// attendance-hour query, d2 and ds are used by the cycle-test load, and dir runs the
    /// revaluation writes.
    /// </summary>
    string fin_startdate = string.Empty;
    string fin_enddate = string.Empty;
    string fin_endyear = string.Empty;
    string fin_startyear = string.Empty;
    Hashtable ht = new Hashtable();
    DAccess2 dasri = new DAccess2();
    DAccess2 d2 = new DAccess2();
    ReuasableMethods rs1 = new ReuasableMethods();
    DataSet dsbindv = new DataSet();
    DataSet dsbindv3 = new DataSet();
    DataSet ds = new DataSet();
    DataSet ds11 = new DataSet();
    ArrayList rights = new ArrayList();
    /// <summary>
    /// Because this list is static, one instance is shared by every page instance and request in
    /// the application domain, not reset per request.
    /// </summary>
    static ArrayList addlist = new ArrayList();
    DravanoDataAccess.DravanoStoreAccess storeAcc = new DravanoDataAccess.DravanoStoreAccess();
    DravanoDataAccess.DravanoDirectAccess dir = new DravanoDataAccess.DravanoDirectAccess();
    /// <summary>
    /// The dictionary is created empty for each page instance. No handler shown here reads or fills
    /// it.
    /// </summary>
    Dictionary<string, string> dicParam = new Dictionary<string, string>();
    string collegecode1 = string.Empty;
    string hrandval = string.Empty;
    string str_hour = string.Empty;
    string day_val = string.Empty;
    string temp = string.Empty;
    string amt_val = string.Empty;
    string hr_val = string.Empty;
    string userorgropcode = string.Empty;
    string user_gropcode = string.Empty;
    string usergroup = string.Empty;
    string strusergruop = string.Empty;
    string struser_gruop = string.Empty;
    string folioexist = string.Empty;
    string prefixsuffix = string.Empty;
    string collegecode = string.Empty;
    string selected_userid = string.Empty;
    string singleuser = string.Empty;
    string group_user = string.Empty;

    #endregion


}

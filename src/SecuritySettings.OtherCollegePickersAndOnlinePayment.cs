/*
 * Code-behind for part of a security-settings page, covering cascading batch, degree and
 * department pickers for another college, the online-payment and finance-COE fee settings, and
 * exam year and month lists for revaluation. Each picker group is a checkbox, a checkbox list and
 * a summary text box, and each toggle goes through CallCheckboxChange or CallCheckboxListChange.
 * Degree lists cascade into department lists. Header lists cascade into ledger lists. The bind
 * methods share the page-level ds field, so each one resets or replaces it before use. Save
 * handlers read the picker state and write one row or stored-procedure call per selected
 * combination.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using DravanoDataAccess;
using System.Text;

public partial class SecuritySettings : System.Web.UI.Page
{

    #region - ReAssignment

    #region - ReAssignment Department

    /// <summary>
    /// Toggling the department master checkbox only updates the department picker; nothing further
    /// down depends on it.
    /// </summary>
    protected void cbreadmdept_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbreadmdept, cblreadmdept, txtreadmdept, "Department", "--Select--");

    }

    protected void cblreadmdept_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbreadmdept, cblreadmdept, txtreadmdept, "Department", "--Select--");
    }

    #endregion - ReAssignment Department

    #region Batch Startched

    /// <summary>
    /// Rebuilds the batch picker from scratch, so any earlier selection is lost and the master
    /// checkbox is cleared. Year text and value are both batch_year. On any exception the list
    /// stays empty.
    /// </summary>
    public void bindBtchO()
    {
        try
        {
            cblObatch.Items.Clear();
            cbObatch.Checked = false;
            txtObatch.Text = "---Select---";
            // ds is shared with the other bind methods, so it is reset before the new result is
            // assigned to it.
            ds.Reset();
            ds = d2.BindBatch();
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblObatch.DataSource = ds;
                cblObatch.DataTextField = "batch_year";
                cblObatch.DataValueField = "batch_year";
                cblObatch.DataBind();
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Batch changes here do not rebuild the department list; only degree changes do that.
    /// </summary>
    protected void cbObatch_OnCheckedChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxChange(cbObatch, cblObatch, txtObatch, "Batch", "--Select--");

    }

    protected void cblObatch_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxListChange(cbObatch, cblObatch, txtObatch, "Batch", "--Select--");
    }
    #endregion

    #region Degree Started

    /// <summary>
    /// Loads the distinct courses offered by the given college, joining Degree to Department and
    /// Course. It binds them as degree items (name as text, id as value), then rebuilds the
    /// department list. The department list is rebuilt only when at least one course came back.
    /// With no courses, the department list keeps its earlier contents.
    /// </summary>
    public void binddegO(string college)
    {
        try
        {
            cblOdegree.Items.Clear();
            cbOdegree.Checked = false;
            txtOdegree.Text = "---Select---";
            ds.Reset();
            // The college code is spliced between quotes into the SQL text, so it must be a bare
            // code value.
            string column = "select distinct  c.Course_Name,c.Course_Id  from Degree d,Department dt,Course c where d.Dept_Code =dt.Dept_Code and d.Course_Id =c.Course_Id  and d.college_code='" + college + "'";
            ds = d2.select_method_wo_parameter(column, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblOdegree.DataSource = ds;
                cblOdegree.DataTextField = "course_name";
                cblOdegree.DataValueField = "course_id";
                cblOdegree.DataBind();
                binddeptO(college);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// After the toggle, the department list is rebuilt for the college chosen in ddl_otColleges.
    /// An empty college list passes an empty code.
    /// </summary>
    protected void cbOdegree_OnCheckedChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxChange(cbOdegree, cblOdegree, txtOdegree, "Degree", "--Select--");
        binddeptO(collegecode);

    }

    protected void cblOdegree_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxListChange(cbOdegree, cblOdegree, txtOdegree, "Degree", "--Select--");
        binddeptO(collegecode);
    }

    #endregion

    #region Dept Started

    /// <summary>
    /// Rebuilds the department picker from the batch and degree lists and the session user code. It
    /// loads departments only when both lists have items. The department list is cleared first, so
    /// an early exit leaves it empty.
    /// </summary>
    public void binddeptO(string college)
    {
        try
        {
            cblOdept.Items.Clear();
            cbOdept.Checked = false;
            txtOdept.Text = "---Select---";
            string branchbatch = "";
            // Joins the text of every batch item, selected or not. Items 2020 and 2021 give
            // 2020','2021. Here the string only gates the load below.
            for (int batchcount = 0; batchcount < cblObatch.Items.Count; batchcount++)
            {
                if (branchbatch == "")
                {
                    branchbatch = cblObatch.Items[batchcount].Text;
                }
                else
                {
                    branchbatch = branchbatch + "','" + cblObatch.Items[batchcount].Text;
                }

            }
            string selectquery = "";
            // Joins the value of every degree item, selected or not, with commas. Course ids 10
            // and 12 give "10,12".
            for (int course = 0; course < cblOdegree.Items.Count; course++)
            {
                if (selectquery == "")
                {
                    selectquery = cblOdegree.Items[course].Value;
                }
                else
                {
                    selectquery = selectquery + "," + cblOdegree.Items[course].Value;
                }
            }
            // A missing session entry converts to an empty string rather than throwing.
            string usercode = Convert.ToString(Session["usercode"]);
            // If either the batch or the degree list is empty, the department list stays cleared.
            if (branchbatch != "" && selectquery != "")
            {
                ds.Reset();
                ds = d2.BindBranchMultiple(singleuser, group_user, selectquery, college, usercode);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cblOdept.DataSource = ds;
                    cblOdept.DataTextField = "dept_name";
                    // Departments are keyed by degree_code, not by the department code, so the
                    // selected values are degree codes.
                    cblOdept.DataValueField = "degree_code";
                    cblOdept.DataBind();
                }

            }
        }
        catch
        {
        }

    }

    protected void cbOdept_OnCheckedChanged(object sender, EventArgs e)
    {

        CallCheckboxChange(cbOdept, cblOdept, txtOdept, "Department", "--Select--");

    }

    protected void cblOdept_OnSelectedIndexChanged(object sender, EventArgs e)
    {

        CallCheckboxListChange(cbOdept, cblOdept, txtOdept, "Department", "--Select--");
    }

    #endregion

    #region RO Batch Started

    /// <summary>
    /// Same as bindBtchO, but for the RO batch picker. It also reloads batch years from scratch and
    /// clears the selection.
    /// </summary>
    public void bindBtchRO()
    {
        try
        {
            cblORbatch.Items.Clear();
            cbORbatch.Checked = false;
            txtORbatch.Text = "---Select---";
            ds.Reset();
            ds = d2.BindBatch();
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblORbatch.DataSource = ds;
                cblORbatch.DataTextField = "batch_year";
                cblORbatch.DataValueField = "batch_year";
                cblORbatch.DataBind();
            }
        }
        catch
        {

        }
    }

    protected void cbORbatch_OnCheckedChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxChange(cbORbatch, cblORbatch, txtORbatch, "Batch", "--Select--");
    }

    protected void cblORbatch_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxListChange(cbORbatch, cblORbatch, txtORbatch, "Batch", "--Select--");
    }

    #endregion

    #region RO Degree Started

    /// <summary>
    /// RO copy of binddegO. It loads the college's distinct courses and then rebuilds the RO
    /// department list only when courses were found.
    /// </summary>
    public void binddegRO(string college)
    {
        try
        {
            cblORdegree.Items.Clear();
            cbORdegree.Checked = false;
            txtORdegree.Text = "---Select---";
            ds.Reset();
            string column = "select distinct  c.Course_Name,c.Course_Id  from Degree d,Department dt,Course c where d.Dept_Code =dt.Dept_Code and d.Course_Id =c.Course_Id  and d.college_code='" + college + "'";
            ds = d2.select_method_wo_parameter(column, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblORdegree.DataSource = ds;
                cblORdegree.DataTextField = "course_name";
                cblORdegree.DataValueField = "course_id";
                cblORdegree.DataBind();
                binddeptRO(college);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Each RO degree toggle rebuilds the RO department list for the college in ddl_otColleges,
    /// which drops any department selection made earlier.
    /// </summary>
    protected void cbORdegree_OnCheckedChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxChange(cbORdegree, cblORdegree, txtORdegree, "Degree", "--Select--");
        binddeptRO(collegecode);
    }

    protected void cblORdegree_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string collegecode = string.Empty;
        if (ddl_otColleges.Items.Count > 0)
        {
            collegecode = ddl_otColleges.SelectedItem.Value;
        }
        CallCheckboxListChange(cbORdegree, cblORdegree, txtORdegree, "Degree", "--Select--");
        binddeptRO(collegecode);
    }

    #endregion

    #region RO Dept Started

    /// <summary>
    /// RO copy of binddeptO, building from the RO batch and degree lists. It loads only when both
    /// are non-empty and clears first.
    /// </summary>
    public void binddeptRO(string college)
    {
        try
        {
            cblORdept.Items.Clear();
            cbORDept.Checked = false;
            txtORdept.Text = "---Select---";
            string branchbatch = "";
            // All batch items count, not just selected ones. The joined string only decides
            // whether the load below runs.
            for (int batchcount = 0; batchcount < cblORbatch.Items.Count; batchcount++)
            {
                if (branchbatch == "")
                {
                    branchbatch = cblORbatch.Items[batchcount].Text;
                }
                else
                {
                    branchbatch = branchbatch + "','" + cblORbatch.Items[batchcount].Text;
                }
            }
            string selectquery = "";
            // Every RO degree value is joined with commas whatever its selection state. Ids 5, 6
            // and 9 give "5,6,9".
            for (int course = 0; course < cblORdegree.Items.Count; course++)
            {
                if (selectquery == "")
                {
                    selectquery = cblORdegree.Items[course].Value;
                }
                else
                {
                    selectquery = selectquery + "," + cblORdegree.Items[course].Value;
                }
            }
            string usercode = Convert.ToString(Session["usercode"]);
            if (branchbatch != "" && selectquery != "")
            {
                ds.Reset();
                ds = d2.BindBranchMultiple(singleuser, group_user, selectquery, college, usercode);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cblORdept.DataSource = ds;
                    cblORdept.DataTextField = "dept_name";
                    cblORdept.DataValueField = "degree_code";
                    cblORdept.DataBind();
                }
            }
        }
        catch
        {
        }
    }

    protected void cbORDept_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbORDept, cblORdept, txtORdept, "Department", "--Select--");
    }

    protected void cblORdept_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbORDept, cblORdept, txtORdept, "Department", "--Select--");
    }

    #endregion

    #region - AutoUnSelect


    /// <summary>
    /// Returns true as soon as any item is selected, and false for an empty list or one with
    /// nothing selected. Despite the name it returns no count. The loop keeps scanning after a hit,
    /// but the result is the same.
    /// </summary>
    protected bool getSelectedCount(CheckBoxList cbl)
    {
        bool flag = false;
        for (int a = 0; a < cbl.Items.Count; a++)
        {
            if (cbl.Items[a].Selected == true)
            {
                flag = true;
            }
        }
        return flag;
    }



    /// <summary>
    /// Builds a lookup from degree_code to course_id for every degree of the college. The local
    /// named deptcode actually holds the degree code. When a degree code repeats, the first course
    /// id seen is kept. On a query failure the table comes back empty or partly filled.
    /// </summary>
    protected Hashtable getDepartment(string collegecode)
    {
        Hashtable hatcombo = new Hashtable();
        try
        {
            string selquery = " select d.degree_code,dt.dept_code,dt.dept_name,c.course_name,c.course_id from degree d,course c,department dt where d.course_id=c.course_id and d.dept_code=dt.dept_code and d.college_code='" + collegecode + "'";
            DataSet ds1 = d2.select_method_wo_parameter(selquery, "Text");
            if (ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    string deptcode = Convert.ToString(ds1.Tables[0].Rows[i]["degree_code"]);
                    string coursecode = Convert.ToString(ds1.Tables[0].Rows[i]["course_id"]);

                    if (!hatcombo.ContainsKey(deptcode))
                    {
                        hatcombo.Add(deptcode, coursecode);
                    }

                }
            }
        }
        catch
        {
        }

        return hatcombo;
    }

    #endregion

    #endregion

    #region - OnlineFund

    /// <summary>
    /// A header change reloads the ledger list, which rebuilds it with every ledger of the selected
    /// headers selected again.
    /// </summary>
    protected void cbhdOnline_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbhdOnline, cblhdOnline, txthdOnline, "Header", "--Select--");
        loadOnlineLedgers();
    }

    protected void cblhdOnline_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbhdOnline, cblhdOnline, txthdOnline, "Header", "--Select--");
        loadOnlineLedgers();
    }

    /// <summary>
    /// Ledger toggles only update the ledger picker; they do not touch headers.
    /// </summary>
    protected void cbedgOnline_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbedgOnline, cbledgOnline, txtldOnline, "Ledger", "--Select--");
    }

    protected void cbledgOnline_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbedgOnline, cbledgOnline, txtldOnline, "Ledger", "--Select--");
    }

    /// <summary>
    /// Writes one tbl_OnlineSettings row per selected ledger for the chosen financial year and
    /// college. Nothing is written without a financial year. The success alert appears only if at
    /// least one write was attempted. Any exception shows "Not Saved" in the alert label instead.
    /// </summary>
    protected void btnsaveOnline_Click(object sender, EventArgs e)
    {
        try
        {
            bool saveFlag = false;
            string finYear = ddlfinOnline.SelectedValue;
            // With no colleges listed, the fixed code "13" is used. The same fallback appears in
            // every finance loader below, so they all agree on the college.
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";
            if (!string.IsNullOrEmpty(finYear))
            {
                // Maps ledger PK to its owning header PK, so the stored header always follows the
                // ledger rather than the header item being looped.
                Hashtable hatHeader = htheader(collegecode);
                for (int h = 0; h < cblhdOnline.Items.Count; h++)
                {
                    if (cblhdOnline.Items[h].Selected)
                    {
                        string header = cblhdOnline.Items[h].Value;
                        // The ledger loop runs once per selected header, so each selected ledger
                        // is written once for every selected header. Because each write replaces
                        // the previous row, two headers and three ledgers give six statements but
                        // three final rows.
                        for (int l = 0; l < cbledgOnline.Items.Count; l++)
                        {
                            if (cbledgOnline.Items[l].Selected)
                            {
                                string ledgerPK = cbledgOnline.Items[l].Value;
                                // A ledger missing from the lookup gets an empty header here,
                                // since Convert.ToString of null returns an empty string.
                                header = Convert.ToString(hatHeader[ledgerPK]);
                                // The IF guards only the DELETE, so the INSERT always runs. An
                                // existing row for the same college, year, header and ledger is
                                // removed first, leaving exactly one.
                                string onlinequ = " if exists(select * from tbl_OnlineSettings where onlineSetting_CollegeCode='" + collegecode + "' and onlineSetting_FinYearFk='" + finYear + "' and onlineSetting_HeaderFK='" + header + "' and onlineSetting_LedgerFK='" + ledgerPK + "') delete from  tbl_OnlineSettings where onlineSetting_CollegeCode='" + collegecode + "' and onlineSetting_FinYearFk='" + finYear + "' and onlineSetting_HeaderFK='" + header + "' and onlineSetting_LedgerFK='" + ledgerPK + "' insert into tbl_OnlineSettings(onlineSetting_FinYearFk,onlineSetting_HeaderFK,onlineSetting_LedgerFK,onlineSetting_CollegeCode) values('" + finYear + "','" + header + "','" + ledgerPK + "','" + collegecode + "')";
                                d2.update_method_wo_parameter(onlinequ, "Text");
                                saveFlag = true;
                            }
                        }
                    }
                }
            }
            if (saveFlag)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), this.UniqueID, "alert('Saved Successfully')", true);
            }
        }
        catch
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Builds a lookup from ledger PK to header PK over every header and ledger of the college.
    /// When a ledger PK repeats, the first header wins. A failed query yields an empty table, and
    /// every lookup then returns null.
    /// </summary>
    protected Hashtable htheader(string collegecode)
    {
        Hashtable hatcombo = new Hashtable();
        try
        {
            string selquery = " select headerpk,ledgerpk from fm_headermaster h,fm_ledgermaster l where h.headerpk=l.headerfk and h.collegecode='" + collegecode + "'";
            DataSet ds1 = d2.select_method_wo_parameter(selquery, "Text");
            if (ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    string ledgerpk = Convert.ToString(ds1.Tables[0].Rows[i]["ledgerpk"]);
                    string headerpk = Convert.ToString(ds1.Tables[0].Rows[i]["headerpk"]);

                    if (!hatcombo.ContainsKey(ledgerpk))
                    {
                        hatcombo.Add(ledgerpk, headerpk);
                    }

                }
            }
        }
        catch
        {
        }

        return hatcombo;
    }

    /// <summary>
    /// Fills the online financial-year dropdown. Each item's text is the start and end dates joined
    /// by a hyphen, and its value is FinYearPK.
    /// </summary>
    public void loadfinanceyear()
    {
        try
        {
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";
            // Style 103 in SQL Server CONVERT renders dates as dd/mm/yyyy.
            string sql = "select distinct convert(nvarchar(15),FinYearStart,103) sdate,convert(nvarchar(15),FinYearEnd,103) edate,FinYearPK from FM_FinYearMaster where CollegeCode='" + collegecode + "'  order by FinYearPK desc";
            ds.Dispose();
            ds.Reset();
            ddlfinOnline.Items.Clear();
            ds = d2.select_method_wo_parameter(sql, "text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string sdandedate = ds.Tables[0].Rows[i]["sdate"].ToString() + '-' + ds.Tables[0].Rows[i]["edate"].ToString();
                    string yearvalue = ds.Tables[0].Rows[i]["FinYearPK"].ToString();
                    // The rows arrive newest first, but each is inserted at position 0, so the
                    // list ends up oldest first. PKs 5, 4, 3 end up as items 3, 4, 5, and the
                    // first item (oldest year) is the default selection.
                    ddlfinOnline.Items.Insert(0, new System.Web.UI.WebControls.ListItem(sdandedate, yearvalue));
                }
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Loads the college's fee headers, selects all of them, checks the master box and sets the
    /// summary text to "Header(n)". It then loads ledgers for them. With no headers, the picker
    /// stays cleared and the ledgers are not reloaded.
    /// </summary>
    private void loadOnlineHeaders()
    {
        try
        {
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";

            cbhdOnline.Checked = false;
            cblhdOnline.Items.Clear();
            txthdOnline.Text = "--Select--";

            // The local ds hides the page-level field, so this query leaves the shared data set
            // untouched.
            DataSet ds = d2.select_method_wo_parameter("select HeaderPK,HeaderName from FM_HeaderMaster where CollegeCode ='" + collegecode + "'", "TEXT");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cblhdOnline.DataSource = ds.Tables[0];
                cblhdOnline.DataTextField = "HeaderName";
                cblhdOnline.DataValueField = "HeaderPK";
                cblhdOnline.DataBind();
                for (int h = 0; h < cblhdOnline.Items.Count; h++)
                {
                    cblhdOnline.Items[h].Selected = true;
                }
                cbhdOnline.Checked = true;
                txthdOnline.Text = "Header(" + cblhdOnline.Items.Count + ")";
                loadOnlineLedgers();
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Rebuilds the ledger picker from the currently selected headers. When it loads rows, all
    /// ledgers start selected and the summary shows "Ledger(n)". With no header selected, the list
    /// stays empty and unchecked.
    /// </summary>
    private void loadOnlineLedgers()
    {
        try
        {
            cbedgOnline.Checked = false;
            cbledgOnline.Items.Clear();
            txtldOnline.Text = "--Select--";
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";

            StringBuilder strHeaderPK = new StringBuilder();
            for (int h = 0; h < cblhdOnline.Items.Count; h++)
            {
                if (cblhdOnline.Items[h].Selected)
                {
                    strHeaderPK.Append(cblhdOnline.Items[h].Value + ",");
                }
            }
            // Each PK carries a trailing comma, so any selection gives a length of at least 2.
            // Header PKs 3 and 7 build "3,7,", which is trimmed to "3,7" for the IN list.
            if (strHeaderPK.Length > 1)
            {
                strHeaderPK.Remove(strHeaderPK.Length - 1, 1);

                DataSet ds = d2.select_method_wo_parameter("select LedgerPK,LedgerName from FM_LedgerMaster where CollegeCode ='" + collegecode + "' and HeaderFk in (" + strHeaderPK.ToString() + ")", "TEXT");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    cbledgOnline.DataSource = ds.Tables[0];
                    cbledgOnline.DataTextField = "LedgerName";
                    cbledgOnline.DataValueField = "LedgerPK";
                    cbledgOnline.DataBind();
                    for (int h = 0; h < cbledgOnline.Items.Count; h++)
                    {
                        cbledgOnline.Items[h].Selected = true;
                    }
                    cbedgOnline.Checked = true;
                    txtldOnline.Text = "Ledger(" + cbledgOnline.Items.Count + ")";
                }
            }
        }
        catch
        {
        }
    }


    #endregion

    #region - FinanceCOE

    /// <summary>
    /// Fixed list of the four COE finance types, with values "0" to "3". The save handler passes
    /// these values to the stored procedure as the type.
    /// </summary>
    private void loadFinanceTypeCoe()
    {
        cbl_FianceTypeCOE.Items.Clear();

        cbl_FianceTypeCOE.Items.Add(new ListItem("Invigilation", "0"));
        cbl_FianceTypeCOE.Items.Add(new ListItem("Valuation", "1"));
        cbl_FianceTypeCOE.Items.Add(new ListItem("Question Paper Setter", "2"));
        cbl_FianceTypeCOE.Items.Add(new ListItem("T.A & D.A", "3"));

    }

    /// <summary>
    /// Same as loadfinanceyear, but fills the COE year dropdown. It also ends with the oldest year
    /// first and selected by default.
    /// </summary>
    public void loadfinanceyearCOE()
    {
        try
        {
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";
            string sql = "select distinct convert(nvarchar(15),FinYearStart,103) sdate,convert(nvarchar(15),FinYearEnd,103) edate,FinYearPK from FM_FinYearMaster where CollegeCode='" + collegecode + "'  order by FinYearPK desc";
            ds.Dispose();
            ds.Reset();
            ddl_FinanceYearCOE.Items.Clear();
            ds = d2.select_method_wo_parameter(sql, "text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string sdandedate = ds.Tables[0].Rows[i]["sdate"].ToString() + '-' + ds.Tables[0].Rows[i]["edate"].ToString();
                    string yearvalue = ds.Tables[0].Rows[i]["FinYearPK"].ToString();
                    ddl_FinanceYearCOE.Items.Insert(0, new System.Web.UI.WebControls.ListItem(sdandedate, yearvalue));
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Binds every header of the college into the COE header dropdown. It then always rebuilds the
    /// ledger dropdown, even when no headers were found.
    /// </summary>
    private void loadOnlineHeadersCOE()
    {
        try
        {
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";
            ddl_FinanceHeaderCOE.Items.Clear();

            DataSet ds = d2.select_method_wo_parameter("select HeaderPK,HeaderName from FM_HeaderMaster where CollegeCode ='" + collegecode + "'", "TEXT");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddl_FinanceHeaderCOE.DataSource = ds.Tables[0];
                ddl_FinanceHeaderCOE.DataTextField = "HeaderName";
                ddl_FinanceHeaderCOE.DataValueField = "HeaderPK";
                ddl_FinanceHeaderCOE.DataBind();
            }
            loadOnlineLedgersCOE();
        }
        catch
        {

        }
    }

    /// <summary>
    /// Builds the IN list from every header in the dropdown, not only the selected one. The ledger
    /// dropdown therefore holds ledgers of all the college's headers. With no headers, it stays
    /// empty.
    /// </summary>
    private void loadOnlineLedgersCOE()
    {
        try
        {
            ddl_FinanceLedgerCOE.Items.Clear();
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";
            StringBuilder strHeaderPK = new StringBuilder();
            for (int h = 0; h < ddl_FinanceHeaderCOE.Items.Count; h++)
            {

                strHeaderPK.Append(ddl_FinanceHeaderCOE.Items[h].Value + ",");

            }
            if (strHeaderPK.Length > 1)
            {
                // Drops the trailing comma. Headers 2 and 4 give "2,4," and then "2,4".
                strHeaderPK.Remove(strHeaderPK.Length - 1, 1);

                DataSet ds = d2.select_method_wo_parameter("select LedgerPK,LedgerName from FM_LedgerMaster where CollegeCode ='" + collegecode + "' and HeaderFk in (" + strHeaderPK.ToString() + ")", "TEXT");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddl_FinanceLedgerCOE.DataSource = ds.Tables[0];
                    ddl_FinanceLedgerCOE.DataTextField = "LedgerName";
                    ddl_FinanceLedgerCOE.DataValueField = "LedgerPK";
                    ddl_FinanceLedgerCOE.DataBind();
                }
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Saves one COE finance setting per selected type, each with the same year, header, ledger and
    /// college. The stored procedure is called once per type. The alert reports success if any call
    /// returned a non-zero result. With no type selected, nothing is called and "Not Saved" is
    /// shown.
    /// </summary>
    protected void btnsaveFinanceCOE_Click(object sender, EventArgs e)
    {
        try
        {
            bool saveFlag = false;
            string strType = GetSelectedItemsValueAsString(cbl_FianceTypeCOE);
            string finYear = ddl_FinanceYearCOE.SelectedValue.Trim();
            string headerPK = ddl_FinanceHeaderCOE.SelectedValue.Trim();
            string ledgerPK = ddl_FinanceLedgerCOE.SelectedValue.Trim();
            string collegecode = (ddlcollege.Items.Count > 0) ? ddlcollege.SelectedValue : "13";

            int sqlresult = 0;
            foreach (ListItem lstType in cbl_FianceTypeCOE.Items)
            {
                if (lstType.Selected)
                {
                    // dicParam is reused across iterations, so it is cleared before each call;
                    // otherwise Add would throw on the duplicate keys.
                    dicParam.Clear();
                    dicParam.Add("finYearId", finYear);
                    dicParam.Add("headerId", headerPK);
                    dicParam.Add("ledgerId", ledgerPK);
                    dicParam.Add("collegeCode", collegecode);
                    dicParam.Add("type", lstType.Value);
                    sqlresult = storeAcc.insertData("uspInsertUpdateCOEFinanceSetting", dicParam);
                    if (sqlresult != 0) saveFlag = true;
                }
            }
            lbl_alert.Text = (saveFlag) ? "Saved Successfully" : "Not Saved";
            lbl_alert.Visible = true;
            imgAlert.Visible = true;
        }
        catch
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// After the type toggle, the year, header and ledger dropdowns are all reloaded. Any earlier
    /// choice in them falls back to the first item.
    /// </summary>
    protected void chkFinanceTypeCOE_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(chk_FianceTypeCOE, cbl_FianceTypeCOE, txt_FianceTypeCOE, "Type", "--Select--");
        loadfinanceyearCOE();
        loadOnlineHeadersCOE();
        loadOnlineLedgersCOE();
    }

    #endregion

    #region - Revaluation Setting

    /// <summary>
    /// Fills the revaluation exam-year dropdown with the distinct non-zero exam years for the
    /// selected college, newest first. A blank item with value "0" is always put on top and
    /// selected. With no college selected, only that blank item is listed.
    /// </summary>
    public void BindExamYear()
    {
        try
        {
            ddlRevalExamYear.Items.Clear();
            ds.Clear();

            string collegecode = string.Empty;
            string strsec = string.Empty;
            string strsubtype = string.Empty;
            string orderbyvalue = string.Empty;
            string columnfield = string.Empty;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedValue.Trim();
                if (!string.IsNullOrEmpty(collegecode))
                {
                    // The college code goes inside an IN list without quotes, so it must be a
                    // numeric code.
                    columnfield = " and dg.college_code in (" + collegecode + ")";
                }
            }
            if (!string.IsNullOrEmpty(columnfield))
            {
                string sqlStr = "select distinct ed.Exam_year " +
                                " from exam_details ed,Degree dg,Course c,Department dt " +
                                " where dg.Degree_Code=ed.degree_code and  c.Course_Id=dg.Course_Id and dg.Dept_Code=dt.Dept_Code and ed.Exam_year<>'0' " + columnfield + strsec + strsubtype + " order by ed.Exam_year desc";
                ds.Clear();
                ds.Reset();
                ds.Dispose();

                ds = d2.select_method_wo_parameter(sqlStr, "text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddlRevalExamYear.DataSource = ds;
                    ddlRevalExamYear.DataTextField = "Exam_year";
                    ddlRevalExamYear.DataValueField = "Exam_year";
                    ddlRevalExamYear.DataBind();
                    ddlRevalExamYear.SelectedIndex = 0;
                }
            }
            // The blank item is added after binding, so it stays first whether or not years were
            // found.
            ddlRevalExamYear.Items.Insert(0, new System.Web.UI.WebControls.ListItem("  ", "0"));
            ddlRevalExamYear.SelectedIndex = 0;
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Choosing a year rebuilds the month list, which resets the month choice to the blank item.
    /// </summary>
    protected void ddlRevalExamYear_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        BindExamMonth();
    }

    /// <summary>
    /// Fills the revaluation month dropdown for the chosen college and exam year. Months are listed
    /// in month-number order, with value Exam_Month and a three-letter upper-case name. It always
    /// ends with a blank "0" item on top and selected.
    /// </summary>
    private void BindExamMonth()
    {
        try
        {
            string collegecode = string.Empty;
            string strsec = string.Empty;
            string strsubtype = string.Empty;
            ddlRevalExamMonth.Items.Clear();
            ds.Clear();
            collegecode = string.Empty;
            strsec = string.Empty;
            strsubtype = string.Empty;
            string orderbyvalue = string.Empty;
            string columnfield = string.Empty;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedValue.Trim();
                if (!string.IsNullOrEmpty(collegecode))
                {
                    columnfield = " and dg.college_code in (" + collegecode + ")";
                }
            }

            string year = string.Empty;
            string cmdexamyr = string.Empty;
            if (ddlRevalExamYear.Items.Count > 0)
            {
                year = ddlRevalExamYear.SelectedValue.Trim();
                if (!string.IsNullOrEmpty(year))
                {
                    // The blank year item has value "0", which is not empty. Picking it still runs
                    // the query, filtered with Exam_year in (0).
                    cmdexamyr = " and Exam_year in (" + year + ")";
                }
            }

            if (!string.IsNullOrEmpty(cmdexamyr) && !string.IsNullOrEmpty(columnfield))
            {
                // In SQL Server, -1 as a datetime is the day before 1900-01-01. Adding Exam_Month
                // months and keeping the first three characters of the default text format gives
                // the month abbreviation. For 4, this yields APR under an English session
                // language.
                string sqlStr = "select distinct ed.Exam_Month,upper(convert(varchar(3),DateAdd(month,ed.Exam_Month,-1))) as Month_Name " +
                                " from exam_details ed,Degree dg,Course c,Department dt " +
                                " where dg.Degree_Code=ed.degree_code and  c.Course_Id=dg.Course_Id and dg.Dept_Code=dt.Dept_Code and ed.Exam_Month<>'0' " + columnfield + strsec + strsubtype + cmdexamyr + " order by Exam_Month";
                ds.Clear();
                ds.Reset();
                ds.Dispose();

                ds = d2.select_method_wo_parameter(sqlStr, "text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddlRevalExamMonth.DataSource = ds;
                    ddlRevalExamMonth.DataTextField = "Month_Name";
                    ddlRevalExamMonth.DataValueField = "Exam_Month";
                    ddlRevalExamMonth.DataBind();
                    ddlRevalExamMonth.SelectedIndex = 0;
                }
            }
            ddlRevalExamMonth.Items.Insert(0, new System.Web.UI.WebControls.ListItem("  ", "0"));
            ddlRevalExamMonth.SelectedIndex = 0;
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Returns a two-column table of the current culture's month names, with values starting at 1
    /// for the first month. On failure it returns whatever rows were added so far.
    /// </summary>
    private DataTable GetMonth()
    {
        DataTable dt = new DataTable();
        try
        {
            dt.Rows.Clear();
            dt.Columns.Clear();

            dt.Columns.Add("Month_Name");
            dt.Columns.Add("Month_Value");

            DataRow dr;

            // MonthNames has 13 entries, and the 13th is empty for twelve-month calendars. The
            // empty-name check skips it, so such cultures yield 12 rows.
            string[] MonthName = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
            for (int i = 0; i < MonthName.Length; i++)
            {
                if (MonthName[i] != "")
                {
                    dr = dt.NewRow();
                    dr["Month_Name"] = MonthName[i];
                    dr["Month_Value"] = i + 1;
                    dt.Rows.Add(dr);
                }
            }
        }
        catch
        {

        }
        return dt;
    }

    #endregion
}

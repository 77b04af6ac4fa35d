/*
 * Handles the settings page's event handlers for fines, course types, exam-application switches,
 * HR departments, tab buttons, payment keys, fee terms, admission numbering and online-application
 * options. Most settings are stored as name/value rows in New_InsSettings keyed by LinkName and
 * college_code (and sometimes user_code). Each save runs one "if exists update else insert"
 * statement per setting, and the matching get method reads the rows back into the controls. Nearly
 * every query filters on ddlcollege, so a college must be selected before any load or save handler
 * runs. Most values are built into the SQL text after SqlText doubles their quotes; the
 * multiple-term setting instead passes @-named values through a Hashtable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class SecuritySettings : System.Web.UI.Page
{
    #region dyn

    /// <summary>
    /// Doubles every single quote so the value can sit between quotes in a SQL literal, e.g. O'Neil
    /// becomes O''Neil. A null value yields an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    /// <summary>
    /// Turns a comma-separated value into a quoted list for an IN clause. Each piece is trimmed,
    /// escaped with SqlText and wrapped in quotes, so "3, 7" gives '3','7'. An empty or null input
    /// still yields one literal, '', so the clause stays well formed.
    /// </summary>
    private static string SqlList(string value)
    {
        return string.Join(",", (value ?? string.Empty).Split(',').Select(v => "'" + SqlText(v.Trim()) + "'"));
    }

    /// <summary>
    /// Refills ddleappledger with the ledgers that have LedgerMode 0, belong to the selected
    /// college and fall under the header value chosen in ddleappheader. The list is cleared first
    /// and bound only when rows come back, so an empty result leaves it empty. Any exception is
    /// swallowed.
    /// </summary>
    protected void loadchallanledger()
    {
        try
        {
            ddleappledger.Items.Clear();
            string ledger = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + SqlText(ddlcollege.SelectedValue) + "' and L.HeaderFK in (" + SqlList(ddleappheader.SelectedItem.Value) + ")";
            DataSet dsLedger = dasri.select_method_wo_parameter(ledger, "text");
            if (dsLedger.Tables.Count > 0 && dsLedger.Tables[0].Rows.Count > 0)
            {
                ddleappledger.DataSource = dsLedger;
                ddleappledger.DataTextField = "ledgername";
                ddleappledger.DataValueField = "ledgerpk";
                ddleappledger.DataBind();
            }
        }
        catch (Exception ex)
        { }
    }

    /// <summary>
    /// Saves three settings in master_settings, which carry no college code. Each setting's row is
    /// deleted before it is written again, so a blank fine box leaves that setting removed. Success
    /// is reported only when every statement completes; otherwise the full exception text is shown
    /// in lblerror.
    /// </summary>
    protected void btnabfine_Click(object sender, EventArgs e)
    {
        try
        {
            string sql1 = "delete from master_settings where settings='I Half Absent Fine'";
            dasri.update_method_wo_parameter(sql1, "text");
            // TextBox.Text is never null here, and the quotes are doubled inline in the same way
            // SqlText does it.
            string abfine = txtflabfine.Text.Replace("'", "''");
            if (abfine.Trim() != "")
            {
                sql1 = "if Exists (select value from master_settings where settings='I Half Absent Fine') Update master_settings set value='" + abfine + "' where settings='I Half Absent Fine' else insert into master_settings(settings,value) values('I Half Absent Fine','" + abfine + "')";
                dasri.update_method_wo_parameter(sql1, "text");
            }
            sql1 = "delete from master_settings where settings='II Half Absent Fine'";
            dasri.update_method_wo_parameter(sql1, "text");
            abfine = txtslabfine.Text.Replace("'", "''");
            if (abfine.Trim() != "")
            {
                sql1 = "if Exists (select value from master_settings where settings='II Half Absent Fine') Update master_settings set value='" + abfine + "' where settings='II Half Absent Fine' else insert into master_settings(settings,value) values('II Half Absent Fine','" + abfine + "')";
                dasri.update_method_wo_parameter(sql1, "text");
            }
            sql1 = "delete from master_settings where settings='Fine Amount Not For Leave'";
            dasri.update_method_wo_parameter(sql1, "text");
            // abfine is set to "0" or "1", so the blank check below always passes and the leave
            // flag is always written.
            abfine = "0";
            if (chkfinelesslave.Checked == true)
                abfine = "1";

            if (abfine.Trim() != "")
            {
                sql1 = "if Exists (select value from master_settings where settings='Fine Amount Not For Leave') Update master_settings set value='" + abfine + "' where settings='Fine Amount Not For Leave' else insert into master_settings(settings,value) values('Fine Amount Not For Leave','" + abfine + "')";
                dasri.update_method_wo_parameter(sql1, "text");
            }

            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";
        }
        catch (Exception ex)
        {
            lblerror.Visible = true;
            lblerror.Text = ex.ToString();
        }
    }

    /// <summary>
    /// Reads the stored compulsory subject type for the chosen education level. The LinkName is
    /// "CompulsoryType" followed by the level, so level UG looks up CompulsoryTypeUG. When the
    /// stored value matches no item, FindByValue returns null, IndexOf gives -1, and the type list
    /// ends up with no selection.
    /// </summary>
    protected void ddlCOmpCOurse_IndexChange(object sender, EventArgs e)
    {
        try
        {
            if (ddlCOmpCOurse.Items.Count > 0)
            {
                string gettype = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='CompulsoryType" + SqlText(ddlCOmpCOurse.SelectedItem.Value.Trim()) + "'  and college_code ='" + SqlText(ddlcollege.SelectedItem.Value) + "' ").Trim();
                ddlCOmpType.SelectedIndex = ddlCOmpType.Items.IndexOf(ddlCOmpType.Items.FindByValue(gettype));
            }
        }
        catch (Exception ex)
        { }
    }
    /// <summary>
    /// Lists the selected college's distinct education levels in descending order. The level is
    /// both text and value, because the handlers above and below append that value to
    /// "CompulsoryType".
    /// </summary>
    private void BindCOmpCourse()
    {
        try
        {
            string sqlstr = "select distinct edu_level from course where college_code='" + SqlText(ddlcollege.SelectedItem.Value) + "' order by edu_level desc";
            DataSet dsLevels = d2.select_method_wo_parameter(sqlstr, "Text");
            ddlCOmpCOurse.Items.Clear();
            if (dsLevels.Tables.Count > 0 && dsLevels.Tables[0].Rows.Count > 0)
            {
                ddlCOmpCOurse.DataSource = dsLevels;
                ddlCOmpCOurse.DataTextField = "edu_level";
                ddlCOmpCOurse.DataValueField = "edu_level";
                ddlCOmpCOurse.DataBind();
            }
        }
        catch (Exception ex)
        { }
    }
    /// <summary>
    /// Lists every distinct subject_type in sub_sem, with no college filter, as the choices for a
    /// compulsory type.
    /// </summary>
    private void BindCOmpType()
    {
        try
        {
            ddlCOmpType.Items.Clear();
            string sqlstr;
            sqlstr = "select distinct subject_type from sub_sem order by subject_type desc";
            DataSet dsTypes = d2.select_method_wo_parameter(sqlstr, "Text");
            if (dsTypes.Tables.Count > 0 && dsTypes.Tables[0].Rows.Count > 0)
            {
                ddlCOmpType.DataSource = dsTypes;
                ddlCOmpType.DataTextField = "subject_type";
                ddlCOmpType.DataValueField = "subject_type";
                ddlCOmpType.DataBind();
            }
        }
        catch (Exception ex)
        { }
    }

    /// <summary>
    /// Stores the chosen type for the chosen level under the selected college. The save happens
    /// only when both lists have items and non-blank values; otherwise, or on an exception, the
    /// alert reads "Not Saved".
    /// </summary>
    protected void btnCOmpType_Click(object sender, EventArgs e)
    {
        try
        {
            if (ddlcollege.Items.Count > 0)
            {
                string collegecode = ddlcollege.SelectedItem.Value;
            }
            string course = string.Empty;
            string type = string.Empty;
            if (ddlCOmpCOurse.Items.Count > 0)
            {
                course = SqlText(ddlCOmpCOurse.SelectedItem.Value.Trim());
            }
            if (ddlCOmpType.Items.Count > 0)
            {
                type = SqlText(ddlCOmpType.SelectedItem.Value.Trim());
            }
            if (course != string.Empty && type != string.Empty)
            {
                string college = SqlText(ddlcollege.SelectedItem.Value);
                string sql = "if exists (select * from New_InsSettings where LinkName='CompulsoryType" + course + "' and  college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + type + "' where LinkName='CompulsoryType" + course + "'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('CompulsoryType" + course + "','" + type + "','" + college + "')";
                d2.update_method_wo_parameter(sql, "Text");
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved successfully";
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Not Saved";
            }
        }
        catch
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Maps the first three checkbox items by position to ApplyStudExamApp, ChallanStudExamApp and
    /// HallTktStudExamApp, each stored as 1 or 0. The item order in the list must match this
    /// mapping. If the list has fewer than three items, the exception is raised before any write,
    /// and "Not Saved" is shown.
    /// </summary>
    protected void btnStudExAppSave_Click(object sender, EventArgs e)
    {
        try
        {
            int app = cblStudExApp.Items[0].Selected ? 1 : 0;
            int challan = cblStudExApp.Items[1].Selected ? 1 : 0;
            int halltick = cblStudExApp.Items[2].Selected ? 1 : 0;
            string college = SqlText(ddlcollege.SelectedItem.Value);
            string sql = "if exists (select LinkName from New_InsSettings where LinkName='ApplyStudExamApp' and  college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + app + "' where LinkName='ApplyStudExamApp'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('ApplyStudExamApp','" + app + "','" + college + "')";
            d2.update_method_wo_parameter(sql, "Text");
            sql = "if exists (select LinkName from New_InsSettings where LinkName='ChallanStudExamApp' and  college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + challan + "' where LinkName='ChallanStudExamApp'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('ChallanStudExamApp','" + challan + "','" + college + "')";
            d2.update_method_wo_parameter(sql, "Text");
            sql = "if exists (select LinkName from New_InsSettings where LinkName='HallTktStudExamApp' and  college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + halltick + "' where LinkName='HallTktStudExamApp'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('HallTktStudExamApp','" + halltick + "','" + college + "')";
            d2.update_method_wo_parameter(sql, "Text");
            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";
        }
        catch
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }
    /// <summary>
    /// Ticks the three items from the stored 1/0 values, by the same positions the save uses. A
    /// value that is not numeric makes Convert.ToInt16 throw, and the items not yet set keep their
    /// current state.
    /// </summary>
    private void ExamAppCheck()
    {
        try
        {
            string college = SqlText(ddlcollege.SelectedItem.Value);
            cblStudExApp.Items[0].Selected = (Convert.ToInt16(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='ApplyStudExamApp' and  college_code ='" + college + "'").Trim()) == 1 ? true : false);
            cblStudExApp.Items[1].Selected = (Convert.ToInt16(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='ChallanStudExamApp' and  college_code ='" + college + "'").Trim()) == 1 ? true : false);
            cblStudExApp.Items[2].Selected = (Convert.ToInt16(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='HallTktStudExamApp' and  college_code ='" + college + "'").Trim()) == 1 ? true : false);
        }
        catch
        { }
    }

    /// <summary>
    /// Fills the HR department checklist for the selected college, showing dept_name and storing
    /// dept_code as the value. An empty result leaves the list empty.
    /// </summary>
    public void loadhrdept()
    {
        try
        {
            cblhrdept.Items.Clear();
            string loadclg = "select dept_name,dept_code from hrdept_master where college_code='" + SqlText(ddlcollege.SelectedItem.Value) + "' ";
            ds.Clear();
            ds = d2.select_method_wo_parameter(loadclg, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cblhrdept.DataSource = ds;
                cblhrdept.DataTextField = "dept_name";
                cblhrdept.DataValueField = "dept_code";
                cblhrdept.DataBind();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Acts as a select-all box: every department item is ticked or cleared to match it. The
    /// caption then shows the total count, such as "Department(5)" for five departments, or
    /// "--Select--" when cleared.
    /// </summary>
    protected void cbhrdept_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            int cnt = 0;
            txthrdept.Text = "--Select--";
            if (cbhrdept.Checked == true)
            {
                cnt++;
                for (int i = 0; i < cblhrdept.Items.Count; i++)
                {
                    cblhrdept.Items[i].Selected = true;
                }
                txthrdept.Text = "Department(" + (cblhrdept.Items.Count) + ")";
            }
            else
            {
                for (int i = 0; i < cblhrdept.Items.Count; i++)
                {
                    cblhrdept.Items[i].Selected = false;
                }
                txthrdept.Text = "--Select--";
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Recounts the ticked departments after a change. The select-all box is re-ticked only when
    /// every item is selected. For example, 2 of 5 ticked gives "Department(2)" with the box
    /// cleared, and none ticked leaves "--Select--".
    /// </summary>
    protected void cblhrdept_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int cnt = 0;
            txthrdept.Text = "--Select--";
            cbhrdept.Checked = false;
            for (int i = 0; i < cblhrdept.Items.Count; i++)
            {
                if (cblhrdept.Items[i].Selected == true)
                {
                    cnt = cnt + 1;
                    cbhrdept.Checked = false;
                }
            }
            if (cnt > 0)
            {
                if (cnt == cblhrdept.Items.Count)
                {
                    cbhrdept.Checked = true;
                }
                txthrdept.Text = "Department(" + cnt.ToString() + ")";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// The first option disables rbfeesstr. Any other index, including no selection at -1, enables
    /// it.
    /// </summary>
    protected void rblAdmConf_Selected(object sender, EventArgs e)
    {
        if (rblAdmConf.SelectedIndex == 0)
            rbfeesstr.Enabled = false;
        else
            rbfeesstr.Enabled = true;
    }

    #endregion

    #region webparts

    /// <summary>
    /// Each tab button selects its tab by a fixed index and then calls
    /// TabContainer1_ActiveTabChanged directly, so the same handler runs as when the user switches
    /// tabs. The index in each button must match the tab order of TabContainer1.
    /// </summary>
    protected void btnWebRights_0_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 0;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnSettings_1_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 1;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnFineAmt_2_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 2;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnFinancePrint_3_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 3;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnCOE_4_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 4;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnAttendance_5_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 5;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnTransRemind_6_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 6;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnSMSTemp_7_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 7;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnAdmissionProc_8_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 8;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    /// <summary>
    /// After the tab handler, this button also calls GridBind, CheckDate and PFNo. It then blanks
    /// the four entry boxes, so they start empty whatever those calls leave in them.
    /// </summary>
    protected void btnHRSettings_9_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 9;
        TabContainer1_ActiveTabChanged(sender, e);
        GridBind();
        CheckDate();
        PFNo();
        txtfrmsecamnt.Text = "";
        txttosecamnt.Text = "";
        txtuptosec.Text = "";
        txtItCalPk.Text = "";


    }
    protected void btnUserDegRights_10_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 10;
        TabContainer1_ActiveTabChanged(sender, e);
    }
    protected void btnWebsitePayment_11_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 11;
        TabContainer1_ActiveTabChanged(sender, e);
    }

    protected void btninvigilation_12_Click(object sender, EventArgs e)
    {
        TabContainer1.SelectedIndex = 12;
        TabContainer1_ActiveTabChanged(sender, e);
    }

    #endregion website parts

    #region payment
    /// <summary>
    /// Upserts the merchant key and salt for the selected college as two separate rows, trimmed and
    /// with their quotes doubled. Blank boxes are stored as empty values rather than deleted. The
    /// result is shown through a script alert registered with ScriptManager.
    /// </summary>
    protected void saveOnlineMerchantKeySalt(object sender, EventArgs e)
    {
        try
        {
            string key = txtMerchKey.Text.Trim().Replace("'", "''");
            string salt = txtMerchantSalt.Text.Trim().Replace("'", "''");
            string college = SqlText(ddlcollege.SelectedItem.Value);

            string strq = "if exists (select LinkName from New_InsSettings where LinkName='MerchantKEYvalue' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + key + "' where LinkName='MerchantKEYvalue'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('MerchantKEYvalue','" + key + "','" + college + "')";
            d2.update_method_wo_parameter(strq, "Text");
            strq = "if exists (select LinkName from New_InsSettings where LinkName='MerchantSALTvalue' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + salt + "' where LinkName='MerchantSALTvalue'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('MerchantSALTvalue','" + salt + "','" + college + "')";
            d2.update_method_wo_parameter(strq, "Text");
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "clientScript", "alert('Saved successfully')", true);

        }
        catch
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "clientScript", "alert('Not Saved')", true);
        }
    }

    /// <summary>
    /// Clears both boxes first, so a failure leaves them blank. Values are shown only when both
    /// stored values are non-empty and not the text "0"; a stored key without a salt shows neither.
    /// </summary>
    private void getSALTandKEY()
    {
        txtMerchantSalt.Text = string.Empty;
        txtMerchKey.Text = string.Empty;
        try
        {
            string college = SqlText(ddlcollege.SelectedItem.Value);
            string q1SALT = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MerchantSALTvalue'  and college_code ='" + college + "' ").Trim();
            string q1KEY = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MerchantKEYvalue'  and college_code ='" + college + "' ").Trim();
            if (q1SALT != "0" && q1SALT != string.Empty && q1KEY != "0" && q1KEY != string.Empty)
            {
                txtMerchantSalt.Text = q1SALT;
                txtMerchKey.Text = q1KEY;
            }
        }
        catch
        {

        }
    }

    #endregion

    #region fee structure

    protected void bindMulTerm(string usercodes)
    {
        try
        {
            cblmulterm.Items.Clear();
            ds.Clear();
            string categorycode = string.Empty;
            string collegecode = string.Empty;
            ds = d2.loadFeecategory(ddlcollege.SelectedItem.Value, usercodes, ref categorycode);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cblmulterm.DataSource = ds;
                cblmulterm.DataTextField = "TextVal";
                cblmulterm.DataValueField = "TextCode";
                cblmulterm.DataBind();
            }
            // The categories stored for the college by btnsave_mulsem_Click are ticked again.
            System.Collections.Hashtable mulTerm = new System.Collections.Hashtable();
            mulTerm["college"] = ddlcollege.SelectedValue;
            DataSet stored = d2.select_method("select LinkValue from New_InsSettings where LinkName='MultipleTermFeeCategory' and college_code=@college", mulTerm, "Text");
            // Wrapping the stored list in commas makes the match work on whole codes. Stored
            // "1,13" becomes ",1,13,", so item 3 looks for ",3," and stays unticked even though
            // "3" appears inside "13". With no stored row the string is empty and nothing is
            // ticked.
            string storedTerms = stored.Tables[0].Rows.Count > 0 ? "," + Convert.ToString(stored.Tables[0].Rows[0][0]) + "," : "";
            foreach (ListItem term in cblmulterm.Items)
                term.Selected = storedTerms.Contains("," + term.Value + ",");
        }
        catch
        {

        }
    }

    /// <summary>
    /// Joins the ticked category values in list order, e.g. "1,3", and upserts them as one row per
    /// college. Nothing is written, and no alert is shown, when cbincmulterm is unticked or no
    /// category is ticked, so the stored list stays as it was.
    /// </summary>
    protected void btnsave_mulsem_Click(object sender, EventArgs e)
    {
        try
        {
            if (cbincmulterm.Checked == true)
            {
                string mulTermVal = string.Empty;
                for (int rows = 0; rows < cblmulterm.Items.Count; rows++)
                {
                    if (cblmulterm.Items[rows].Selected == true)
                    {
                        if (mulTermVal == "")
                        {
                            mulTermVal = cblmulterm.Items[rows].Value;
                        }
                        else
                        {
                            mulTermVal = mulTermVal + "," + cblmulterm.Items[rows].Value;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(mulTermVal))
                {
                    // One row per college holds the ticked category codes, e.g. "1,3".
                    System.Collections.Hashtable mulTerm = new System.Collections.Hashtable();
                    mulTerm["college"] = ddlcollege.SelectedValue;
                    mulTerm["value"] = mulTermVal;
                    d2.insert_method("if exists (select LinkName from New_InsSettings where LinkName='MultipleTermFeeCategory' and college_code=@college) update New_InsSettings set LinkValue=@value where LinkName='MultipleTermFeeCategory' and college_code=@college else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('MultipleTermFeeCategory',@value,@college)", mulTerm, "Text");
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "clientScript", "alert('Saved successfully')", true);
                }
            }
        }
        catch
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "clientScript", "alert('Not Saved')", true);
        }
    }

    /// <summary>
    /// Builds the filter passed to HeaderLabelText.setLabels. It uses the session group_code when
    /// that is present and not blank, "0" or "-1"; otherwise it falls back to usercode. Group 5
    /// gives " group_code=5". The two lists are parallel: label i goes with fields[i], so both
    /// labels here are paired with 4.
    /// </summary>
    private void setLabelText()
    {
        string usercode = string.Empty;
        if (Session["group_code"] != null && Convert.ToString(Session["group_code"]).Trim() != "" && Convert.ToString(Session["group_code"]).Trim() != "0" && Convert.ToString(Session["group_code"]).Trim() != "-1")
        {
            usercode = " group_code=" + Convert.ToString(Session["group_code"]).Trim();
        }
        else if (Session["usercode"] != null)
        {
            usercode = " usercode=" + Convert.ToString(Session["usercode"]).Trim();
        }
        List<Label> lbl = new List<Label>();
        List<byte> fields = new List<byte>();
        lbl.Add(lbl_sem); fields.Add(4);
        lbl.Add(lblmulterm); fields.Add(4);
        HeaderLabelText hdrlbltxt = new HeaderLabelText(); hdrlbltxt.setLabels(usercode, ref lbl, fields);
    }

    #endregion

    #region admission settings

    /// <summary>
    /// Lists batch years from the year after the current one down to 2000 inclusive, newest first.
    /// </summary>
    private void bindAdmGenOnRcptBatch()
    {
        ddlAdmGenOnRcpt.Items.Clear();
        for (int bat = DateTime.Now.Year + 1; bat > 1999; bat--)
        {
            ddlAdmGenOnRcpt.Items.Add(bat.ToString());
        }
    }

    /// <summary>
    /// Stores "flag,batch" for each selected user in ddluser under the selected college, such as
    /// "1,2015" when checked or "0,0" when unchecked. The selected_userid and selected_usercode
    /// fields are overwritten on each pass, so afterwards they hold the last selected user. The
    /// success alert appears only if some statement reports affected rows. A non-numeric user value
    /// throws after any earlier users were saved, and "Not Saved" is shown.
    /// </summary>
    protected void saveAdmGenOnRcpt(object sender, EventArgs e)
    {
        try
        {
            byte admgen = 0;
            int batch = 0;
            if (chkAdmGenOnRcpt.Checked == true)
            {
                admgen = 1;
                batch = Convert.ToInt32(ddlAdmGenOnRcpt.SelectedValue);
            }
            bool admsett = false;
            string college = SqlText(ddlcollege.SelectedItem.Value);
            for (int row = 0; row < ddluser.Items.Count; row++)
            {
                if (ddluser.Items[row].Selected == true)
                {
                    selected_userid = ddluser.Items[row].Text;
                    selected_usercode = Convert.ToInt16(ddluser.Items[row].Value);

                    string strq = "if exists (select LinkName from New_InsSettings where LinkName='AdmissionNoGenerateOnReceipt' and college_code ='" + college + "' and user_code='" + selected_usercode + "' ) update New_InsSettings set LinkValue ='" + admgen + "," + batch + "' where LinkName='AdmissionNoGenerateOnReceipt'  and college_code ='" + college + "'  and user_code='" + selected_usercode + "' else insert into New_InsSettings(LinkName,LinkValue,college_code,user_code) values ('AdmissionNoGenerateOnReceipt','" + admgen + "," + batch + "','" + college + "','" + selected_usercode + "')";
                    int chk = d2.update_method_wo_parameter(strq, "Text");
                    if (chk > 0)
                    {
                        admsett = true;
                    }
                }

            }
            if (admsett == true)
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "clientScript", "alert('Saved successfully')", true);
            }
        }
        catch
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "clientScript", "alert('Not Saved')", true);
        }
    }

    /// <summary>
    /// Resets the checkbox and rebuilds the batch list before reading, so stale state never
    /// survives. The first selected user whose stored value splits into exactly two parts decides
    /// the result, and the loop stops there. A flag other than "1" leaves the box unchecked. A
    /// batch year missing from the list leaves no year selected.
    /// </summary>
    private void getAdmGenOnRcpt()
    {
        chkAdmGenOnRcpt.Checked = false;
        bindAdmGenOnRcptBatch();
        try
        {
            for (int row = 0; row < ddluser.Items.Count; row++)
            {
                if (ddluser.Items[row].Selected == true)
                {
                    selected_userid = ddluser.Items[row].Text;
                    selected_usercode = Convert.ToInt16(ddluser.Items[row].Value);
                    string batch = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='AdmissionNoGenerateOnReceipt' and college_code ='" + SqlText(ddlcollege.SelectedItem.Value) + "' and user_code='" + selected_usercode + "' ").Trim();
                    string[] splval = batch.Split(',');
                    if (splval.Length == 2)
                    {
                        if (splval[0] == "1")
                        {
                            chkAdmGenOnRcpt.Checked = true;
                            ddlAdmGenOnRcpt.SelectedIndex = ddlAdmGenOnRcpt.Items.IndexOf(ddlAdmGenOnRcpt.Items.FindByValue(splval[1]));
                        }
                        break;
                    }
                }
            }
        }
        catch
        {
        }
    }

    #endregion

    #region online

    /// <summary>
    /// Writes each login-mode option as its own row, OnlineApplicationLoginMode0,
    /// OnlineApplicationLoginMode1 and so on, by position, as "1" or "0". It then stores the
    /// gateway's selected value and two checkbox flags. The login restriction is stored only when
    /// its box is ticked and its text is non-blank; otherwise the row is deleted. Errors are
    /// swallowed, so writes made before a failure stay in place and no message is shown.
    /// </summary>
    private void saveWebsitePayment()
    {
        try
        {
            string q1 = string.Empty;
            string applogmode = string.Empty;
            string college = SqlText(ddlcollege.SelectedItem.Value);
            for (int i = 0; i < rblOnlineAppLoginMode.Items.Count; i++)
            {
                applogmode = rblOnlineAppLoginMode.Items[i].Selected ? "1" : "0";
                q1 = "if exists (select LinkName from New_InsSettings where LinkName='OnlineApplicationLoginMode" + i + "' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + applogmode + "' where LinkName='OnlineApplicationLoginMode" + i + "'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('OnlineApplicationLoginMode" + i + "','" + applogmode + "','" + college + "')";
                d2.update_method_wo_parameter(q1, "Text");
            }

            applogmode = SqlText(rblPaymentGateway.SelectedValue);
            q1 = "if exists (select LinkName from New_InsSettings where LinkName='OnlineApplicationPaymentGateway' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + applogmode + "' where LinkName='OnlineApplicationPaymentGateway'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('OnlineApplicationPaymentGateway','" + applogmode + "','" + college + "')";
            d2.update_method_wo_parameter(q1, "Text");

            applogmode = chkWorldline.Checked ? "1" : "0";
            q1 = "if exists (select LinkName from New_InsSettings where LinkName='OnlineAppPayGatewayWorldLine' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + applogmode + "' where LinkName='OnlineAppPayGatewayWorldLine'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('OnlineAppPayGatewayWorldLine','" + applogmode + "','" + college + "')";
            d2.update_method_wo_parameter(q1, "Text");

            applogmode = Dob.Checked ? "1" : "0";
            q1 = "if exists (select LinkName from New_InsSettings where LinkName='OnlineAppPayGatewayDOB' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + applogmode + "' where LinkName='OnlineAppPayGatewayDOB'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('OnlineAppPayGatewayDOB','" + applogmode + "','" + college + "')";
            d2.update_method_wo_parameter(q1, "Text");

            bool saveVal = false;
            string logtime = txtAppLogRestrict.Text.Trim().Replace("'", "''");
            if (chkAppLogRestrict.Checked == true && logtime != string.Empty)
            {
                saveVal = true;
            }
            if (saveVal == true)
            {
                q1 = "if exists (select LinkName from New_InsSettings where LinkName='OnlineApplicationLoginRestrict' and college_code ='" + college + "' ) update New_InsSettings set LinkValue ='" + logtime + "' where LinkName='OnlineApplicationLoginRestrict'  and college_code ='" + college + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('OnlineApplicationLoginRestrict','" + logtime + "','" + college + "')";
                d2.update_method_wo_parameter(q1, "Text");
            }
            else//if not save then delete values
            {
                q1 = "if exists (select LinkName from New_InsSettings where LinkName='OnlineApplicationLoginRestrict' and college_code ='" + college + "' ) delete from New_InsSettings where LinkName='OnlineApplicationLoginRestrict'  and college_code ='" + college + "' ";
                d2.update_method_wo_parameter(q1, "Text");
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Reads the same rows back. Each login-mode item is ticked only when its positional row holds
    /// "1", so a missing row clears the item.
    /// </summary>
    private void getWebsitePayment()
    {
        try
        {
            string val;
            string college = SqlText(ddlcollege.SelectedItem.Value);
            for (int i = 0; i < rblOnlineAppLoginMode.Items.Count; i++)
            {
                val= d2.GetFunction("select LinkValue from New_InsSettings where LinkName='OnlineApplicationLoginMode" + i + "'  and college_code ='" + college + "' ").Trim();
                if (val.Trim() == "1")
                {
                    rblOnlineAppLoginMode.Items[i].Selected = true;
                }
                else
                {
                    rblOnlineAppLoginMode.Items[i].Selected = false;
                }
            }

            val =  d2.GetFunction("select LinkValue from New_InsSettings where LinkName='OnlineApplicationPaymentGateway'  and college_code ='" + college + "' ").Trim();
            rblPaymentGateway.SelectedIndex = 0;
            // A stored gateway value that matches no item gives IndexOf -1, which leaves the list
            // with no selection.
            rblPaymentGateway.SelectedIndex = rblPaymentGateway.Items.IndexOf(rblPaymentGateway.Items.FindByValue(val));

            val =  d2.GetFunction("select LinkValue from New_InsSettings where LinkName='OnlineAppPayGatewayWorldLine'  and college_code ='" + college + "' ").Trim();
            chkWorldline.Checked = (val == "1" ? true : false);

            val = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='OnlineAppPayGatewayDOB'  and college_code ='" + college + "' ").Trim();
            Dob.Checked = (val == "1" ? true : false);

            // A positive restriction value ticks the box and shows the number, so a stored "30"
            // displays as 30. Zero or a negative value clears both controls. A value that is not
            // an integer makes Convert.ToInt32 throw, and the restriction controls keep their
            // previous state.
            int logtime = Convert.ToInt32(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='OnlineApplicationLoginRestrict'  and college_code ='" + college + "' "));
            if (logtime > 0)
            {
                chkAppLogRestrict.Checked = true;
                txtAppLogRestrict.Text = logtime.ToString();
            }
            else
            {
                chkAppLogRestrict.Checked = false;
                txtAppLogRestrict.Text = string.Empty;
            }
        }
        catch
        {
        }
    }
    #endregion
}

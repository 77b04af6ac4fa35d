/*
 * Backs a settings page where an administrator picks a college and edits its stored configuration.
 * On the first request the page lists the colleges, fills its selection lists and runs the
 * college-change and first-section handlers. Several filters are built from three controls: an
 * all-items checkbox, a checkbox list and a text box that summarises the choice.
 * CallCheckboxChange and CallCheckboxListChange keep those three in step from either side. The
 * save handlers turn control states into SQL text and write to Master_Settings, rcptprint_settings
 * and advance_payment_settings. load_feetype fills the two fee-type lists that btnfin_save_Click
 * reads back when it saves.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class SecuritySettings : System.Web.UI.Page
{
    /// <summary>
    /// The signed-in user's group decides whether rights are read per user (singleuser "True") or
    /// per group. The first request lists the colleges, starts in individual mode and loads the
    /// first college and section 0.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        group_user = Convert.ToString(Session["group_code"]).Trim();
        // A code of "", "0" or "-1" gives "True" and any other code, such as "12", gives "False";
        // the value is kept as text, not as a bool.
        singleuser = group_user == "" || group_user == "0" || group_user == "-1" ? "True" : "False";
        collegecode1 = ddlcollege.SelectedValue;
        if (!IsPostBack)
        {
            // The rows are ordered by college_code, so after binding, the lowest code is the
            // selected item and becomes the starting college.
            ddlcollege.DataSource = d2.select_method_wo_parameter("select college_code,collname from collinfo order by college_code", "Text");
            ddlcollege.DataTextField = "collname";
            ddlcollege.DataValueField = "college_code";
            ddlcollege.DataBind();
            collegecode1 = ddlcollege.SelectedValue;
            rdb_ind.Checked = true;
            BindReqType();
            loadPaymode();
            loadFinanceTypeCoe();
            bindmonth();
            bindyearproftax();
            bindmonthproftax();
            ddlcollege_SelectedIndexChanged(sender, e);
            btnWebRights_0_Click(sender, e);
        }
    }

    /// <summary>
    /// Appends JAN with value "1" through DEC with value "12". The list is not cleared first, so
    /// each call adds another twelve items. The page calls it only on the first request, and view
    /// state keeps the items on postbacks.
    /// </summary>
    public void bindmonth()
    {
        try
        {
            string[] monthname = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };

            for (int i = 0; i < 12; i++)
            {
                cbl_monthtrans.Items.Add(new ListItem(monthname[i], Convert.ToString(i + 1)));
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Rebuilds the course filter for the selected college. A course is listed only if it has at
    /// least one registration row with CC '0', DelFlag '0' and an Exam_Flag other than 'debar',
    /// plus a DeptPrivilages row for its degree. If nothing matches, the list stays empty and the
    /// text keeps "---Select---".
    /// </summary>
    public void binddegree()
    {
        try
        {
            ds.Clear();
            txtDegree.Text = "---Select---";
            chkDegree.Checked = false;
            cblDegree.Items.Clear();
            string collegecode = ddlcollege.SelectedItem.Value;
            if (!string.IsNullOrEmpty(collegecode))
            {
                // A course with Priority 2 sorts by 2, and a course with no Priority and Course_Id
                // 5 sorts by 5, so the two kinds of value mix in one order. OrderBy is selected so
                // that DISTINCT allows the sort expression.
                string sql = "SELECT DISTINCT c.course_id,c.course_name,c.Priority,CASE WHEN c.Priority IS NULL THEN c.Course_Id ELSE c.Priority END OrderBy FROM Degree dg,Course c,Department dt,DeptPrivilages dp,Registration r WHERE r.degree_code = dg.Degree_Code AND dp.degree_code = dg.Degree_Code AND dg.Course_Id = c.Course_Id AND dg.Dept_Code = dt.Dept_Code AND r.college_code = c.college_code AND r.college_code = dg.college_code AND dt.college_code = r.college_code AND c.college_code = dg.college_code AND r.CC='0' and r.DelFlag='0' and r.Exam_Flag<>'debar' AND r.college_code in('" + EscapeSql(collegecode) + "')  ORDER BY CASE WHEN c.Priority IS NULL THEN c.Course_Id ELSE c.Priority END ";
                ds = d2.select_method_wo_parameter(sql, "Text");
            }
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cblDegree.DataSource = ds;
                cblDegree.DataTextField = "course_name";
                cblDegree.DataValueField = "course_id";
                cblDegree.DataBind();
                checkBoxListselectOrDeselect(cblDegree, true);

                CallCheckboxListChange(chkDegree, cblDegree, txtDegree, "Course", "--Select--");
            }
        }
        catch (Exception ex)
        {
        }
    }

    protected void chkDegree_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            CallCheckboxChange(chkDegree, cblDegree, txtDegree, "Course", "--Select--");
        }
        catch (Exception ex)
        {
        }
    }

    protected void cblDegree_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            CallCheckboxListChange(chkDegree, cblDegree, txtDegree, "Course", "--Select--");
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Semester, year and term modes turn off the month text box and the year list. Clearing the
    /// months keeps a choice made under monthly mode from being carried over.
    /// </summary>
    public void rdo_transsem_CheckedChanged(object sender, EventArgs e)
    {
        txt_monthtrans.Enabled = false;
        ddl_transyear.Enabled = false;
        cbl_monthtrans.ClearSelection();
    }

    public void rdo_transyear_CheckedChanged(object sender, EventArgs e)
    {
        txt_monthtrans.Enabled = false;
        ddl_transyear.Enabled = false;
        cbl_monthtrans.ClearSelection();
    }

    protected void rb_transterm_CheckedChanged(object sender, EventArgs e)
    {
        txt_monthtrans.Enabled = false;
        ddl_transyear.Enabled = false;
        cbl_monthtrans.ClearSelection();
    }

    /// <summary>
    /// Monthly mode turns the month controls back on but still clears any earlier month picks, so
    /// each switch into this mode starts with none.
    /// </summary>
    public void rdo_transmoth_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            txt_monthtrans.Enabled = true;
            ddl_transyear.Enabled = true;
            cbl_monthtrans.ClearSelection();
        }
        catch (Exception ex)
        {
        }
    }

    public void cb_monthtrans_checkedchange(object sender, EventArgs e)
    {
        try
        {
            CallCheckboxChange(cb_monthtrans, cbl_monthtrans, txt_monthtrans, "Month", "--Select--");
        }
        catch (Exception ex)
        {
        }
    }

    public void cbl_monthtrans_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            CallCheckboxListChange(cb_monthtrans, cbl_monthtrans, txt_monthtrans, "Month", "--Select--");
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// The checkbox drives the list. When checked, every item is selected, and the text is the sole
    /// item's text if there is one item or dispst with the count otherwise: 3 months give
    /// "Month(3)". An empty list gives "Month(0)". When unchecked, every item is cleared and the
    /// text returns to deft.
    /// </summary>
    private void CallCheckboxChange(CheckBox cb, CheckBoxList cbl, TextBox txt, string dispst, string deft)
    {
        try
        {
            int i = 0;
            string value = string.Empty;
            txt.Text = deft;

            if (cb.Checked == true)
            {
                for (i = 0; i < cbl.Items.Count; i++)
                {
                    cbl.Items[i].Selected = true;
                    // After the loop, value holds the last item's text. It is used only when the
                    // list has exactly one item.
                    value = cbl.Items[i].Text;
                }

                if (cbl.Items.Count == 1)
                    txt.Text = value;
                else
                    txt.Text = dispst + "(" + cbl.Items.Count + ")";
            }
            else
            {
                for (i = 0; i < cbl.Items.Count; i++)
                {
                    cbl.Items[i].Selected = false;
                }
                txt.Text = deft;
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// The list drives the checkbox and text. With 5 items, 2 selected gives "Course(2)" and leaves
    /// the box unchecked. A single selection shows that item's own text. All 5 selected gives
    /// "Course(5)" and checks the box.
    /// </summary>
    private void CallCheckboxListChange(CheckBox cb, CheckBoxList cbl, TextBox txt, string dipst, string deft)
    {
        try
        {
            int cout = 0;
            int seltxt = 0;
            string value = string.Empty;
            cb.Checked = false;

            for (cout = 0; cout < cbl.Items.Count; cout++)
            {
                if (cbl.Items[cout].Selected == true)
                {
                    seltxt = seltxt + 1;
                    value = cbl.Items[cout].Text;
                }
            }

            // With nothing selected the text box shows deft.
            if (seltxt == 0)
                txt.Text = deft;
            if (seltxt > 0)
            {
                if (seltxt == 1)
                    txt.Text = value;
                else
                    txt.Text = dipst + "(" + seltxt + ")";

                if (cbl.Items.Count == seltxt)
                {
                    cb.Checked = true;
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    protected void drpmaxexternalmark(object sender, EventArgs e)
    {
        try
        {
            // The count check keeps an empty list away from SelectedItem, which is null when there
            // are no items.
            if (DropDownList1.Items.Count > 0)
            {
                // The lookup key is "MaxExternalMark " followed by the selected item's text, so an
                // item "B.Sc" reads the row "MaxExternalMark B.Sc". A blank result empties TextBox1.
                TextBox1.Text = dasri.GetFunctionv("select value from COE_Master_Settings where settings = 'MaxExternalMark " + EscapeSql(DropDownList1.SelectedItem.Text) + "'");
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Saves two day ranges under the keys 'without penalty' and 'with penalty'. Each statement
    /// updates the key's row if it exists and inserts it otherwise, so each key keeps a single row.
    /// </summary>
    protected void btnsavepaydate_click(object sender, EventArgs e)
    {
        try
        {
            string sql;
            // The from and to boxes are joined by a hyphen with no checks, so "01" and "10" are
            // stored as "01-10".
            string pay1 = EscapeSql(txtpaydate1from.Text + "-" + txtpaydate1to.Text);
            string pay2 = EscapeSql(txtpaydate2from.Text + "-" + txtpaydate2to.Text);
            sql = "if exists(select * from Master_Settings where settings='without penalty') update Master_Settings set value='" + pay1 + "' where settings='without penalty' else insert into Master_Settings (settings,value) values ('without penalty','" + pay1 + "')";
            dasri.update_method_wo_parameter(sql, "text");
            sql = "if exists(select * from Master_Settings where settings='with penalty') update Master_Settings set value='" + pay2 + "' where settings='with penalty' else insert into Master_Settings (settings,value) values ('with penalty','" + pay2 + "')";
            dasri.update_method_wo_parameter(sql, "text");
            // The alert is set only after both statements run. An exception in either one skips
            // it, and the catch shows nothing.
            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Reads the receipt-print options as "1"/"0" flags and writes them to the college's
    /// rcptprint_settings row, updating it if present and inserting it otherwise. It then replaces
    /// the college's advance fee rows with the fee types selected in the two lists. An exception
    /// shows "Not Saved", but statements that already ran stay applied.
    /// </summary>
    protected void btnfin_save_Click(object sender, EventArgs e)
    {
        try
        {
            string value = string.Empty;
            string show_month_name = string.Empty;
            string rcpt_valid = string.Empty;
            string single_page = string.Empty;
            string value_collname = string.Empty;
            string per_city = string.Empty;
            string per_time = string.Empty;
            string per_degree = string.Empty;
            string per_batch_year = string.Empty;
            string per_smoryear = string.Empty;
            string per_regno = string.Empty;
            string per_fathername = string.Empty;
            string per_rollas_adm = string.Empty;
            string per_fine = string.Empty;
            string per_amt = string.Empty;
            string per_bal = string.Empty;
            string per_bsem = string.Empty;
            string per_prev_paid = string.Empty;
            string per_stu_copy = string.Empty;
            string per_off_copy = string.Empty;
            string per_signature = string.Empty;
            string per_narration = string.Empty;
            string per_author_sign = string.Empty;
            string header_rcpt = string.Empty;
            string priority = string.Empty;
            string cur_sem_year = string.Empty;
            string prev_month = string.Empty;
            string only_due = string.Empty;
            string counter_no = string.Empty;
            string counter_name = string.Empty;
            string preprint = "0";
            string cashier_sign = string.Empty;
            double dupamt = 0.0;
            string pay_demandordirect = string.Empty;
            // A value of "1" stores "1". Any other value, including no selection, stores "0".
            if (rbpay.SelectedValue == "1")
            {
                pay_demandordirect = "1";
            }
            else
            {
                pay_demandordirect = "0";
            }

            rcpt_valid = txtrcpt_valid.Text;
            if (chk_clg.Checked == true)
            {
                value_collname = "1";
            }
            else
            {
                value_collname = "0";
            }

            if (chk_onlydue.Checked)
            {
                only_due = "1";
            }
            else
            {
                only_due = "0";
            }

            if (chk_preprint.Checked == true)
            {
                preprint = "1";
            }
            else
            {
                preprint = "0";
            }
            if (chk_shw_mnt_name.Checked == true)
            { show_month_name = "1"; }
            else
            { show_month_name = "0"; }
            if (chk_counterno.Checked == true) { counter_no = "1"; } else { counter_no = "0"; }
            if (chk_countername.Checked == true) { counter_name = "1"; } else { counter_name = "0"; }
            if (chk_city.Checked == true)
            { per_city = "1"; }
            else
            { per_city = "0"; }
            if (chk_time.Checked == true)
            { per_time = "1"; }
            else
            { per_time = "0"; }

            if (chk_degree.Checked == true)
            { per_degree = "1"; }
            else
            { per_degree = "0"; }

            if (chk_year.Checked == true)
            { per_batch_year = "1"; }
            else
            { per_batch_year = "0"; }


            if (chk_hsem.Checked == true)
            { per_smoryear = "1"; }
            else
            { per_smoryear = "0"; }

            if (chk_regno.Checked == true)
            { per_regno = "1"; }
            else
            { per_regno = "0"; }

            if (chk_fathername.Checked == true)
            { per_fathername = "1"; }
            else
            { per_fathername = "0"; }

            if (chk_setrollno.Checked == true)
            { per_rollas_adm = "1"; }
            else
            { per_rollas_adm = "0"; }

            if (rcpt_valid != "")
            { rcpt_valid = txtrcpt_valid.Text; }
            else
            { rcpt_valid = "0"; }

            if (chk_allot.Checked == true)
            { per_amt = "1"; }
            else
            { per_amt = "0"; }

            if (chk_fine.Checked == true)
            { per_fine = "1"; }
            else
            { per_fine = "0"; }

            if (chk_bal.Checked == true)
            { per_bal = "1"; }
            else
            { per_bal = "0"; }

            if (chk_bsem.Checked == true)
            { per_bsem = "1"; }
            else
            { per_bsem = "0"; }

            if (chk_singlepage.Checked == true)
            { single_page = "1"; }
            else
            { single_page = "0"; }

            if (chk_prev_paid.Checked == true)
            { per_prev_paid = "1"; }
            else
            { per_prev_paid = "0"; }

            if (chk_studcopy.Checked == true)
            { per_stu_copy = "1"; }
            else
            { per_stu_copy = "0"; }

            if (chk_officecopy.Checked == true)
            { per_off_copy = "1"; }
            else
            { per_off_copy = "0"; }
            if (chk_clgname.Checked == true)
            { per_signature = "1"; }
            else
            { per_signature = "0"; }

            if (chk_Narration.Checked == true)
            { per_narration = "1"; }
            else
            { per_narration = "0"; }
            if (chk_authorised_sign.Checked == true)
            { per_author_sign = "1"; }
            else
            { per_author_sign = "0"; }
            string authorsi_name = txtauthor_name.Text;

            if (Chk_header.Checked == true)
            { header_rcpt = "1"; }
            else
            { header_rcpt = "0"; }

            if (Chk_priority.Checked == true)
            { priority = "1"; }
            else
            { priority = "0"; }

            if (Chk_cursem.Checked == true)
            { cur_sem_year = "1"; }
            else
            { cur_sem_year = "0"; }

            // Chk_prevmonth is stored in the get_monthly_fee column.
            if (Chk_prevmonth.Checked == true)
            { prev_month = "1"; }
            else
            { prev_month = "0"; }

            if (chk_cash.Checked == true)
            { cashier_sign = "1"; }
            else
            { cashier_sign = "0"; }

            string cas = txt_cash.Text;

            // The duplicate fine is read only when chk_fine_allot is checked; otherwise 0 is
            // stored.
            if (chk_fine_allot.Checked == true)
            {
                if (txt_duplicate_Fine.Text.Trim() != "")
                {
                    // Non-numeric text such as "abc" throws here, before any statement runs, so
                    // the catch shows "Not Saved" and nothing is written.
                    dupamt = Convert.ToDouble(txt_duplicate_Fine.Text.Trim());
                }
                else
                {
                    dupamt = 0;
                }
            }
            else
            {
                dupamt = 0;
            }

            string collegecode = EscapeSql(ddlcollege.SelectedValue);
            DataSet ds = dasri.select_method_wo_parameter("select * from rcptprint_settings where collegecode='" + collegecode + "'", "text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Flag values are written without quotes as numbers, except preprint, single_page
                // and pay_demandordirect, which are quoted like the text columns.
                value = "update rcptprint_settings set show_month_name=" + show_month_name + ",college_name=" + value_collname + ",city=" + per_city + " ,rcpt_time=" + per_time + " ,degree_acr=" + per_degree + " ,batch_year=" + per_batch_year + " ,semester=" + per_smoryear + " ,regno=" + per_regno + " ,father_name=" + per_fathername + " ,rollas_adm=" + per_rollas_adm + " ,rcpt_valid='" + EscapeSql(rcpt_valid) + "' ,allot=" + per_amt + " ,fine=" + per_fine + " ,balance=" + per_bal + " ,semoryear=" + per_bsem + " ,prev_paid=" + per_prev_paid + " ,stu_copy=" + per_stu_copy + ",off_copy=" + per_off_copy + ",for_collname=" + per_signature + ",narration=" + per_narration + " ,author_sign=" + per_author_sign + ",author_name='" + EscapeSql(authorsi_name) + "',header_rcpt=" + header_rcpt + ",priority=" + priority + ",cur_sem_year=" + cur_sem_year + ",get_monthly_fee=" + prev_month + ",dup_fine_amt=" + dupamt + ", due_only=" + only_due + ",counter_no=" + counter_no + ",counter_name=" + counter_name + ",preprint='" + preprint + "',cashier_sign=" + cashier_sign + ",cashier_name='" + EscapeSql(cas) + "',single_page='" + single_page + "',pay_demandordirect='" + pay_demandordirect + "' where  collegecode='" + collegecode + "'";
                dasri.update_method_wo_parameter(value, "Text");
            }
            else
            {
                // Values are matched to columns by position, so the 36 names and the 36 values
                // must stay in the same order when a column is added or moved.
                value = "insert into rcptprint_settings (show_month_name,collegecode,college_name,city ,rcpt_time ,degree_acr ,batch_year ,semester ,regno ,father_name ,rollas_adm ,rcpt_valid ,allot ,fine ,balance ,semoryear ,prev_paid ,stu_copy ,off_copy ,for_collname ,narration ,author_sign ,author_name,header_rcpt,priority,cur_sem_year,get_monthly_fee,dup_fine_amt,due_only,counter_no,counter_name,preprint,cashier_sign,cashier_name,single_page,pay_demandordirect)values (" + show_month_name + ",'" + collegecode + "'," + value_collname + "," + per_city + " ," + per_time + " ," + per_degree + " ," + per_batch_year + " ," + per_smoryear + " ," + per_regno + " ," + per_fathername + " ," + per_rollas_adm + " ,'" + EscapeSql(rcpt_valid) + "' ," + per_amt + " ," + per_fine + " ," + per_bal + " ," + per_bsem + " ," + per_prev_paid + " ," + per_stu_copy + "," + per_off_copy + "," + per_signature + "," + per_narration + " ," + per_author_sign + ",'" + EscapeSql(authorsi_name) + "'," + header_rcpt + "," + priority + "," + cur_sem_year + "," + prev_month + "," + dupamt + "," + only_due + "," + counter_no + "," + counter_name + ",'" + preprint + "'," + cashier_sign + ",'" + EscapeSql(cas) + "','" + single_page + "','" + pay_demandordirect + "')";
                dasri.update_method_wo_parameter(value, "Text");
            }

            string advsql = "select * from advance_payment_settings where collegecode='" + collegecode + "'";
            DataSet adv = dasri.select_method_wo_parameter(advsql, "text");
            // This college's advance rows are cleared before the inserts below, so a save replaces
            // its stored selection instead of adding to it; other colleges' rows stay.
            if (adv.Tables[0].Rows.Count > 0)
            {
                // The key "college" supplies the @college parameter in the delete statement.
                System.Collections.Hashtable advCollege = new System.Collections.Hashtable();
                advCollege["college"] = ddlcollege.SelectedValue;
                dasri.insert_method("delete from advance_payment_settings where collegecode=@college", advCollege, "Text");
            }

            // Each selected fee type gives one row with mode 'Monthwise'. A fee type selected in
            // both lists gets two rows that differ only in mode. Both loops use the same
            // txt_advdate text.
            for (int i = 0; i < ddlfeetype.Items.Count; i++)
            {
                if (ddlfeetype.Items[i].Selected == true)
                {
                    value = "insert into advance_payment_settings (collegecode,fee_code,adv_date,mode) values('" + collegecode + "','" + EscapeSql(ddlfeetype.Items[i].Value) + "','" + EscapeSql(txt_advdate.Text) + "','Monthwise')";
                    dasri.update_method_wo_parameter(value, "Text");
                }
            }
            for (int j = 0; j < ddlfeetype1.Items.Count; j++)
            {
                if (ddlfeetype1.Items[j].Selected == true)
                {
                    value = "insert into advance_payment_settings (collegecode,fee_code,adv_date,mode) values('" + collegecode + "','" + EscapeSql(ddlfeetype1.Items[j].Value) + "','" + EscapeSql(txt_advdate.Text) + "','Regular')";
                    dasri.update_method_wo_parameter(value, "Text");
                }
            }
            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";
        }
        catch (Exception ex)
        {
            // A failure at any step reaches here, including one after the settings row was
            // written, so "Not Saved" can follow a partial save.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Fills both fee-type lists with the same fee codes, so a fee can be marked for either mode or
    /// both.
    /// </summary>
    public void load_feetype()
    {
        try
        {
            // The list excludes the Income & Expenditure, Misc, Cash and Fine types and any bank
            // name. It is limited to account headers of the financial year held in fin_startdate
            // and fin_enddate, the financial year of account_info that holds today. With no
            // wildcard, each not like works as a plain inequality under the column's collation.
            System.Collections.Hashtable today = new System.Collections.Hashtable();
            today["today"] = DateTime.Today.ToString("yyyy-MM-dd");
            // The financial year is the account_info row whose start and end dates include today.
            // If no row matches, fin_startdate and fin_enddate keep the values the fields already
            // had.
            DataSet finYear = dasri.select_method("select finyear_start,finyear_end from account_info where finyear_start<=@today and finyear_end>=@today", today, "Text");
            if (finYear.Tables[0].Rows.Count > 0)
            {
                fin_startdate = Convert.ToDateTime(finYear.Tables[0].Rows[0]["finyear_start"]).ToString("yyyy-MM-dd");
                fin_enddate = Convert.ToDateTime(finYear.Tables[0].Rows[0]["finyear_end"]).ToString("yyyy-MM-dd");
            }
            DataSet ds = dasri.select_method_wo_parameter("select distinct fee_code,fee_type,priority from fee_info where (fee_type not like 'Income & Expenditure' and fee_type not like 'Misc' and fee_type not like 'Cash' and fee_type not like 'Fine') and fee_type not in(select distinct bankname from bank_master1) and header_id in(select acctheader.header_id from account_info,acctheader where acctheader.acct_id=account_info.acct_id and  finyear_start='" + fin_startdate + "' and finyear_end='" + fin_enddate + "') order by fee_code ", "text");
            DataSet ds1 = dasri.select_method_wo_parameter("select distinct fee_code,fee_type,priority from fee_info where (fee_type not like 'Income & Expenditure' and fee_type not like 'Misc' and fee_type not like 'Cash' and fee_type not like 'Fine') and fee_type not in(select distinct bankname from bank_master1) and header_id in(select acctheader.header_id from account_info,acctheader where acctheader.acct_id=account_info.acct_id and  finyear_start='" + fin_startdate + "' and finyear_end='" + fin_enddate + "') order by fee_code ", "text");
            // The lists are bound only when the query returns rows. When it returns none, both
            // lists keep whatever items they already held.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlfeetype.DataSource = ds1;
                ddlfeetype.DataValueField = "fee_code";
                ddlfeetype.DataTextField = "fee_type";
                ddlfeetype.DataBind();

                // The second list shows the same result as the first. btnfin_save_Click inserts
                // its selected items with mode 'Regular'.
                ddlfeetype1.DataSource = ds1;
                ddlfeetype1.DataValueField = "fee_code";
                ddlfeetype1.DataTextField = "fee_type";
                ddlfeetype1.DataBind();

            }
        }
        catch (Exception ex)
        {
        }
    }
}

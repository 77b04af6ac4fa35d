/*
 * Fills and saves the subject, fee ledger, transfer certificate and moderation controls of the
 * security settings page. Several checkbox lists share one pattern: a select-all checkbox, the
 * list itself and a summary textbox showing "Label(n)", which the handlers keep in step. Chosen
 * values are stored as rows of New_InsSettings, keyed by LinkName, college_code and usually
 * user_code, with one statement that updates an existing row or else inserts one. Cascading
 * loaders must run in order (header before ledger; level before batch before semester) because
 * each later query reads the selection that the earlier bind left. Most methods swallow every
 * exception, so a failing query can leave a control cleared or half filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class SecuritySettings : System.Web.UI.Page
{
    /// <summary>
    /// Rebuilds the payment mode list with seven fixed entries whose values run from "1" to "7".
    /// Clearing first means a repeated call does not add the entries twice.
    /// </summary>
    private void loadPaymode()
    {
        try
        {
            cblpaymode.Items.Clear();

            cblpaymode.Items.Add(new ListItem("Cash", "1"));
            cblpaymode.Items.Add(new ListItem("Cheque", "2"));
            cblpaymode.Items.Add(new ListItem("DD", "3"));
            cblpaymode.Items.Add(new ListItem("Challan", "4"));
            cblpaymode.Items.Add(new ListItem("Online", "5"));
            cblpaymode.Items.Add(new ListItem("Card", "6"));
            cblpaymode.Items.Add(new ListItem("NEFT", "7"));
        }
        catch
        {
        }
    }
    /// <summary>
    /// Select-all handler for the alternate subject list. Ticking selects every item and shows the
    /// item count, so a list of 4 shows "Subject(4)". Unticking deselects all items and restores
    /// the "--Select--" placeholder.
    /// </summary>
    protected void cbaltsub_CheckedChange(object sender, EventArgs e)
    {
        try
        {
            int cout = 0;
            txtaltsub.Text = "--Select--";

            if (cbaltsub.Checked == true)
            {
                cout++;

                for (int i = 0; i < cblaltsub.Items.Count; i++)
                {
                    cblaltsub.Items[i].Selected = true;
                }
                txtaltsub.Text = "Subject(" + (cblaltsub.Items.Count) + ")";
            }
            else
            {

                for (int i = 0; i < cblaltsub.Items.Count; i++)
                {
                    cblaltsub.Items[i].Selected = false;
                }
                txtaltsub.Text = "--Select--";
            }
        }
        catch (Exception ex)
        {

        }
    }
    /// <summary>
    /// Recounts the ticked alternate subjects after the user changes the list. The select-all box
    /// is cleared first and ticked again only when every item is selected: 3 of 3 ticks it, while 2
    /// of 3 leaves it clear and shows "Subject(2)". With nothing selected the summary keeps the
    /// placeholder set at the start.
    /// </summary>
    protected void cblaltsub_SelectedIndexChange(object sender, EventArgs e)
    {
        try
        {
            int cout = 0;
            cbaltsub.Checked = false;
            int cou = 0;
            txtaltsub.Text = "--Select--";

            for (int i = 0; i < cblaltsub.Items.Count; i++)
            {
                if (cblaltsub.Items[i].Selected == true)
                {
                    cou++;
                    cbaltsub.Checked = false;
                }
            }
            if (cou > 0)
            {
                if (cou == cblaltsub.Items.Count)
                {
                    cbaltsub.Checked = true;
                }
                txtaltsub.Text = "Subject(" + cou.ToString() + ")";
            }
        }
        catch (Exception ex)
        {

        }
    }
    /// <summary>
    /// Lists each distinct subject_type found in sub_sem, using the type string as both text and
    /// value, so a selection yields the type names themselves. When the query returns no rows the
    /// list stays empty and the summary shows the placeholder.
    /// </summary>
    public void bindalternatesubject()
    {
        try
        {
            ds.Clear();
            cblaltsub.Items.Clear();


            string subuse = " select distinct subject_type from sub_sem ";

            ds.Clear();
            ds = d2.select_method_wo_parameter(subuse, "Text");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cblaltsub.DataSource = ds;
                cblaltsub.DataTextField = "subject_type";
                cblaltsub.DataValueField = "subject_type";
                cblaltsub.DataBind();
            }
            else
            {
                txtaltsub.Text = "--Select--";
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Binds the distinct non-blank stftype values into the staff type dropdown, then inserts
    /// "Select" at index 0 in both branches, so index 0 never names a real type. This method has no
    /// try/catch, so a query failure reaches the caller.
    /// </summary>
    public void popstype()
    {
        ds.Clear();
        ddlStfType.Items.Clear();
        string sql = "select distinct stftype from stafftrans where stftype is not null and stftype<>''"; 
        ds = d2.select_method_wo_parameter(sql, "Text");
        if (ds.Tables[0].Rows.Count > 0)
        {

            ddlStfType.DataSource = ds;
            ddlStfType.DataTextField = "stftype";
            ddlStfType.DataBind();
            ddlStfType.Items.Insert(0, "Select");
        }
        else
        {
            ddlStfType.Items.Insert(0, "Select");
        }
    }
    /// <summary>
    /// For each selected user, reads that user's Retire_Age_Settings template for the chosen staff
    /// type into txtRetireAge. A blank or "0" result empties the box. Each pass overwrites the box
    /// and the selected_usercode field, so with several users selected the last selected user's
    /// value is the one that remains.
    /// </summary>
    protected void ddlStfType_Change(object sender, EventArgs e)
    {
        try
        {
            for (int i = 0; i < ddluser.Items.Count; i++)
            {
                if (ddluser.Items[i].Selected)
                {
                    selected_usercode = Convert.ToInt32(ddluser.Items[i].Value);

                    string getretireinfo = d2.GetFunction("select template from Master_Settings where settings='Retire_Age_Settings' and usercode='" + selected_usercode + "' and value= '" + ddlStfType.SelectedItem.Text + "'");
                    if (!string.IsNullOrEmpty(getretireinfo.Trim()) && getretireinfo.Trim() != "0")
                    {
                        txtRetireAge.Text = getretireinfo;
                    }
                    else
                    {
                        txtRetireAge.Text = "";
                    }
                }

            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Passes the subject checkbox, list, summary box, label and placeholder to the shared
    /// select-all helper.
    /// </summary>
    protected void cbsubj_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbsubj, cblsubj, txtsubj, "Subject", "--Select--");
    }
    /// <summary>
    /// Passes the same subject controls to the shared helper that handles a change in the list.
    /// </summary>
    protected void cblsubj_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbsubj, cblsubj, txtsubj, "Subject", "--Select--");
    }
    /// <summary>
    /// Loads the selected college's subjects from textvaltable rows with textcriteria 'subje'.
    /// textcode becomes the item value, and that code is what subjectSave stores and
    /// bindsubjectrights matches against.
    /// </summary>
    public void bindsubject()
    {
        try
        {
            ds.Clear();
            cblsubj.Items.Clear();


            string subuse = " select textval,textcode from textvaltable where textcriteria='subje' and college_code='" + ddlcollege.SelectedValue + "' ";
            ds.Clear();
            ds = d2.select_method_wo_parameter(subuse, "Text");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cblsubj.DataSource = ds;
                cblsubj.DataTextField = "textval";
                cblsubj.DataValueField = "textcode";
                cblsubj.DataBind();
            }
            else
            {
                txtsubj.Text = "--Select--";
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Stores the comma-joined subject codes for one user and the selected college, under
    /// SubjectPriority or, when rbVocation is checked, under SubjectPriorityVocational. With no
    /// subject ticked nothing is written, so any earlier saved list stays in place.
    /// </summary>
    protected void subjectSave(string selected_usercode)
    {
        try
        {
            string value = getCblSelectedValue(cblsubj);
            if (!string.IsNullOrEmpty(value))
            {
                string inscommand = "";
                string linkname = "";
                if (rbVocation.Checked == false)
                {
                    linkname = "SubjectPriority";
                }
                else
                {
                    linkname = "SubjectPriorityVocational";
                }
                // The single statement updates this LinkName, user and college row if it exists
                // and inserts it otherwise, so this path never adds a second row for the same
                // three keys.
                inscommand = "if exists (select * from New_InsSettings where LinkName='" + linkname + "' and user_code ='" + selected_usercode + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ) update New_InsSettings set LinkValue ='" + value + "' where LinkName='" + linkname + "' and user_code ='" + selected_usercode + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('" + linkname + "','" + value + "','" + selected_usercode + "','" + ddlcollege.SelectedItem.Value + "')";
                d2.update_method_wo_parameter(inscommand, "Text");
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// The page's Save saves what no other button does: the subject priority of each selected
    /// user and the website payment settings.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        // Calls subjectSave once per selected user. cblsubj is read on each call, so every
        // selected user receives the same subject list.
        for (int i = 0; i < ddluser.Items.Count; i++)
        {
            if (ddluser.Items[i].Selected)
                subjectSave(ddluser.Items[i].Value);
        }
        // Runs after the subject loop whether or not any user was selected.
        saveWebsitePayment();
    }
    protected void rbVocation_Click(object sender, EventArgs e)
    {
        // Switching between regular and vocational reloads the ticks from the setting that matches
        // the new choice.
        bindsubjectrights();
    }
    /// <summary>
    /// Shows the stored subject priority by ticking each subject whose code appears in the saved
    /// comma list. Each stored code is trimmed before it is compared, so a stored "3, 7" ticks the
    /// items valued 3 and 7 and shows "Subject(2)".
    /// </summary>
    protected void bindsubjectrights()
    {
        try
        {
            string linkname = "";
            if (rbVocation.Checked == false)
            {
                linkname = "SubjectPriority";
            }
            else
            {
                linkname = "SubjectPriorityVocational";
            }
            // The selected user codes arrive as one string that is placed inside the quoted
            // in(...) list of the query below.
            string usercode = rs1.GetSelectedItemsValueAsString(ddluser);
            string newids;
            string sqlnew = "select LinkValue from New_InsSettings where LinkName='" + linkname + "' and user_code in('" + usercode + "') and college_code ='" + ddlcollege.SelectedItem.Value + "' ";
            newids = d2.GetFunction(sqlnew);


            // Clearing the earlier ticks first means that after a switch between regular and
            // vocational only the newly read set is shown.
            cblsubj.ClearSelection();
            txtsubj.Text = "--Select--";
            if (!string.IsNullOrEmpty(newids))
            {
                string[] seltds = newids.Split(',');
                if (seltds.Length > 0)
                {
                    int count = 0;
                    txtsubj.Text = "--Select--";
                    for (int setr = 0; setr < seltds.Length; setr++)
                    {
                        for (int item = 0; item < cblsubj.Items.Count; item++)
                        {
                            if (seltds[setr].Trim() == cblsubj.Items[item].Value)
                            {
                                cblsubj.Items[item].Selected = true;
                                count++;
                            }
                        }
                    }
                    txtsubj.Text = "Subject(" + count + ")";
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Joins the values of the selected items with commas and no trailing comma, so items 2 and 5
    /// give "2,5" and an empty selection gives "". If an exception occurs, the list is emptied and
    /// whatever had been joined up to that point is returned.
    /// </summary>
    private String getCblSelectedValue(CheckBoxList cblSelected)
    {
        StringBuilder sbSelected = new StringBuilder();

        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected == true)
                {
                    if (sbSelected.Length == 0)
                        sbSelected.Append(cblSelected.Items[i].Value);
                    else
                        sbSelected.Append("," + cblSelected.Items[i].Value);
                }
            }
        }
        catch (Exception ex)
        {
            cblSelected.Items.Clear();
        }
        return sbSelected.ToString();
    }
    /// <summary>
    /// Loads the ledgers of mode 0 that belong to the chosen admission header for the selected
    /// college. The ledger list is cleared even when the query returns nothing, so no ledger from
    /// the previous header stays listed.
    /// </summary>
    protected void ddl_admissionH_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_admissionH.Items.Count > 0)
        {
            string ledgerquery = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = " + ddlcollege.SelectedValue + " and L.HeaderFK in (" + ddl_admissionH.SelectedItem.Value + ")";
            DataSet ledgerds = dasri.select_method_wo_parameter(ledgerquery, "text");
            ddl_admissionL.Items.Clear();

            if (ledgerds.Tables.Count > 0 && ledgerds.Tables[0].Rows.Count > 0)
            {
                ddl_admissionL.DataSource = ledgerds;
                ddl_admissionL.DataTextField = "ledgername";
                ddl_admissionL.DataValueField = "ledgerpk";
                ddl_admissionL.DataBind();
            }
        }
    }
    // Read Adm Admission Fees Category
    public void loadReadmHdFine()
    {
        try
        {
            // The college comes from ddl_otColleges when that list has items and from collegecode1
            // otherwise.
            string usercodenew = Convert.ToString(Session["usercode"]);
            string collegecodenew = collegecode1;

            if (ddl_otColleges.Items.Count > 0)
            {
                collegecodenew = ddl_otColleges.SelectedItem.Value;
            }

            ddlreadmhdsnd.Items.Clear();

            string selhd = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = " + collegecodenew + "";

            ds = d2.select_method_wo_parameter(selhd, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlreadmhdsnd.DataSource = ds;
                ddlreadmhdsnd.DataTextField = "HeaderName";
                ddlreadmhdsnd.DataValueField = "HeaderPK";
                ddlreadmhdsnd.DataBind();

                // A dropdown that has just been data-bound selects its first item, so the ledgers
                // are loaded for the first header in the list.
                loadReadmLdFine();
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Refills the ledger dropdown for the selected header, using the same college choice as
    /// loadReadmHdFine. With no headers listed, the ledger list is left empty.
    /// </summary>
    public void loadReadmLdFine()
    {
        try
        {
            string usercodenew = Convert.ToString(Session["usercode"]);
            string collegecodenew = collegecode1;

            if (ddl_otColleges.Items.Count > 0)
            {
                collegecodenew = ddl_otColleges.SelectedItem.Value;
            }

            ddlreadmldsnd.Items.Clear();
            if (ddlreadmhdsnd.Items.Count > 0)
            {
                string selldadm = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = " + collegecodenew + " and L.HeaderFK in (" + ddlreadmhdsnd.SelectedItem.Value + ")";

                ds = d2.select_method_wo_parameter(selldadm, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddlreadmldsnd.DataSource = ds;
                    ddlreadmldsnd.DataTextField = "LedgerName";
                    ddlreadmldsnd.DataValueField = "LedgerPK";
                    ddlreadmldsnd.DataBind();
                }
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Keeps the ledger list matched to the header the user picks.
    /// </summary>
    protected void ddlreadmhdsnd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        loadReadmLdFine();
    }

    /// <summary>
    /// Lists the colleges on which the first selected user holds privileges. The break means later
    /// selected users are ignored. With no user selected the list stays empty.
    /// </summary>
    private void loadTcCollege()
    {
        try
        {
            string usercode = string.Empty;
            for (int itm = 0; itm < ddluser.Items.Count; itm++)
            {
                if (ddluser.Items[itm].Selected)
                {
                    usercode = ddluser.Items[itm].Value.Trim();
                    break;
                }
            }
            ddlTcCollege.Items.Clear();

            if (!string.IsNullOrEmpty(usercode))
            {
                string selQ = "select cp.college_code,cf.collname from collegeprivilages cp,collinfo cf where user_code=" + usercode + " and cp.college_code=cf.college_code";
                DataSet dscol = d2.select_method_wo_parameter(selQ, "Text");
                if (dscol.Tables.Count > 0 && dscol.Tables[0].Rows.Count > 0)
                {
                    ddlTcCollege.DataSource = dscol;
                    ddlTcCollege.DataTextField = "collname";
                    ddlTcCollege.DataValueField = "college_code";
                    ddlTcCollege.DataBind();
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// The order matters. Headers are bound first. Ledgers are then loaded for the ticked headers,
    /// of which there are none yet. Finally the saved choice ticks the headers, which reloads the
    /// ledgers before the saved ledgers are ticked.
    /// </summary>
    protected void ddlTcCollege_OnIndexChange(object sender, EventArgs e)
    {
        try
        {
            loadTcHeaders();
            loadTcLedgers();
            loadTcSelectedHeadersAndLedgers();
        }
        catch { }
    }

    /// <summary>
    /// Rebinds the headers of the TC college and falls back to code "13" when that dropdown is
    /// empty. The select-all box, the list and the summary are reset first so that no earlier ticks
    /// survive.
    /// </summary>
    private void loadTcHeaders()
    {
        try
        {
            string collegecode = ddlTcCollege.Items.Count > 0 ? ddlTcCollege.SelectedValue : "13";
            cbTcHeader.Checked = false;
            cblTcHeader.Items.Clear();
            txtTcHeader.Text = "--Select--";

            DataSet dshed = d2.select_method_wo_parameter("select HeaderPK,HeaderName from FM_HeaderMaster where CollegeCode ='" + collegecode + "'", "TEXT");
            if (dshed.Tables.Count > 0 && dshed.Tables[0].Rows.Count > 0)
            {
                cblTcHeader.DataSource = dshed.Tables[0];
                cblTcHeader.DataTextField = "HeaderName";
                cblTcHeader.DataValueField = "HeaderPK";
                cblTcHeader.DataBind();
            }
        }
        catch { }
    }

    /// <summary>
    /// Ticks or clears every header and shows the count: 5 headers give "Header (5)", and clearing
    /// gives "Header (0)". The ledgers are then reloaded, which drops any ledger ticks.
    /// </summary>
    protected void cbTcHeader_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            txtTcHeader.Text = "Header (" + (cbTcHeader.Checked ? cblTcHeader.Items.Count : 0) + ")";
            for (int i = 0; i < cblTcHeader.Items.Count; i++)
            {
                cblTcHeader.Items[i].Selected = cbTcHeader.Checked;
            }
            loadTcLedgers();
        }
        catch { }
    }

    /// <summary>
    /// Counts the ticked headers and ticks select-all only when the count equals the item count. An
    /// empty list therefore also ticks select-all, because 0 equals 0. The ledgers are reloaded to
    /// follow the new header set.
    /// </summary>
    protected void cblTcHeader_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int selected = 0;
            for (int i = 0; i < cblTcHeader.Items.Count; i++)
            {
                if (cblTcHeader.Items[i].Selected)
                    selected++;
            }
            txtTcHeader.Text = "Header (" + selected + ")";
            if (selected == cblTcHeader.Items.Count)
                cbTcHeader.Checked = true;
            else
                cbTcHeader.Checked = false;

            loadTcLedgers();
        }
        catch { }
    }

    /// <summary>
    /// Joins the ticked header keys with trailing commas, for example "4,9,", then removes the last
    /// comma to get "4,9" for the HeaderFk in(...) filter. A single key such as "4," has length 2,
    /// so it passes the length check. When no header is ticked no query runs and the ledger list
    /// stays empty.
    /// </summary>
    private void loadTcLedgers()
    {
        try
        {
            cbTcLedger.Checked = false;
            cblTcLedger.Items.Clear();
            txtTcLedger.Text = "--Select--";
            string collegecode = ddlTcCollege.Items.Count > 0 ? ddlTcCollege.SelectedValue : "13";
            StringBuilder headercode = new StringBuilder();
            for (int i = 0; i < cblTcHeader.Items.Count; i++)
            {
                if (cblTcHeader.Items[i].Selected)
                {
                    headercode.Append(cblTcHeader.Items[i].Value + ",");
                }
            }

            if (headercode.Length > 1)
            {
                headercode.Remove(headercode.Length - 1, 1);
                DataSet dsled = d2.select_method_wo_parameter("select LedgerPK,LedgerName from FM_LedgerMaster where CollegeCode ='" + collegecode + "' and HeaderFk in (" + headercode.ToString() + ")", "TEXT");
                if (dsled.Tables.Count > 0 && dsled.Tables[0].Rows.Count > 0)
                {
                    cblTcLedger.DataSource = dsled.Tables[0];
                    cblTcLedger.DataTextField = "LedgerName";
                    cblTcLedger.DataValueField = "LedgerPK";
                    cblTcLedger.DataBind();
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Ticks or clears every ledger and shows "Ledger (n)", where n is the item count when checked
    /// and 0 when cleared.
    /// </summary>
    protected void cbTcLedger_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            txtTcLedger.Text = "Ledger (" + (cbTcLedger.Checked ? cblTcLedger.Items.Count : 0) + ")";
            for (int i = 0; i < cblTcLedger.Items.Count; i++)
            {
                cblTcLedger.Items[i].Selected = cbTcLedger.Checked;
            }
        }
        catch { }
    }

    /// <summary>
    /// Counts the ticked ledgers for the summary and ticks select-all only when every ledger is
    /// selected, which includes the case of an empty list.
    /// </summary>
    protected void cblTcLedger_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int selected = 0;
            for (int i = 0; i < cblTcLedger.Items.Count; i++)
            {
                if (cblTcLedger.Items[i].Selected)
                    selected++;
            }
            txtTcLedger.Text = "Ledger (" + selected + ")";
            if (selected == cblTcLedger.Items.Count)
                cbTcLedger.Checked = true;
            else
                cbTcLedger.Checked = false;
        }
        catch { }
    }

    /// <summary>
    /// Reads the first selected user's TCLedgersForUser value for the TC college. The value has the
    /// form "headers#ledgers", for example "4,9#12,15,20". A value without exactly one '#' is
    /// ignored; this covers an empty result, because "" splits into a single part.
    /// </summary>
    private void loadTcSelectedHeadersAndLedgers()
    {
        try
        {
            string collegecode = ddlTcCollege.SelectedValue;
            string usercode = string.Empty;
            for (int itm = 0; itm < ddluser.Items.Count; itm++)
            {
                if (ddluser.Items[itm].Selected)
                {
                    usercode = ddluser.Items[itm].Value.Trim();
                    break;
                }
            }

            if (!string.IsNullOrEmpty(usercode))
            {
                string sel = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='TCLedgersForUser' and college_code ='" + collegecode + "' and user_code='" + usercode + "'").Trim();

                string[] split = sel.Split('#');
                if (split.Length == 2)
                {
                    ArrayList slectedheader = new ArrayList();
                    ArrayList slectedledger = new ArrayList();

                    string[] headersplit = split[0].Split(',');
                    foreach (string selheader in headersplit)
                    {
                        slectedheader.Add(selheader);
                    }

                    string[] ledgersplit = split[1].Split(',');
                    foreach (string selledger in ledgersplit)
                    {
                        slectedledger.Add(selledger);
                    }

                    for (int i = 0; i < cblTcHeader.Items.Count; i++)
                    {
                        if (slectedheader.Contains(cblTcHeader.Items[i].Value))
                            cblTcHeader.Items[i].Selected = true;
                    }
                    // Calling the handler directly refreshes the header summary and rebuilds the
                    // ledger list for the headers just ticked. Without it the ledger ticks below
                    // would be matched against the items of the old list.
                    cblTcHeader_OnSelectedIndexChanged(new object(), new EventArgs());

                    for (int i = 0; i < cblTcLedger.Items.Count; i++)
                    {
                        if (slectedledger.Contains(cblTcLedger.Items[i].Value))
                            cblTcLedger.Items[i].Selected = true;
                    }
                    cblTcLedger_OnSelectedIndexChanged(new object(), new EventArgs());

                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Saves the ticked headers and ledgers for the first selected user and the TC college in the
    /// "headers#ledgers" form that loadTcSelectedHeadersAndLedgers parses. With nothing ticked it
    /// stores "#", which still splits into two empty parts when read back.
    /// </summary>
    protected void btnTcSave_OnClick(object sender, EventArgs e)
    {
        try
        {
            string collegecode = ddlTcCollege.SelectedValue;
            string usercode = string.Empty;
            for (int itm = 0; itm < ddluser.Items.Count; itm++)
            {
                if (ddluser.Items[itm].Selected)
                {
                    usercode = ddluser.Items[itm].Value.Trim();
                    break;
                }
            }

            if (!string.IsNullOrEmpty(usercode))
            {
                StringBuilder headercode = new StringBuilder();
                for (int i = 0; i < cblTcHeader.Items.Count; i++)
                {
                    if (cblTcHeader.Items[i].Selected)
                    {
                        headercode.Append(cblTcHeader.Items[i].Value + ",");
                    }
                }
                if (headercode.Length > 0)
                    headercode.Remove(headercode.Length - 1, 1);

                StringBuilder ledgercode = new StringBuilder();
                for (int i = 0; i < cblTcLedger.Items.Count; i++)
                {
                    if (cblTcLedger.Items[i].Selected)
                    {
                        ledgercode.Append(cblTcLedger.Items[i].Value + ",");
                    }
                }
                if (ledgercode.Length > 0)
                    ledgercode.Remove(ledgercode.Length - 1, 1);

                // For example, headers 4 and 9 with ledger 12 give "4,9#12".
                string valcode = headercode.ToString() + "#" + ledgercode.ToString();
                string savQ = "if exists (select LinkName from New_InsSettings where LinkName='TCLedgersForUser' and college_code ='" + collegecode + "' and user_code='" + usercode + "' ) update New_InsSettings set LinkValue ='" + valcode + "' where LinkName='TCLedgersForUser'  and college_code ='" + collegecode + "'  and user_code='" + usercode + "'  else insert into New_InsSettings(LinkName,LinkValue,college_code,user_code) values ('TCLedgersForUser','" + valcode + "','" + collegecode + "','" + usercode + "')";
                d2.update_method_wo_parameter(savQ, "Text");

                // The alert appears only after a save. When no user is selected nothing is saved
                // and no message is shown.
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved successfully";
            }
        }
        catch { }
    }
    /// <summary>
    /// Lists the batch years of registrations in courses of the chosen education level at the
    /// selected college, newest first. It then preselects the saved MaximumModerationAppBatch value
    /// for that level.
    /// </summary>
    private void bindModerBatch()
    {
        try
        {
            ddlModerApplicableBatch.Items.Clear();
            string collegecode = ddlcollege.SelectedValue.Trim();
            string eduLevel = ddlModerApplicableEduLevel.SelectedValue.Trim();

            // This local DataSet hides the page-level ds, so the binding here leaves the shared
            // one untouched.
            DataSet ds = new DataSet();
            if (!string.IsNullOrEmpty(collegecode) && !string.IsNullOrEmpty(eduLevel))
            {
                string strquery = "select distinct r.batch_year from Registration r,Degree dg,Course c where c.Course_Id=dg.Course_Id and dg.Degree_Code=r.degree_code and c.college_code=r.college_code and r.college_code=dg.college_code and c.college_code=dg.college_code and r.college_code='" + collegecode + "'  and c.Edu_Level='" + eduLevel + "' order by r.batch_year desc";
                ds = d2.select_method_wo_parameter(strquery, "text");
            }
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlModerApplicableBatch.DataSource = ds;
                ddlModerApplicableBatch.DataTextField = "batch_year";
                ddlModerApplicableBatch.DataValueField = "batch_year";
                ddlModerApplicableBatch.DataBind();
            }

            string eduleve = string.Empty;
            if (ddlModerApplicableEduLevel.Items.Count > 0)
            {
                eduleve = ddlModerApplicableEduLevel.SelectedValue.Trim();
                // The setting name carries the level after '@': for a level L the name is
                // MaximumModerationAppBatch@L. A saved year that is not in the list makes IndexOf
                // return -1, which clears the selection.
                string defBatch = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationAppBatch@" + eduleve + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ").Trim();
                if (defBatch != string.Empty && defBatch != "0" && ddlModerApplicableBatch.Items.Count > 0)
                {
                    ddlModerApplicableBatch.SelectedIndex = ddlModerApplicableBatch.Items.IndexOf(ddlModerApplicableBatch.Items.FindByValue(defBatch));
                }
            }
        }
        catch { }
    }

    protected void ddlModerApplicableBatch_IndexChange(object sender, EventArgs e)
    {
        try
        {
            // Semesters depend on the batch, so a new batch reloads them.
            bindModerSem();
        }
        catch { }
    }

    /// <summary>
    /// Lists the current semesters of the chosen level and batch at the selected college in
    /// ascending order. If any of the three inputs is blank no query runs and the list stays empty.
    /// It then preselects the saved MaximumModerationAppSem@level value.
    /// </summary>
    private void bindModerSem()
    {
        try
        {
            ddlModerApplicableSem.Items.Clear();
            string collegecode = ddlcollege.SelectedValue.Trim();
            string eduLevel = ddlModerApplicableEduLevel.SelectedValue.Trim();
            string batchyear = ddlModerApplicableBatch.SelectedValue.Trim();
            DataSet ds = new DataSet();
            if (!string.IsNullOrEmpty(collegecode) && !string.IsNullOrEmpty(batchyear) && !string.IsNullOrEmpty(eduLevel))
            {
                string strquery = "select distinct r.current_Semester from Registration r,Degree dg,Course c where c.Course_Id=dg.Course_Id and dg.Degree_Code=r.degree_code and c.college_code=r.college_code and r.college_code=dg.college_code and c.college_code=dg.college_code and r.college_code='" + collegecode + "' and r.batch_year ='" + batchyear + "' and c.Edu_Level='" + eduLevel + "' order by r.current_Semester";
                ds = d2.select_method_wo_parameter(strquery, "text");
            }
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlModerApplicableSem.DataSource = ds;
                ddlModerApplicableSem.DataTextField = "current_Semester";
                ddlModerApplicableSem.DataValueField = "current_Semester";
                ddlModerApplicableSem.DataBind();
            }

            string eduleve = string.Empty;
            if (ddlModerApplicableEduLevel.Items.Count > 0)
            {
                eduleve = ddlModerApplicableEduLevel.SelectedValue.Trim();
                string defSem = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationAppSem@" + eduleve + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ").Trim();
                if (defSem != string.Empty && defSem != "0" && ddlModerApplicableSem.Items.Count > 0)
                {
                    ddlModerApplicableSem.SelectedIndex = ddlModerApplicableSem.Items.IndexOf(ddlModerApplicableSem.Items.FindByValue(defSem));
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Binds the selected college's education levels, in descending order, into the moderation
    /// dropdown and shows the saved maximum moderation mark for the first level. It does not bind
    /// batch or semester.
    /// </summary>
    private void bindModerEduLevel()
    {
        try
        {
            ddlModerApplicableEduLevel.Items.Clear();
            txtModerMaxMark.Text = string.Empty;
            string collegecode = ddlcollege.SelectedValue;

            DataSet ds = d2.select_method_wo_parameter("select distinct c.Edu_Level from Course c where c.college_code='" + collegecode + "' order by c.Edu_Level desc", "TEXT");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlModerApplicableEduLevel.DataSource = ds;
                ddlModerApplicableEduLevel.DataTextField = "Edu_Level";
                ddlModerApplicableEduLevel.DataValueField = "Edu_Level";
                ddlModerApplicableEduLevel.DataBind();
            }
            // The exam cell's other level pickers list the same levels.
            foreach (DropDownList eduList in new[] { drp_edulevel, drp_edu, ddlminicamode, ddlmarksheetadd, ddlmodedu, ddlfialedu, DropDownList1 })
            {
                eduList.DataSource = ds;
                eduList.DataTextField = "Edu_Level";
                eduList.DataValueField = "Edu_Level";
                eduList.DataBind();
            }
            if (ddlModerApplicableEduLevel.Items.Count > 0)
            {
                string eduleve = ddlModerApplicableEduLevel.SelectedValue.Trim();
                string defMark = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationAppMark@" + eduleve + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ").Trim();
                if (defMark != string.Empty && defMark != "0")
                {
                    txtModerMaxMark.Text = defMark;
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// The batch is bound before the semester because the semester query reads the chosen batch.
    /// The college-wide MaximumModerationApplicable value ticks the checkbox only when it equals 1.
    /// A value that does not convert to a byte ends the handler through the catch, after the lists
    /// are bound but before the checkbox and mark are set.
    /// </summary>
    protected void ddlModerApplicableEduLevel_IndexChange(object sender, EventArgs e)
    {
        try
        {
            bindModerBatch();
            bindModerSem();

            byte val = Convert.ToByte(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationApplicable' and college_code ='" + ddlcollege.SelectedItem.Value + "'"));
            chkModerApplicable.Checked = false;
            if (val == 1)
            {
                chkModerApplicable.Checked = true;
            }
            // Cleared first so that a level with no saved mark, or one saved as "0", shows an
            // empty box instead of the previous level's mark.
            txtModerMaxMark.Text = string.Empty;
            string eduleve = string.Empty;
            if (ddlModerApplicableEduLevel.Items.Count > 0)
            {
                eduleve = ddlModerApplicableEduLevel.SelectedValue.Trim();

                string defBatch = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationAppBatch@" + eduleve + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ").Trim();
                if (defBatch != string.Empty && defBatch != "0" && ddlModerApplicableBatch.Items.Count > 0)
                {
                    ddlModerApplicableBatch.SelectedIndex = ddlModerApplicableBatch.Items.IndexOf(ddlModerApplicableBatch.Items.FindByValue(defBatch));
                }
                string defSem = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationAppSem@" + eduleve + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ").Trim();
                if (defSem != string.Empty && defSem != "0" && ddlModerApplicableSem.Items.Count > 0)
                {
                    ddlModerApplicableSem.SelectedIndex = ddlModerApplicableSem.Items.IndexOf(ddlModerApplicableSem.Items.FindByValue(defSem));
                }
                // The mark, like the batch and the semester, is stored per level under a name
                // ending in "@" plus the level value.
                string defMark = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='MaximumModerationAppMark@" + eduleve + "' and college_code ='" + ddlcollege.SelectedItem.Value + "' ").Trim();
                if (defMark != string.Empty && defMark != "0")
                {
                    txtModerMaxMark.Text = defMark;
                }
            }
        }
        catch { }
    }

    protected void ddlMainJrHed_OnSelected(object sender, EventArgs e)
    {
        try
        {
            // A new header choice reloads the ledger side.
            loadMainJrLed();
        }
        catch
        { }

    }

    /// <summary>
    /// Binds the headers of ddlcollege's selected college, or of collegecode1 when that list is
    /// empty. It then calls loadMainJrLed whether or not any header was found.
    /// </summary>
    public void loadMainJrHed()
    {
        try
        {
            string usercodenew = Convert.ToString(Session["usercode"]);
            string collegecodenew = collegecode1;

            if (ddlcollege.Items.Count > 0)
            {
                collegecodenew = ddlcollege.SelectedItem.Value;
            }

            ddlMainJrHed.Items.Clear();

            string selhd = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = " + collegecodenew + "";

            ds = d2.select_method_wo_parameter(selhd, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlMainJrHed.DataSource = ds;
                ddlMainJrHed.DataTextField = "HeaderName";
                ddlMainJrHed.DataValueField = "HeaderPK";
                ddlMainJrHed.DataBind();
            }
            loadMainJrLed();
        }
        catch
        { }
    }
}

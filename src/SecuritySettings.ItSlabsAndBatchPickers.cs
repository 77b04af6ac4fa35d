/*
 * Runs the income-tax slab editor and several filter pickers on the security settings page. Slab
 * rows live in HR_ITCalculationSettings per college; bindgrditset reads them into the grid and
 * into Session["dtitset"], and txttosecamnt_change checks a new range against that session table
 * before it is added. The save handler deletes the college's rows and writes the grid back, while
 * the delete and edit buttons act on one grid row and then rebind through GridBind. The rest loads
 * saved period and PAN/TAN values, stores a gender choice per user in co_mastervalues, and fills
 * cascading batch, degree and department lists for two separate sets of controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using DravanoDataAccess;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using FarPoint.Web.Spread;

using System.Collections.Generic;
using Farpoint = FarPoint.Web.Spread;
public partial class SecuritySettings : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    /// <summary>
    /// Builds SQL literals by doubling each single quote, so O'Neil becomes O''Neil, and turns null
    /// into an empty string so the concatenated queries below still form a quoted value.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Checks the slab range in the entry boxes when the to amount changes. With no
    /// Session["entryit"] flag it treats the entry as new. The second branch handles an edit and
    /// leaves out the row being edited before comparing. On any clash it shows an alert, clears the
    /// inputs and returns.
    /// </summary>
    protected void txttosecamnt_change(object sender, EventArgs e)
    {
        try
        {
            if (Session["entryit"] == null)
            {
                string frmamnt = "";
                string toamnt = "";
                // A to amount without a from amount cannot be compared, so the to box is cleared
                // as well.
                if (txtfrmsecamnt.Text == "")
                {
                    txttosecamnt.Text = "";
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Please Enter From Amount!";
                }
                else
                {
                    // This working copy keeps only the serial and the four range columns, so the
                    // range checks can read from amount at index 1 and to amount at index 2.
                    DataTable dtvalue = new DataTable();
                    dtvalue.Columns.Add("sno");
                    dtvalue.Columns.Add("itfrmamnt");
                    dtvalue.Columns.Add("ittoamnt");
                    dtvalue.Columns.Add("itmode");
                    dtvalue.Columns.Add("itamntorper");
                    DataTable dttemp = new DataTable();
                    // The cached grid table is read without a null check; if it is missing, the
                    // exception goes to the bare catch below and no message is shown.
                    dttemp = (DataTable)Session["dtitset"];
                    if (dttemp.Rows.Count > 0)
                    {
                        DataRow drow;
                        for (int i = 0; i < dttemp.Rows.Count; i++)
                        {
                            // Ranges are compared within the chosen gender, as btnadditset does.
                            if (Convert.ToString(dttemp.Rows[i]["gender"]).Trim() != ddlgender.SelectedItem.Text.Trim()) continue;
                            drow = dtvalue.NewRow();
                            // Serial numbers are renumbered from 1. The other columns are copied
                            // by position starting at index 1, so dtitset must keep from amount,
                            // to amount, mode and amount/percent in that order; its key column is
                            // not needed here.
                            drow[0] = Convert.ToString(i + 1);
                            for (int j = 1; j < dtvalue.Columns.Count; j++)
                            {
                                drow[j] = Convert.ToString(dttemp.Rows[i][j]);
                            }
                            dtvalue.Rows.Add(drow);
                        }
                    }
                    if (dtvalue.Rows.Count > 0)
                    {
                        for (int row = 0; row < dtvalue.Rows.Count; row++)
                        {
                            // The checks inside do not use col, so for each stored row the same
                            // three tests run once per column.
                            for (int col = 0; col < dtvalue.Columns.Count; col++)
                            {
                                frmamnt = Convert.ToString(dtvalue.Rows[row][1]).Trim();
                                toamnt = Convert.ToString(dtvalue.Rows[row][2]).Trim();
                                // The first test rejects a new range that lies inside a stored
                                // one, and the second rejects any overlap. Example: stored
                                // 0–250000 and new 200000–500000 gives 200000 <= 250000 and 500000
                                // >= 0, so it is rejected. A new 250001–500000 fails both tests
                                // and also matches neither endpoint check below, so it passes.
                                if (((Convert.ToDouble(txtfrmsecamnt.Text) >= Convert.ToDouble(frmamnt)) && (Convert.ToDouble(txttosecamnt.Text) <= Convert.ToDouble(toamnt))) || ((Convert.ToDouble(txtfrmsecamnt.Text) <= Convert.ToDouble(toamnt)) && (Convert.ToDouble(txttosecamnt.Text) >= Convert.ToDouble(frmamnt))))
                                {
                                    imgAlert.Visible = true;
                                    lbl_alert.Text = "Amount Range Already Exists!";
                                    txtfrmsecamnt.Text = "";
                                    txttosecamnt.Text = "";
                                    txtuptosec.Text = "";
                                    ddlamntorpersec.SelectedIndex = 0;
                                    return;
                                }
                                // A shared start or end amount also counts as a clash, even where
                                // the overlap tests above have already passed.
                                if (Convert.ToDouble(frmamnt) == Convert.ToDouble(txtfrmsecamnt.Text))
                                {
                                    imgAlert.Visible = true;
                                    lbl_alert.Text = "Amount Range Already Exists!";
                                    txtfrmsecamnt.Text = "";
                                    txttosecamnt.Text = "";
                                    txtuptosec.Text = "";
                                    ddlamntorpersec.SelectedIndex = 0;
                                    return;
                                }
                                if (Convert.ToDouble(toamnt) == Convert.ToDouble(txttosecamnt.Text))
                                {
                                    imgAlert.Visible = true;
                                    lbl_alert.Text = "Amount Range Already Exists!";
                                    txtfrmsecamnt.Text = "";
                                    txttosecamnt.Text = "";
                                    txtuptosec.Text = "";
                                    ddlamntorpersec.SelectedIndex = 0;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Edit path. It checks only when the from, to and amount boxes are all filled.
            if (Session["entryit"] == "1")
            {
                if ((txtfrmsecamnt.Text.Trim() != "") && (txttosecamnt.Text.Trim() != "") && (txtuptosec.Text.Trim() != ""))
                {
                    string frmamnt = "";
                    string toamnt = "";
                    // ViewState["frmamnt"] holds the from amount of the row being edited. Rows
                    // with that from amount are removed below, so the edited range is not reported
                    // as clashing with itself.
                    string pkno = Convert.ToString(ViewState["frmamnt"]);
                    string totamnt = Convert.ToString(ViewState["toamnt"]);
                    string itCalPKno = Convert.ToString(ViewState["itCalPk"]);
                    string ModeorAmnt = ddlamntorpersec.SelectedItem.Text;
                    string amntvalue;
                    // For a Percent mode the typed value gets a trailing "%", matching how
                    // bindgrditset shows percent amounts.
                    if (ModeorAmnt.Trim() == "Amount")
                    {
                        amntvalue = txtuptosec.Text;
                    }
                    else
                    {
                        amntvalue = txtuptosec.Text + "%";
                    }
                    divgrditset.Visible = true;
                    grditset.Visible = true;
                    DataTable dtvalue = new DataTable();
                    dtvalue.Columns.Add("sno");
                    dtvalue.Columns.Add("itfrmamnt");
                    dtvalue.Columns.Add("ittoamnt");
                    dtvalue.Columns.Add("itmode");
                    dtvalue.Columns.Add("itamntorper");
                    if (Session["dtitset"] != null)
                    {
                        DataRow drow;
                        DataTable dttemp = (DataTable)Session["dtitset"];
                        if (dttemp.Rows.Count > 0)
                        {
                            for (int i = 0; i < dttemp.Rows.Count; i++)
                            {
                                if (Convert.ToString(dttemp.Rows[i]["gender"]).Trim() != ddlgender.SelectedItem.Text.Trim()) continue;
                                drow = dtvalue.NewRow();
                                drow[0] = Convert.ToString(i + 1);
                                for (int j = 1; j < dtvalue.Columns.Count; j++)
                                {
                                    drow[j] = Convert.ToString(dttemp.Rows[i][j]);
                                }
                                dtvalue.Rows.Add(drow);
                            }
                        }
                        if (dtvalue.Rows.Count > 0)
                        {
                            for (int row = 0; row < dtvalue.Rows.Count; row++)
                            {
                                if (Convert.ToString(dtvalue.Rows[row][1]).Trim() == pkno.Trim())
                                {
                                    dtvalue.Rows.Remove(dtvalue.Rows[row]);
                                }
                            }
                        }
                        if (dtvalue.Rows.Count > 0)
                        {
                            for (int row = 0; row < dtvalue.Rows.Count; row++)
                            {
                                for (int col = 0; col < dtvalue.Columns.Count; col++)
                                {
                                    frmamnt = Convert.ToString(dtvalue.Rows[row][1]).Trim();
                                    toamnt = Convert.ToString(dtvalue.Rows[row][2]).Trim();
                                    // This is the same containment-or-overlap test as the
                                    // new-entry path, with the operands written the other way
                                    // round and the box text trimmed first.
                                    if (((Convert.ToDouble(frmamnt) <= Convert.ToDouble(txtfrmsecamnt.Text.Trim())) && (Convert.ToDouble(toamnt) >= Convert.ToDouble(txttosecamnt.Text.Trim()))) || ((Convert.ToDouble(txtfrmsecamnt.Text) <= Convert.ToDouble(toamnt)) && (Convert.ToDouble(txttosecamnt.Text) >= Convert.ToDouble(frmamnt))))
                                    {
                                        imgAlert.Visible = true;
                                        lbl_alert.Text = "Amount Range Already Exists!";
                                        txtfrmsecamnt.Text = "";
                                        txttosecamnt.Text = "";
                                        txtuptosec.Text = "";
                                        ddlamntorpersec.SelectedIndex = 0;
                                        return;
                                    }
                                    if (Convert.ToDouble(frmamnt) == Convert.ToDouble(txtfrmsecamnt.Text.Trim()))
                                    {
                                        imgAlert.Visible = true;
                                        lbl_alert.Text = "Amount Range Already Exists!";
                                        txtfrmsecamnt.Text = "";
                                        txttosecamnt.Text = "";
                                        txtuptosec.Text = "";
                                        ddlamntorpersec.SelectedIndex = 0;
                                        return;
                                    }
                                    if (Convert.ToDouble(toamnt) == Convert.ToDouble(txttosecamnt.Text.Trim()))
                                    {
                                        imgAlert.Visible = true;
                                        lbl_alert.Text = "Amount Range Already Exists!";
                                        txtfrmsecamnt.Text = "";
                                        txttosecamnt.Text = "";
                                        txtuptosec.Text = "";
                                        ddlamntorpersec.SelectedIndex = 0;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // The edit flag is cleared only when no clash returned early, so a rejected edit
                // stays in edit mode.
                Session["entryit"] = null;
            }
        }
        catch (FormatException)
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Please Enter the From Range and To Range Amount!";
        }
        catch
        {
        }
    }

    /// <summary>
    /// Rewrites the whole slab table for the selected college from what the grid currently shows.
    /// </summary>
    protected void btnsaveallitset_Click(object sender, EventArgs e)
    {
        try
        {
            string frmamnt = "";
            string toamnt = "";
            string mode = "";
            string amntorPer = "";
            string amount = "";
            string modesave = "";
            string gender = "";
            int val = 0;
            string update = "";
            // The delete runs before any row is written, so slabs removed from the grid are gone
            // from the table. With an empty grid the college is left with no slabs and the failure
            // message is still shown.
            string SelQ = "delete from HR_ITCalculationSettings where collegeCode='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'";
            d2.update_method_wo_parameter(SelQ, "Text");
            if (grditset.Rows.Count > 0)
            {
                for (int i = 0; i < grditset.Rows.Count; i++)
                {
                    Label lblfrmamnt = (Label)grditset.Rows[i].FindControl("lbl_frmamnt");
                    Label lbltoamnt = (Label)grditset.Rows[i].FindControl("lbl_toamnt");
                    Label lblmode = (Label)grditset.Rows[i].FindControl("lbl_itmode");
                    Label lblamntPer = (Label)grditset.Rows[i].FindControl("lbl_itamntorper");
                    Label lblgender = (Label)grditset.Rows[i].FindControl("lbl_gender");
                    Label lblitCalPkno = (Label)grditset.Rows[i].FindControl("lbl_itCalPk");
                    frmamnt = lblfrmamnt.Text;
                    toamnt = lbltoamnt.Text;
                    mode = lblmode.Text;
                    gender = lblgender.Text;
                    update = lblitCalPkno.Text;
                    // The mode is stored as 0 for Amount and 1 for anything else. bindgrditset
                    // reads it back as the text "False" or "True" to restore Amount or Percent.
                    if (mode == "Amount")
                    {
                        modesave = "0";
                    }
                    else
                    {
                        modesave = "1";
                    }
                    amntorPer = lblamntPer.Text;
                    // The grid shows percents with a suffix, so "12.5%" is stored as "12.5".
                    if (amntorPer.Contains("%"))
                    {
                        amount = amntorPer.Split('%')[0];
                    }
                    else
                    {
                        amount = amntorPer;
                    }
                    // Each row is written as an update when its key already exists in the table,
                    // and as an insert otherwise. The college code and the row's gender are
                    // written with it.
                    string sqlqry = "  if exists(select * from HR_ITCalculationSettings where ITCalculationPK='" + EscapeSqlValue(update) + "') update HR_ITCalculationSettings set fromrange='" + EscapeSqlValue(frmamnt) + "',torange='" + EscapeSqlValue(toamnt) + "',mode='" + modesave + "',amount='" + EscapeSqlValue(amount) + "',collegecode='" + EscapeSqlValue(ddlcollege.SelectedValue) + "',sex='" + EscapeSqlValue(gender) + "' where itcalculationpk='" + EscapeSqlValue(update) + "' else insert into HR_ITCalculationSettings (FromRange,ToRange,Mode,Amount,collegeCode,sex) values ('" + EscapeSqlValue(frmamnt) + "','" + EscapeSqlValue(toamnt) + "','" + modesave + "','" + EscapeSqlValue(amount) + "','" + EscapeSqlValue(ddlcollege.SelectedValue) + "','" + EscapeSqlValue(gender) + "')";
                    // val keeps only the last row's result, so the success message depends on the
                    // final statement alone.
                    val = d2.update_method_wo_parameter(sqlqry, "Text");
                }
            }
            // val is 0 when the grid had no rows, which shows the amount prompt instead of
            // rebinding.
            if (val > 0)
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved Successfully!";
                GridBind();
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Enter the From Range and To Range Amount!";
            }
        }
        catch(Exception ex) 
        {
            // Errors are reported through the data-access mail helper, and no alert is shown to
            // the user.
            d2.sendErrorMail(ex, collegecode1, "IT_Calculation.aspx");
        }
    }

    /// <summary>
    /// Resets the slab entry boxes, reloads the year lists and selects the saved IT calculation
    /// period for the college.
    /// </summary>
    public void CheckDate()
    {
        txtfrmsecamnt.Text = "";
        txttosecamnt.Text = "";
        txtuptosec.Text = "";
        ddlamntorpersec.SelectedIndex = 0;
        string[] arr = new string[2];
        string[] arr1 = new string[2];
        string[] arr2 = new string[2];
        btnview.Visible = false;
        loadfromyear();
        // A stored value of "0" is treated as no saved period, and the month and year lists keep
        // their defaults.
        string lk = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='IT Calculation Settings' and college_code='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'");
        if (lk.Trim() != "0")
        {
            // The value splits on '-' into a from part and a to part, and each of those splits on
            // ',' into month number and year text. Example: "4,2020-3,2021" selects from-month
            // index 3 with year "2020" and to-month index 2 with year "2021".
            arr = lk.Split('-');
            arr1 = arr[0].Split(',');
            arr2 = arr[1].Split(',');
            string from;
            // The round trip through Int32 drops leading zeros, so "04" becomes "4" and month
            // numbers map to zero-based list positions.
            from = Convert.ToString(Convert.ToInt32(arr1[0]));
            ddlfrmmon.SelectedIndex = Convert.ToInt32(from) - 1;
            // A year not in the list gives an IndexOf result of -1.
            ddlfrmyear.SelectedIndex = ddlfrmyear.Items.IndexOf(ddlfrmyear.Items.FindByText(arr1[1]));
            string to;
            to = Convert.ToString(Convert.ToInt32(arr2[0]));
            ddltomon.SelectedIndex = Convert.ToInt32(to) - 1;
            ddltoyear.SelectedIndex = ddltoyear.Items.IndexOf(ddltoyear.Items.FindByText(arr2[1]));
        }
    }
    /// <summary>
    /// Fills the PAN/GIR and TAN boxes from the college's stored settings. An empty value or "0"
    /// leaves the box blank.
    /// </summary>
    public void PFNo()
    {
        string lk = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='IT Calculation PAN / GIR' and college_code='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'");
        if (lk.Trim() != "" && lk.Trim() != "0")
        {
            txtPanNo.Text = lk.Trim();
        }
        else
        {
            txtPanNo.Text = "";
        }
        lk = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='IT Calculation TAN' and college_code='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'");
        if (lk.Trim() != "" && lk.Trim() != "0")
        {
            txtTanNo.Text = lk.Trim();
        }
        else
        {
            txtTanNo.Text = "";
        }
    }
    /// <summary>
    /// Checks whether the college has any slab rows. It rebuilds the grid when it does. When there
    /// are none, it clears the cached session table and hides the grid so later range checks start
    /// from nothing.
    /// </summary>
    public void GridBind()
    {
        string selQ = "select * from HR_ITCalculationSettings where collegeCode='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'";
        // The shared ds field is reused here, and bindgrditset runs the same query again itself.
        ds.Clear();
        ds = d2.select_method_wo_parameter(selQ, "Text");
        if (ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                divgrditset.Visible = true;
                grditset.Visible = true;
                bindgrditset();
            }
            else
            {
                Session["dtitset"] = null;
                divgrditset.Visible = false;
                grditset.Visible = false;
            }
        }
        else
        {
            Session["dtitset"] = null;
            divgrditset.Visible = false;
            grditset.Visible = false;
        }
    }
    /// <summary>
    /// Deletes the slab whose key is held in the clicked row, then rebinds. If that was the last
    /// row, GridBind hides the grid and clears the cache.
    /// </summary>
    protected void btn_del_Click(object sender, EventArgs e)
    {
        // The button sits inside a cell inside a GridViewRow, so two Parent steps reach the row
        // and its index.
        int gvRow = ((GridViewRow)((Button)sender).Parent.Parent).RowIndex;
        try
        {
            if (grditset.Rows.Count > 0)
            {
                string itCalPkno = ((Label)grditset.Rows[gvRow].FindControl("lbl_itCalPk")).Text;
                string delQ = "Delete  from HR_ITCalculationSettings where ITCalculationPK='" + EscapeSqlValue(itCalPkno) + "'";
                d2.update_method_wo_parameter(delQ, "Text");
                // UniqueID is used as the script key, so the browser alert is registered once per
                // request.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), UniqueID, "alert('Deleted Successfully')", true);
            }
            GridBind();
        }
        catch
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }
    protected void btn_clear_Click(object sender, EventArgs e)
    {
        txtfrmsecamnt.Text = "";
        txttosecamnt.Text = "";
        txtuptosec.Text = "";
        // Clearing txtItCalPk drops the key loaded by btn_update_Click.
        txtItCalPk.Text = "";
    }

    /// <summary>
    /// Loads the clicked grid row into the entry controls for editing, including its key in
    /// txtItCalPk, and then rebinds the grid.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
    {
        int gvRow = ((GridViewRow)((Button)sender).Parent.Parent).RowIndex;
        try
        {
            if (grditset.Rows.Count > 0)
            {
                string frmamnt = ((Label)grditset.Rows[gvRow].FindControl("lbl_frmamnt")).Text;
                string toamnt = ((Label)grditset.Rows[gvRow].FindControl("lbl_toamnt")).Text;
                string mode = ((Label)grditset.Rows[gvRow].FindControl("lbl_itmode")).Text;
                string amnt = ((Label)grditset.Rows[gvRow].FindControl("lbl_itamntorper")).Text;
                string gender = ((Label)grditset.Rows[gvRow].FindControl("lbl_gender")).Text;
                string itCalPkno = ((Label)grditset.Rows[gvRow].FindControl("lbl_itCalPk")).Text;
                txtfrmsecamnt.Text = frmamnt;
                txttosecamnt.Text = toamnt;
                ddlamntorpersec.SelectedIndex = ddlamntorpersec.Items.IndexOf(ddlamntorpersec.Items.FindByText(mode));
                // The amount is copied with any "%" suffix, so a percent row puts "10%" into the
                // amount box.
                txtuptosec.Text = amnt;
                // FindByText returns null when no item has that text, and IndexOf then gives -1.
                ddlgender.SelectedIndex = ddlgender.Items.IndexOf(ddlgender.Items.FindByText(gender));
                txtItCalPk.Text = itCalPkno;
            }
            GridBind();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Reads every slab for the college, ordered by FromRange and for all genders, into a display
    /// table. The table is bound to the grid and cached in Session["dtitset"] for the range checks.
    /// </summary>
    public void bindgrditset()
    {
        try
        {
            string amntorper = "";
            string amount = "";
            DataTable dtset = new DataTable();
            dtset.Columns.Add("sno");
            dtset.Columns.Add("itfrmamnt");
            dtset.Columns.Add("ittoamnt");
            dtset.Columns.Add("itmode");
            dtset.Columns.Add("itamntorper");
            dtset.Columns.Add("gender");
            // Column order here is what txttosecamnt_change relies on. Positions 1 to 4 are from,
            // to, mode and amount, with gender and key after them.
            dtset.Columns.Add("itCalculationPK");
            string sellgender = ddlgender.SelectedItem.Text;
            string selQ = "select * from HR_ITCalculationSettings where collegeCode='" + EscapeSqlValue(ddlcollege.SelectedValue) + "' order by FromRange";
            ds.Clear();
            ds = d2.select_method_wo_parameter(selQ, "Text");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr;
                    for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
                    {
                        dr = dtset.NewRow();
                        // Serial numbers follow the FromRange order across all genders, so a
                        // gender's rows may not run 1, 2, 3.
                        dr["sno"] = Convert.ToString(row + 1);
                        dr["itfrmamnt"] = Convert.ToString(ds.Tables[0].Rows[row]["FromRange"]);
                        dr["ittoamnt"] = Convert.ToString(ds.Tables[0].Rows[row]["ToRange"]);
                        // Mode converts to "False" when stored as 0, which is how
                        // btnsaveallitset_Click saves Amount. Any other value shows as Percent
                        // with a "%" suffix on the amount.
                        if (Convert.ToString(ds.Tables[0].Rows[row]["Mode"]) == "False")
                        {
                            amntorper = "Amount";
                        }
                        else
                        {
                            amntorper = "Percent";
                        }
                        dr["itmode"] = amntorper;
                        if (amntorper.Trim() == "Amount")
                        {
                            amount = Convert.ToString(ds.Tables[0].Rows[row]["Amount"]);
                        }
                        else
                        {
                            amount = Convert.ToString(ds.Tables[0].Rows[row]["Amount"]) + "%";
                        }
                        dr["itamntorper"] = amount;
                        dr["gender"] = Convert.ToString(ds.Tables[0].Rows[row]["sex"]);
                        dr["itCalculationPK"] = Convert.ToString(ds.Tables[0].Rows[row]["ITCalculationPK"]);
                        dtset.Rows.Add(dr);
                    }
                    // The cache is replaced only when rows were found, so an empty result leaves
                    // the previous table in the session.
                    Session["dtitset"] = dtset;
                }
            }
            if (dtset.Rows.Count > 0)
            {
                grditset.DataSource = dtset;
                grditset.HeaderStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
                grditset.DataBind();
            }
            // Widths are set for columns 0 to 5 even when nothing was bound, so the grid markup
            // must define at least six columns. Otherwise the exception is swallowed and no widths
            // apply.
            grditset.Columns[0].HeaderStyle.Width = Unit.Pixel(75);
            grditset.Columns[0].ItemStyle.Width = Unit.Pixel(75);
            grditset.Columns[1].HeaderStyle.Width = Unit.Pixel(125);
            grditset.Columns[1].ItemStyle.Width = Unit.Pixel(125);
            grditset.Columns[2].HeaderStyle.Width = Unit.Pixel(125);
            grditset.Columns[2].ItemStyle.Width = Unit.Pixel(125);
            grditset.Columns[3].HeaderStyle.Width = Unit.Pixel(100);
            grditset.Columns[3].ItemStyle.Width = Unit.Pixel(100);
            grditset.Columns[4].HeaderStyle.Width = Unit.Pixel(125);
            grditset.Columns[4].ItemStyle.Width = Unit.Pixel(125);
            grditset.Columns[5].HeaderStyle.Width = Unit.Pixel(100);
            grditset.Columns[5].ItemStyle.Width = Unit.Pixel(100);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Saves the gender choice in rdb_genderset for each selected user and the chosen criterion in
    /// ddl_genderset. It updates or inserts a co_mastervalues row keyed by criterion, user code and
    /// college.
    /// </summary>
    protected void btn_GendersetSave_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < ddluser.Items.Count; i++)
        {
            if (ddluser.Items[i].Selected == true)
            {
                selected_userid = ddluser.Items[i].Text;
                // The item value is parsed as Int16, so a user code above 32767 throws, and this
                // handler has no catch.
                selected_usercode = Convert.ToInt16(ddluser.Items[i].Value);
                if (ddl_genderset.Items.Count > 0)
                {
                    string gethrsetval = "";
                    // Item 3 takes precedence over any other choice. Pairs are tested before
                    // single items, so with items 0, 1 and 2 all selected the stored value is
                    // "0,1". With nothing selected the stored value is "3".
                    if (rdb_genderset.Items[3].Selected == true)
                    {
                        gethrsetval = "3";
                    }
                    else if (rdb_genderset.Items[0].Selected == true && rdb_genderset.Items[1].Selected == true)
                    {
                        gethrsetval = "0,1";
                    }
                    else if (rdb_genderset.Items[0].Selected == true && rdb_genderset.Items[2].Selected == true)
                    {
                        gethrsetval = "0,2";
                    }
                    else if (rdb_genderset.Items[1].Selected == true && rdb_genderset.Items[2].Selected == true)
                    {
                        gethrsetval = "1,2";
                    }
                    else if (rdb_genderset.Items[0].Selected == true)
                    {
                        gethrsetval = "0";
                    }
                    else if (rdb_genderset.Items[1].Selected == true)
                    {
                        gethrsetval = "1";
                    }
                    else if (rdb_genderset.Items[2].Selected == true)
                    {
                        gethrsetval = "2";
                    }
                    else
                    {
                        gethrsetval = "3";
                    }
                    string mastercritno = ddl_genderset.SelectedItem.Value;
                    string sqlstr;
                    // The same three keys form both the existence test and the update's WHERE
                    // clause, so at most the matching rows are changed and a new row is added only
                    // when none match.
                    sqlstr = " if exists(select * from co_mastervalues where MasterCriteriaValue1='Online_Application_Gender_Settings' and MasterCriteria='" + EscapeSqlValue(mastercritno) + "' and mastercriteria1='" + selected_usercode + "' and collegecode='" + EscapeSqlValue(ddlcollege.SelectedItem.Value) + "') update co_mastervalues set mastervalue='" + gethrsetval + "' where MasterCriteriaValue1='Online_Application_Gender_Settings' and MasterCriteria='" + EscapeSqlValue(mastercritno) + "' and mastercriteria1='" + selected_usercode + "' and collegecode='" + EscapeSqlValue(ddlcollege.SelectedItem.Value) + "' else insert into co_mastervalues(mastervalue,MasterCriteriaValue1,mastercriteria1,MasterCriteria,collegecode) values ('" + gethrsetval + "','Online_Application_Gender_Settings','" + selected_usercode + "','" + EscapeSqlValue(mastercritno) + "','" + EscapeSqlValue(ddlcollege.SelectedItem.Value) + "')";
                    d2.update_method_wo_parameter(sqlstr, "text");
                }
            }
        }
    }
    /// <summary>
    /// Reads the stored gender value for the selected user and criterion and restores the checks in
    /// rdb_genderset. This mirrors the encoding used in btn_GendersetSave_Click.
    /// </summary>
    protected void ddl_genderEducation_selectedindexchange(object sender, System.EventArgs e)
    {
        string gethrsetval = string.Empty;
        for (int i = 0; i < ddluser.Items.Count; i++)
        {
            if (ddluser.Items[i].Selected == true)
            {
                selected_userid = ddluser.Items[i].Text;
                selected_usercode = Convert.ToInt16(ddluser.Items[i].Value);
                if (ddl_genderset.Items.Count > 0)
                {
                    string selqry = " select mastervalue from co_mastervalues where MasterCriteriaValue1='Online_Application_Gender_Settings' and MasterCriteria='" + EscapeSqlValue(ddl_genderset.SelectedItem.Value) + "' and mastercriteria1='" + selected_usercode + "' and collegecode='" + EscapeSqlValue(ddlcollege.SelectedItem.Value) + "'";
                    gethrsetval = d2.GetFunctionv(selqry);
                    // Existing checks are cleared first, so only the stored combination stays
                    // selected.
                    rdb_genderset.ClearSelection();
                    // This first test compares "3" without trimming, while the later ones trim.
                    // Anything not matched, such as an empty result, falls to the final else and
                    // selects item 3.
                    if (gethrsetval == "3")
                    {
                        rdb_genderset.Items[3].Selected = true;
                    }
                    else if (gethrsetval.Trim() == "0,1")
                    {
                        rdb_genderset.Items[0].Selected = true;
                        rdb_genderset.Items[1].Selected = true;
                    }
                    else if (gethrsetval.Trim() == "0,2")
                    {
                        rdb_genderset.Items[0].Selected = true;
                        rdb_genderset.Items[2].Selected = true;
                    }
                    else if (gethrsetval.Trim() == "1,2")
                    {
                        rdb_genderset.Items[1].Selected = true;
                        rdb_genderset.Items[2].Selected = true;
                    }
                    else if (gethrsetval.Trim() == "0")
                    {
                        rdb_genderset.Items[0].Selected = true;
                    }
                    else if (gethrsetval.Trim() == "1")
                    {
                        rdb_genderset.Items[1].Selected = true;
                    }
                    else if (gethrsetval.Trim() == "2")
                    {
                        rdb_genderset.Items[2].Selected = true;
                    }
                    else
                    {
                        rdb_genderset.Items[3].Selected = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Refills the main batch list from the shared batch query and resets its select-all box and
    /// caption.
    /// </summary>
    public void bindBtch()
    {
        try
        {
            cbl_batch.Items.Clear();
            cb_batch.Checked = false;
            txt_batch.Text = "---Select---";
            ds.Reset();
            // If the query returns no tables, Tables[0] throws and the empty catch leaves the list
            // cleared.
            ds = d2.BindBatch();
            if (ds.Tables[0].Rows.Count > 0)
            {
                cbl_batch.DataSource = ds;
                cbl_batch.DataTextField = "batch_year";
                cbl_batch.DataValueField = "batch_year";
                cbl_batch.DataBind();
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Select-all toggle for the batch list. It updates the list and caption through the shared
    /// checkbox helper.
    /// </summary>
    protected void cb_batch_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cb_batch, cbl_batch, txt_batch, lblbatch.Text, "--Select--");
    }

    /// <summary>
    /// Keeps the batch select-all box and caption in step when single batches are ticked.
    /// </summary>
    protected void cbl_batch_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cb_batch, cbl_batch, txt_batch, lblbatch.Text, "--Select--");
    }
    /// <summary>
    /// Loads the distinct courses offered by the college into the degree list. When any are found,
    /// it rebuilds the department list from them.
    /// </summary>
    public void binddeg()
    {
        try
        {
            cbl_degree.Items.Clear();
            cb_degree.Checked = false;
            txt_degree.Text = "---Select---";
            ds.Reset();
            string selqry = "select distinct  c.Course_Name,c.Course_Id  from Degree d,Department dt,Course c where d.Dept_Code =dt.Dept_Code and d.Course_Id =c.Course_Id  and d.college_code='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'";
            ds = d2.select_method_wo_parameter(selqry, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                cbl_degree.DataSource = ds;
                cbl_degree.DataTextField = "course_name";
                cbl_degree.DataValueField = "course_id";
                cbl_degree.DataBind();
                binddept();
            }
        }
        catch
        {
        }

    }
    /// <summary>
    /// Changing the degree select-all also reloads departments, since binddept builds its query
    /// from the degree list.
    /// </summary>
    protected void cb_degree_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cb_degree, cbl_degree, txt_degree, lbldeg.Text, "--Select--");
        binddept();
    }

    /// <summary>
    /// Each change to single degrees reloads the department list as well.
    /// </summary>
    protected void cbl_degree_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cb_degree, cbl_degree, txt_degree, lbldeg.Text, "--Select--");
        binddept();
    }
    /// <summary>
    /// Rebuilds the department list for the degrees currently listed. It loads nothing unless both
    /// the batch list and the degree list have items.
    /// </summary>
    public void binddept()
    {
        try
        {
            cbl_dept.Items.Clear();
            cb_dept.Checked = false;
            txt_dept.Text = "---Select---";
            string batchvalue = "";
            // Every listed batch is joined, checked or not, as 2020','2021. Here the string only
            // serves as a test for an empty list.
            for (int i = 0; i < cbl_batch.Items.Count; i++)
            {
                if (batchvalue == "")
                {
                    batchvalue = cbl_batch.Items[i].Text;
                }
                else
                {
                    batchvalue = batchvalue + "','" + cbl_batch.Items[i].Text;
                }
            }
            string degreeval = "";
            // Course ids of every listed degree, checked or not, are joined with commas, for
            // example "1,2,5", and passed to BindBranchMultiple.
            for (int i = 0; i < cbl_degree.Items.Count; i++)
            {
                if (degreeval == "")
                {
                    degreeval = cbl_degree.Items[i].Value;
                }
                else
                {
                    degreeval = degreeval + "," + cbl_degree.Items[i].Value;
                }
            }
            // The session user code goes to the branch query together with the singleuser and
            // group_user fields.
            string usercode = Convert.ToString(Session["usercode"]);
            if (batchvalue != "" && degreeval != "")
            {
                ds.Reset();
                ds = d2.BindBranchMultiple(singleuser, group_user, degreeval, ddlcollege.SelectedValue, usercode);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cbl_dept.DataSource = ds;
                    cbl_dept.DataTextField = "dept_name";
                    cbl_dept.DataValueField = "degree_code";
                    cbl_dept.DataBind();
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Select-all toggle for departments, using the department label as the caption.
    /// </summary>
    protected void cb_dept_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cb_dept, cbl_dept, txt_dept, lbldept.Text, "--Select--");
    }

    /// <summary>
    /// Uses the fixed caption "Department" instead of the label text that the select-all handler
    /// uses.
    /// </summary>
    protected void cbl_dept_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cb_dept, cbl_dept, txt_dept, "Department", "--Select--");
    }
    /// <summary>
    /// Same as bindBtch but for the second batch list. It uses a local DataSet, so the shared ds
    /// field is left untouched.
    /// </summary>
    public void bindBtchRe()
    {
        try
        {
            cblreadmbatch.Items.Clear();
            cbreadmbatch.Checked = false;
            txtreadmbatch.Text = "---Select---";
            DataSet ds = d2.BindBatch();
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblreadmbatch.DataSource = ds;
                cblreadmbatch.DataTextField = "batch_year";
                cblreadmbatch.DataValueField = "batch_year";
                cblreadmbatch.DataBind();
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Select-all toggle for the second batch list, with the fixed caption "Batch".
    /// </summary>
    protected void cbreadmbatch_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbreadmbatch, cblreadmbatch, txtreadmbatch, "Batch", "--Select--");
    }

    /// <summary>
    /// Keeps the second batch list's select-all box and caption in step with single ticks.
    /// </summary>
    protected void cblreadmbatch_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbreadmbatch, cblreadmbatch, txtreadmbatch, "Batch", "--Select--");
    }
    /// <summary>
    /// Loads the college's courses into the second degree list. Unlike binddeg, it calls binddeptRe
    /// even when no courses are found, which then clears the second department list.
    /// </summary>
    public void binddegRe()
    {
        try
        {
            cblreadmdegree.Items.Clear();
            cbreadmdegree.Checked = false;
            txtreadmdegree.Text = "---Select---";
            ds.Reset();
            string selqry = "select distinct  c.Course_Name,c.Course_Id  from Degree d,Department dt,Course c where d.Dept_Code =dt.Dept_Code and d.Course_Id =c.Course_Id  and d.college_code='" + EscapeSqlValue(ddlcollege.SelectedValue) + "'";
            ds = d2.select_method_wo_parameter(selqry, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblreadmdegree.DataSource = ds;
                cblreadmdegree.DataTextField = "course_name";
                cblreadmdegree.DataValueField = "course_id";
                cblreadmdegree.DataBind();
            }
            binddeptRe();
        }
        catch
        {
        }

    }
    /// <summary>
    /// Changing the second degree select-all reloads the second department list.
    /// </summary>
    protected void cbreadmdegree_OnCheckedChanged(object sender, EventArgs e)
    {
        CallCheckboxChange(cbreadmdegree, cblreadmdegree, txtreadmdegree, "Degree", "--Select--");
        binddeptRe();
    }

    /// <summary>
    /// Single changes in the second degree list also reload its departments.
    /// </summary>
    protected void cblreadmdegree_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CallCheckboxListChange(cbreadmdegree, cblreadmdegree, txtreadmdegree, "Degree", "--Select--");
        binddeptRe();
    }
    /// <summary>
    /// Rebuilds the second department list from every item in the second batch and degree lists.
    /// Both lists must be non-empty before BindBranchMultiple is called.
    /// </summary>
    public void binddeptRe()
    {
        try
        {
            cblreadmdept.Items.Clear();
            cbreadmdept.Checked = false;
            txtreadmdept.Text = "---Select---";
            string batchvalue = "";
            // As in binddept, the joined batch string is only tested for being empty.
            for (int i = 0; i < cblreadmbatch.Items.Count; i++)
            {
                if (batchvalue == "")
                {
                    batchvalue = cblreadmbatch.Items[i].Text;
                }
                else
                {
                    batchvalue = batchvalue + "','" + cblreadmbatch.Items[i].Text;
                }
            }
            string degreeval = "";
            // All listed course ids are joined with commas, checked or not, for the branch query.
            for (int i = 0; i < cblreadmdegree.Items.Count; i++)
            {
                if (degreeval == "")
                {
                    degreeval = cblreadmdegree.Items[i].Value;
                }
                else
                {
                    degreeval = degreeval + "," + cblreadmdegree.Items[i].Value;
                }
            }
            string usercode = Convert.ToString(Session["usercode"]);
            // With either list empty the department list stays cleared and shows "---Select---".
            if (batchvalue != "" && degreeval != "")
            {
                ds.Reset();
                ds = d2.BindBranchMultiple(singleuser, group_user, degreeval, ddlcollege.SelectedValue, usercode);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cblreadmdept.DataSource = ds;
                    cblreadmdept.DataTextField = "dept_name";
                    cblreadmdept.DataValueField = "degree_code";
                    cblreadmdept.DataBind();
                }
            }
        }
        catch
        {
        }
    }
}

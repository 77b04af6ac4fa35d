/*
 * Lets a user build SMS templates from the items of list1, store them per college under a purpose
 * code, list and delete them in the FpSpreadsms grid, and keep exam application fee settings.
 * Items are copied into list2. A "Your Text" item opens panel_show so the user can put free text
 * in its place. Saving joins the list2 items with "$" and inserts one sms_template row whose
 * istemplate is a code from 0 to 4. bindtemple and bindtemp1 redraw the grid and tick the rows
 * whose text matches master_Settings entries for the chosen users or groups. The exam part stores
 * "header;ledger[;fee]" in Master_Settings under the application type's name.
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
using System.Xml.Linq;
using FarPoint.Web.Spread;
using System.Drawing;
using System.Data.OleDb;

public partial class SecuritySettings : System.Web.UI.Page
{
    /// <summary>
    /// Copies the text of the selected list1 item to the end of list2. Nothing checks list2 first,
    /// so the same text can be added twice. With no selection, SelectedItem is null and the empty
    /// catch ends the handler with nothing changed.
    /// </summary>
    protected void btnSingleAdd_Click(object sender, EventArgs e)
    {
        try
        {
            bool checkvalue = false;
            string value = list1.SelectedItem.Text;
            if (value != "")
            {

                list2.Items.Add(value);

                // Adding "Your Text" also opens panel_show preset with that text, so
                // btnsavetemple_Click can later swap the item for the user's own words.
                if (value == "Your Text")
                {
                    checkvalue = true;
                }
            }
            if (checkvalue)
            {
                txt_temple_value.Text = "Your Text";
                panel_show.Visible = true;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Appends every list1 item in order, whether or not it is selected, so pressing twice lists
    /// each item twice. The edit panel opens if any copied item is "Your Text".
    /// </summary>
    protected void btnMultipleAdd_Click(object sender, EventArgs e)
    {
        try
        {
            bool checkvalue = false;
            for (int iitem = 0; iitem < list1.Items.Count; iitem++)
            {
                list2.Items.Add(list1.Items[iitem].Text);
                if (list1.Items[iitem].Text == "Your Text")
                {
                    checkvalue = true;
                }
            }
            if (checkvalue)
            {
                txt_temple_value.Text = "Your Text";
                panel_show.Visible = true;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Removal goes by the selected item's string, not by its index, so when list2 holds duplicates
    /// the first equal item is the one removed.
    /// </summary>
    protected void btnSingleRemove_Click(object sender, EventArgs e)
    {
        try
        {
            string value = list2.SelectedItem.Value;
            if (value.Trim() != "")
            {
                list2.Items.Remove(value);
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Empties list2 completely, whatever is selected.
    /// </summary>
    protected void btnMulitpleRemove_Click(object sender, EventArgs e)
    {
        try
        {
            list2.Items.Clear();
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Saves the current list2 contents as one template for the chosen purpose and college, then
    /// shows the result in lbl_alert.
    /// </summary>
    protected void btnsavetemplete_Click(object sender, EventArgs e)
    {
        try
        {
            // A purpose must be chosen, and the "---Select---" entry counts as no choice.
            if (purposeddl.SelectedItem.Text != "" && purposeddl.SelectedItem.Text != "---Select---")
            {
                string istemp = string.Empty;
                string temparry = string.Empty;
                if (list2.Items.Count > 0)
                {
                    // Joins the non-blank items with "$", skipping whitespace-only ones. For
                    // example, the items "Dear", " " and "Absent" give "Dear$Absent".
                    for (int tem = 0; tem < list2.Items.Count; tem++)
                    {
                        // ListItem.ToString returns the item's Text, so this joins the displayed
                        // text.
                        string element = list2.Items[tem].ToString();
                        if (element.Trim() != "")
                        {
                            if (temparry == "")
                            {
                                temparry = element;
                            }
                            else
                            {
                                temparry = temparry + "$" + element;
                            }
                        }
                    }
                }

                // Turns the purpose text into its stored code: Attendance 0, CAM 1, Finance 2,
                // University Result 3, Attendance Cummulative 4. Another purpose text leaves
                // istemp empty, and the row is stored with an empty istemplate, which bindtemple's
                // istemplate<>'' filter leaves out. The same table is repeated in bindtemple,
                // bindtemp1, Delete_Templete_Click and ddlmainpurpose_SelectedIndexChanged, so a
                // change here must be made in all of them.
                string purpose = purposeddl.SelectedItem.Text;
                if (purpose.Trim() == "Attendance")
                {
                    istemp = "0";
                }
                if (purpose.Trim() == "CAM")
                {
                    istemp = "1";
                }
                if (purpose.Trim() == "Finance")
                {
                    istemp = "2";
                }
                if (purpose.Trim() == "University Result")
                {
                    istemp = "3";
                }
                if (purpose.Trim() == "Attendance Cummulative")
                {
                    istemp = "4";
                }
                // An all-blank list2 saves nothing. After a successful insert, panelsms is hidden.
                if (temparry != "")
                {
                    insertvaluetemp(temparry, istemp);
                    panelsms.Visible = false;
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Saved successfully";
                }
                else
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Select Any One From Template";
                }
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Select Any One Purpose";
            }
        }
        catch (Exception ex)
        {
            // A failure rethrown by insertvaluetemp or bindtemple's caller chain ends up here.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Inserts one template row for the selected college and then redraws the grid through
    /// bindtemple so the new row appears.
    /// </summary>
    public void insertvaluetemp(string listvalue, string temp)
    {
        try
        {
            string query = string.Empty;
            // Single quotes in the text and the college code are doubled, and the N prefix keeps
            // Unicode text. temp is put in as given; the only shown caller passes a code from 0 to
            // 4 or an empty string.
            query = "insert into sms_template (Template,college_code,istemplate) values (N'" + listvalue.Replace("'", "''") + "','" + ddlcollege.SelectedValue.Replace("'", "''") + "','" + temp + "') ";
            dasri.update_method_wo_parameter(query, "Text");
            bindtemple();
        }
        catch (Exception ex)
        {
            // The caller shows "Not Saved" in place of its success message.
            throw;
        }
    }

    /// <summary>
    /// Redraws the grid with every template of the selected college. Column 0 holds the serial
    /// number, 1 a checkbox, 2 the purpose name and 3 the template text. It then ticks the
    /// templates already set for the users picked in ddluser.
    /// </summary>
    public void bindtemple()
    {
        try
        {
            // The sheet does not post back, but the checkbox cell type does, so ticking a box
            // causes a postback.
            FpSpreadsms.Sheets[0].AutoPostBack = false;
            FarPoint.Web.Spread.CheckBoxCellType check = new FarPoint.Web.Spread.CheckBoxCellType();
            check.AutoPostBack = true;
            string query2 = string.Empty;
            query2 = "select Template,istemplate from sms_template where istemplate<>'' and college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            // dsbindv is a page field. Later in this method it is refilled with master_Settings
            // rows.
            dsbindv.Clear();
            dsbindv = dasri.select_method_wo_parameter(query2, "Text");
            // With no template rows, the else branch empties the grid, so rows from an earlier
            // college do not stay.
            if (dsbindv.Tables[0].Rows.Count > 0)
            {
                int sno = 0;
                // Resetting to zero before appending stops repeated binds from piling rows up.
                FpSpreadsms.Sheets[0].RowCount = 0;
                for (int s = 0; s < dsbindv.Tables[0].Rows.Count; s++)
                {
                    sno++;
                    // Each pass adds one row, so RowCount - 1 is the index of the row being
                    // filled.
                    FpSpreadsms.Sheets[0].RowCount++;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Text = Convert.ToString(sno);
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Center;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Medium;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Locked = true;


                    // One CheckBoxCellType instance is shared by every row of column 1.
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].CellType = check;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].HorizontalAlign = HorizontalAlign.Center;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].Font.Size = FontUnit.Medium;


                    // Turns the stored code back into the purpose name. A code outside 0 to 4
                    // leaves column 2 blank.
                    string purposeset = string.Empty;
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "0")
                    {
                        purposeset = "Attendance";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "1")
                    {
                        purposeset = "CAM";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "2")
                    {
                        purposeset = "Finance";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "3")
                    {
                        purposeset = "University Result";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "4")
                    {
                        purposeset = "Attendance Cummulative";
                    }

                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Text = purposeset;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].HorizontalAlign = HorizontalAlign.Center;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Font.Size = FontUnit.Medium;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Locked = true;

                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Text = dsbindv.Tables[0].Rows[s]["Template"].ToString();
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].HorizontalAlign = HorizontalAlign.Left;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Font.Size = FontUnit.Medium;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Locked = true;

                }
                // PageSize equals the row count, so every template shows on a single page.
                FpSpreadsms.Sheets[0].PageSize = FpSpreadsms.Sheets[0].RowCount;
                string tempvlues = string.Empty;
                // For each selected entry of ddluser, reads its SmsAttendanceTepmlate settings, by
                // usercode when rdb_ind is checked or by group_code when rdb_grp is checked.
                if (ddluser.Items.Count > 0)
                {
                    for (int iusers = 0; iusers < ddluser.Items.Count; iusers++)
                    {
                        if (ddluser.Items[iusers].Selected)
                        {
                            if (rdb_ind.Checked)
                            {
                                tempvlues = "select * from master_Settings where settings='SmsAttendanceTepmlate' and usercode='" + ddluser.Items[iusers].Value.Replace("'", "''") + "'";
                            }
                            if (rdb_grp.Checked)
                            {
                                tempvlues = "select * from master_Settings where settings='SmsAttendanceTepmlate' and group_code='" + ddluser.Items[iusers].Value.Replace("'", "''") + "'";
                            }
                            // The template rows are already copied into the grid, so dsbindv can
                            // be refilled here.
                            dsbindv.Clear();
                            dsbindv = dasri.select_method_wo_parameter(tempvlues, "Text");
                            if (dsbindv.Tables[0].Rows.Count > 0)
                            {
                                for (int dsv = 0; dsv < dsbindv.Tables[0].Rows.Count; dsv++)
                                {
                                    string tempvlues1 = dsbindv.Tables[0].Rows[dsv]["template"].ToString();
                                    if (FpSpreadsms.Sheets[0].Rows.Count > 0)
                                    {
                                        for (int fpt = 0; fpt < FpSpreadsms.Sheets[0].Rows.Count; fpt++)
                                        {
                                            string fpttxt = FpSpreadsms.Sheets[0].Cells[fpt, 3].Text;
                                            // Matching is by trimmed text, so every grid row with
                                            // that text is ticked, whatever its purpose.
                                            if (fpttxt.Trim() == tempvlues1.Trim())
                                            {
                                                // Ticked cells get the value 1, which
                                                // Delete_Templete_Click reads back as "1".
                                                FpSpreadsms.Sheets[0].Cells[fpt, 1].Value = 1;
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                }

            }
            else
            {
                FpSpreadsms.Sheets[0].RowCount = 0;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Hides panelsms without saving anything.
    /// </summary>
    protected void btnexittemplete_Click(object sender, EventArgs e)
    {
        try
        {
            panelsms.Visible = false;
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Puts the text typed in txt_temple_value in place of each "Your Text" item in list2. A blank
    /// entry, or the unchanged "Your Text", leaves list2 as it is and the panel open.
    /// </summary>
    protected void btnsavetemple_Click(object sender, EventArgs e)
    {
        try
        {
            if (txt_temple_value.Text.Trim() != "" && txt_temple_value.Text != "Your Text")
            {
                if (list2.Items.Count > 0)
                {
                    for (int tempitem = 0; tempitem < list2.Items.Count; tempitem++)
                    {
                        string listval = list2.Items[tempitem].Text;
                        if (listval == "Your Text")
                        {
                            // Removing and inserting at the same index keeps list2's order and
                            // count, so the loop index stays valid.
                            list2.Items.RemoveAt(tempitem);
                            list2.Items.Insert(tempitem, txt_temple_value.Text);
                            // Each replacement is also appended to the addlist field.
                            addlist.Add(txt_temple_value.Text);
                        }
                    }
                }
                panel_show.Visible = false;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Closes the panel and leaves any "Your Text" item in list2 unchanged.
    /// </summary>
    protected void btncanceltemple_Click(object sender, EventArgs e)
    {
        try
        {
            panel_show.Visible = false;
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Deletes every template whose checkbox is ticked, turning the purpose name in column 2 back
    /// into its code. It then redraws the grid and reports the result.
    /// </summary>
    protected void Delete_Templete_Click(object sender, EventArgs e)
    {
        try
        {
            string size = string.Empty;
            bool check = false;
            for (int i = 0; i < FpSpreadsms.Sheets[0].RowCount; i++)
            {
                // Only cells whose value converts to "1" count as ticked. bindtemple sets
                // pre-ticked cells to 1.
                string checking = Convert.ToString(FpSpreadsms.Sheets[0].Cells[i, 1].Value);
                if (checking == "1")
                {
                    string purpose = FpSpreadsms.Sheets[0].Cells[i, 2].Text;
                    string checkvalue = FpSpreadsms.Sheets[0].Cells[i, 3].Text;

                    if (purpose == "Attendance")
                    {
                        size = "0";
                    }
                    if (purpose == "CAM")
                    {
                        size = "1";
                    }
                    if (purpose == "Finance")
                    {
                        size = "2";
                    }
                    if (purpose == "University Result")
                    {
                        size = "3";
                    }
                    if (purpose == "Attendance Cummulative")
                    {
                        size = "4";
                    }
                    // removetemple deletes by code, text and college, so all stored copies of the
                    // same text under that purpose go together.
                    removetemple(size, checkvalue);
                    check = true;
                }
            }
            // The redraw runs only after a deletion and uses bindtemple, so the grid shows all
            // purposes again even if ddlmainpurpose had limited it.
            if (check)
            {
                bindtemple();
                imgAlert.Visible = true;
                lbl_alert.Text = "Deleted successfully";
            }
            if (!check)
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select Any One Template";
            }
        }
        catch (Exception ex)
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Deletes the sms_template rows of the selected college that match the purpose code in value
    /// and the template text in temp.
    /// </summary>
    public void removetemple(string value, string temp)
    {
        try
        {
            string query = string.Empty;
            // The text and the college code have their quotes doubled. value is put in as given;
            // the shown caller passes a code from 0 to 4 or an empty string.
            query = "delete sms_template where istemplate='" + value + "'and Template ='" + temp.Replace("'", "''") + "' and college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            dasri.update_method_wo_parameter(query, "Text");
        }
        catch (Exception ex)
        {
            // The caller shows "Not Saved" in place of "Deleted successfully".
            throw;
        }
    }

    /// <summary>
    /// Shows only the templates of the chosen purpose. Any other selection falls through to
    /// bindtemple, which lists all purposes.
    /// </summary>
    protected void ddlmainpurpose_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {

            string query = string.Empty;
            // Uses the same purpose-to-code table as btnsavetemplete_Click.
            if (ddlmainpurpose.SelectedItem.Text == "Attendance")
            {
                query = "0";
                bindtemp1(query);
            }
            else if (ddlmainpurpose.SelectedItem.Text == "CAM")
            {
                query = "1";
                bindtemp1(query);
            }
            else if (ddlmainpurpose.SelectedItem.Text == "Finance")
            {
                query = "2";
                bindtemp1(query);
            }
            else if (ddlmainpurpose.SelectedItem.Text == "University Result")
            {
                query = "3";
                bindtemp1(query);
            }
            else if (ddlmainpurpose.SelectedItem.Text == "Attendance Cummulative")
            {
                query = "4";
                bindtemp1(query);
            }
            else
            {
                bindtemple();
            }

        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Works the same way as bindtemple but is limited to one purpose code, 0 to 4.
    /// </summary>
    public void bindtemp1(string temp)
    {
        try
        {
            FpSpreadsms.Sheets[0].AutoPostBack = false;
            FarPoint.Web.Spread.CheckBoxCellType check = new FarPoint.Web.Spread.CheckBoxCellType();
            check.AutoPostBack = true;
            string query2 = string.Empty;
            // All four branches build the same query. A code outside "0" to "4" leaves query2
            // empty.
            if (temp == "0")
            {
                query2 = "select Template,istemplate from sms_template where istemplate='" + temp + "' and college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            }
            if (temp == "1")
            {
                query2 = "select Template,istemplate from sms_template where istemplate='" + temp + "' and college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            }
            if (temp == "2")
            {
                query2 = "select Template,istemplate from sms_template where istemplate='" + temp + "' and college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            }
            if (temp == "3" || temp == "4")
            {
                query2 = "select Template,istemplate from sms_template where istemplate='" + temp + "' and college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            }
            // As in bindtemple, dsbindv is shared and is refilled again by the settings lookup
            // below.
            dsbindv.Clear();
            dsbindv = dasri.select_method_wo_parameter(query2, "Text");
            // With no rows for this purpose, the else branch clears the grid.
            if (dsbindv.Tables[0].Rows.Count > 0)
            {
                int sno = 0;
                FpSpreadsms.Sheets[0].RowCount = 0;
                for (int s = 0; s < dsbindv.Tables[0].Rows.Count; s++)
                {
                    sno++;
                    FpSpreadsms.Sheets[0].RowCount++;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Text = Convert.ToString(sno);
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Center;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Medium;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 0].Locked = true;


                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].CellType = check;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].HorizontalAlign = HorizontalAlign.Center;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 1].Font.Size = FontUnit.Medium;


                    string purposeset = string.Empty;
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "0")
                    {
                        purposeset = "Attendance";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "1")
                    {
                        purposeset = "CAM";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "2")
                    {
                        purposeset = "Finance";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "3")
                    {
                        purposeset = "University Result";
                    }
                    if (dsbindv.Tables[0].Rows[s]["istemplate"].ToString() == "4")
                    {
                        purposeset = "Attendance Cummulative";
                    }

                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Text = purposeset;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].HorizontalAlign = HorizontalAlign.Center;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Font.Size = FontUnit.Medium;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 2].Locked = true;

                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Text = dsbindv.Tables[0].Rows[s]["Template"].ToString();
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].HorizontalAlign = HorizontalAlign.Left;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Font.Name = "Book Antiqua";
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Font.Size = FontUnit.Medium;
                    FpSpreadsms.Sheets[0].Cells[FpSpreadsms.Sheets[0].RowCount - 1, 3].Locked = true;

                }
                // All filtered rows show on one page.
                FpSpreadsms.Sheets[0].PageSize = FpSpreadsms.Sheets[0].RowCount;
                string tempvlues = string.Empty;
                // Ticks rows for the selected users or groups by trimmed text, the same way
                // bindtemple does, but only among the rows of this purpose.
                if (ddluser.Items.Count > 0)
                {
                    for (int iusers = 0; iusers < ddluser.Items.Count; iusers++)
                    {
                        if (ddluser.Items[iusers].Selected)
                        {
                            if (rdb_ind.Checked)
                            {
                                tempvlues = "select * from master_Settings where settings='SmsAttendanceTepmlate' and usercode='" + ddluser.Items[iusers].Value.Replace("'", "''") + "'";
                            }
                            if (rdb_grp.Checked)
                            {
                                tempvlues = "select * from master_Settings where settings='SmsAttendanceTepmlate' and group_code='" + ddluser.Items[iusers].Value.Replace("'", "''") + "'";
                            }
                            dsbindv.Clear();
                            dsbindv = dasri.select_method_wo_parameter(tempvlues, "Text");
                            if (dsbindv.Tables[0].Rows.Count > 0)
                            {
                                for (int dsv = 0; dsv < dsbindv.Tables[0].Rows.Count; dsv++)
                                {
                                    string tempvlues1 = dsbindv.Tables[0].Rows[dsv]["template"].ToString();
                                    if (FpSpreadsms.Sheets[0].Rows.Count > 0)
                                    {
                                        for (int fpt = 0; fpt < FpSpreadsms.Sheets[0].Rows.Count; fpt++)
                                        {
                                            string fpttxt = FpSpreadsms.Sheets[0].Cells[fpt, 3].Text;
                                            if (fpttxt.Trim() == tempvlues1.Trim())
                                            {
                                                FpSpreadsms.Sheets[0].Cells[fpt, 1].Value = 1;
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                }

            }
            else
            {
                FpSpreadsms.Sheets[0].RowCount = 0;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Picking "Your Text" in list1 opens the edit panel right away, before anything is added to
    /// list2.
    /// </summary>
    protected void list1_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            string selvalue = list1.SelectedItem.Text;
            if (selvalue == "Your Text")
            {
                txt_temple_value.Text = selvalue;
                panel_show.Visible = true;
            }
        }
        catch (Exception ex)
        {

        }
    }


    /// <summary>
    /// Select-all box for the leave type list. Checking it selects every item and shows the total
    /// in the caption; for example, 3 items give "Leave Type(3)". Unchecking clears every item and
    /// shows "---Select---".
    /// </summary>
    protected void cbstaffleavetype_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (cbstaffleavetype.Checked == true)
            {
                for (int i = 0; i < cblstaffleavetype.Items.Count; i++)
                {
                    cblstaffleavetype.Items[i].Selected = true;
                    // The caption is set inside the loop, so with an empty list it keeps its old
                    // text.
                    txt_staffleavetype.Text = "Leave Type(" + (cblstaffleavetype.Items.Count) + ")";
                }
                // Focus goes back to the leave type panel after the postback.
                panelstaffleavetype.Focus();
            }
            else
            {
                for (int i = 0; i < cblstaffleavetype.Items.Count; i++)
                {
                    cblstaffleavetype.Items[i].Selected = false;
                    txt_staffleavetype.Text = "---Select---";
                }
            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// Counts the selected leave types to build the caption. For example, two of five selected give
    /// "Leave Type(2)", and none gives "---Select---".
    /// </summary>
    protected void cblstaffleavetype_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            panelstaffleavetype.Focus();
            int commcount;
            commcount = 0;
            for (int i = 0; i < cblstaffleavetype.Items.Count; i++)
            {
                if (cblstaffleavetype.Items[i].Selected == true)
                {
                    commcount = commcount + 1;

                    txt_staffleavetype.Text = "Leave Type(" + commcount.ToString() + ")";
                }
            }
            if (commcount == 0)
            {
                txt_staffleavetype.Text = "---Select---";
            }
            // Any change to a single item unchecks the select-all box, even when every item ends
            // up selected.
            cbstaffleavetype.Checked = false;

        }
        catch
        {

        }
    }

    /// <summary>
    /// Leave types are bound by short name, used for both text and value.
    /// </summary>
    public void loadleave()
    {
        // Resets the list, the select-all box and the caption before querying, so an empty result
        // or a failed query leaves the control cleared.
        try
        {
            DataSet dsl = new DataSet();
            string qryg = string.Empty;
            cblstaffleavetype.Items.Clear();
            cbstaffleavetype.Checked = false;
            txt_staffleavetype.Text = "---Select---";
            qryg = "select shortname  from leave_category where college_code='" + ddlcollege.SelectedValue.Replace("'", "''") + "'";
            dsl.Clear();
            dsl = dasri.select_method_wo_parameter(qryg, "Text");
            if (dsl.Tables[0].Rows.Count > 0)
            {
                cblstaffleavetype.DataSource = dsl;
                cblstaffleavetype.DataTextField = "shortname";
                cblstaffleavetype.DataValueField = "shortname";
                cblstaffleavetype.DataBind();
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Shows the Mother, Student and Father boxes while either attendance SMS or voice call is
    /// checked, and hides them when both are unchecked.
    /// </summary>
    protected void chbvoicecall_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chbAttendanceSms.Checked == true || chbvoicecall.Checked == true)
            {
                chbMother.Visible = true;
                chbStudent.Visible = true;
                chbFather.Visible = true;
            }
            else if (chbAttendanceSms.Checked == false && chbvoicecall.Checked == false)
            {
                chbMother.Visible = false;
                chbStudent.Visible = false;
                chbFather.Visible = false;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Fills the header list from Acctheader, leaving out the 'arrear' header. It also empties the
    /// ledger list, which stays empty until loadledger runs.
    /// </summary>
    public void loadheadre()
    {
        try
        {
            string qry_select_head = "select header_name,header_id from Acctheader where header_name not in ('arrear')";
            DataSet ds_head_exam_master = dasri.select_method_wo_parameter(qry_select_head, "Text");
            ddleappheader.Items.Clear();
            ddleappledger.Items.Clear();
            if (ds_head_exam_master.Tables[0].Rows.Count > 0)
            {
                ddleappheader.DataSource = ds_head_exam_master;
                ddleappheader.DataTextField = "header_name";
                ddleappheader.DataValueField = "header_id";
                ddleappheader.DataBind();
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Fills the ledger list for the selected header, ordered by fee_code. It leaves out the Cash,
    /// Income &amp; Expenditure and Misc fee types and any fee type that matches a bank_master1
    /// bankname. Nothing is queried when the header list is empty.
    /// </summary>
    public void loadledger()
    {
        try
        {
            ddleappledger.Items.Clear();
            if (ddleappheader.Items.Count > 0)
            {
                string cmd = "select fee_type,fee_code from fee_info where fee_type not in ('Cash','Income & Expenditure','Misc') and fee_type not in (select bankname from bank_master1) and header_id = '" + ddleappheader.SelectedValue.Replace("'", "''") + "' order by fee_code";
                DataSet ds = dasri.select_method_wo_parameter(cmd, "text");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ddleappledger.DataSource = ds;
                    ddleappledger.DataTextField = "fee_type";
                    ddleappledger.DataValueField = "fee_code";
                    ddleappledger.DataBind();
                }
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Shows the fee box only for the seven application types named here, then loads any stored
    /// setting for the chosen type into the header, ledger and fee controls.
    /// </summary>
    protected void ddlexamapptype_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txtappfee.Visible = false;
            if (ddlexamapptype.SelectedItem.ToString() == "Application Form" || ddlexamapptype.SelectedItem.ToString() == "Semester Mark Sheet" || ddlexamapptype.SelectedItem.ToString() == "Course Completaion" || ddlexamapptype.SelectedItem.ToString() == "Consolidate Mark Sheet" || ddlexamapptype.SelectedItem.ToString() == "Online Application Fee" || ddlexamapptype.SelectedItem.ToString() == "Central Valuation" || ddlexamapptype.SelectedItem.ToString() == "Syllabi & Curricular")
            {
                txtappfee.Visible = true;
            }

            txtappfee.Text = string.Empty;
            string get_value = dasri.GetFunction("select value from Master_Settings where settings='" + ddlexamapptype.SelectedItem.ToString().Replace("'", "''") + "'");
            // A blank or "0" setting counts as unset, and the header and ledger lists are loaded
            // with nothing preselected.
            if (get_value.Trim() != "" && get_value.Trim() != "0" && get_value != null)
            {
                // A stored "12;305;150" splits into header 12, ledger 305 and fee 150. A value
                // with no ";" has an upper bound of 0, so nothing is loaded and the lists are not
                // rebound.
                string[] values = get_value.Split(';');
                if (values.GetUpperBound(0) > 0)
                {
                    // The lists are bound first, so the stored header and then its ledger can be
                    // selected in them.
                    loadchallanHeader();
                    ddleappheader.Text = values[0];
                    loadchallanledger();
                    ddleappledger.Text = values[1];
                    // The fee is restored only when there are exactly three parts.
                    if (values.GetUpperBound(0) == 2)
                    {
                        txtappfee.Text = values[2];
                    }
                }
            }
            else
            {
                loadchallanHeader();
                loadchallanledger();
            }
        }
        catch (Exception ex)
        {
            // The full exception text is shown in lblexamhearerr.
            lblexamhearerr.Visible = true;
            lblexamhearerr.Text = ex.ToString();
        }
    }

    /// <summary>
    /// A new header reloads the ledger list through loadledger and then calls loadchallanledger.
    /// </summary>
    protected void ddleappheader_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadledger();
            loadchallanledger();
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Stores the chosen header and ledger for the selected application type, and also the fee when
    /// its box is visible, for example "12;305;150".
    /// </summary>
    protected void btnexamfeessave_Save(object sender, EventArgs e)
    {
        try
        {
            // The type name is the setting key, with its quotes doubled once here for every use
            // below.
            string setting_Name = ddlexamapptype.SelectedItem.ToString().Replace("'", "''");
            string get_value = string.Empty;
            if (txtappfee.Visible == true)
            {
                get_value = ddleappheader.SelectedValue + ";" + ddleappledger.SelectedValue + ";" + txtappfee.Text;
            }
            else
            {
                get_value = ddleappheader.SelectedValue + ";" + ddleappledger.SelectedValue;
            }
            // One batch updates the existing setting row or inserts a new one, so each application
            // type keeps a single Master_Settings row.
            string checkvalu = "if exists (select * from Master_Settings where settings='" + setting_Name + "' )";
            checkvalu = checkvalu + "update Master_Settings set value='" + get_value.Replace("'", "''") + "'  where settings='" + setting_Name + "' ";
            checkvalu = checkvalu + " else";
            checkvalu = checkvalu + " insert into Master_Settings(settings,value) values('" + setting_Name + "','" + get_value.Replace("'", "''") + "')";
            int ispresent = dasri.update_method_wo_parameter(checkvalu, "text");
            // The success message appears only when the returned count is above zero; otherwise no
            // message is set.
            if (ispresent > 0)
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Saved successfully";
            }
        }
        catch (Exception ex)
        {
            lblexamhearerr.Visible = true;
            lblexamhearerr.Text = ex.ToString();
        }
    }

    /// <summary>
    /// Each of the three course-type lists passes its own key to eduleve: "apply" here, "code" and
    /// "application" in the next two handlers.
    /// </summary>
    protected void ddltype_college_Changed(object sender, EventArgs e)
    {
        try
        {
            string value = "apply";
            string type = ddltypecollege.SelectedItem.Text;
            eduleve(type, value);
        }
        catch (Exception ex)
        {

        }
    }

    protected void ddlapplicationcode_colltype_college_Changed(object sender, EventArgs e)
    {
        try
        {
            string value = "code";
            string type = ddlapplicationcode_colltype.SelectedItem.Text;
            eduleve(type, value);
        }
        catch (Exception ex)
        {

        }
    }

    protected void ddlapplicatonno_colltype_changed(object sender, EventArgs e)
    {
        try
        {
            string value = "application";
            string type = ddlapplicatonno_colltype.SelectedItem.Text;
            eduleve(type, value);
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Fills the three course-type lists with the same distinct types of the selected college. Each
    /// list then gets "---Select---" at the top, even when the query returns no rows.
    /// </summary>
    public void bindcolltype()
    {
        try
        {
            ds11.Clear();
            ddltypecollege.Items.Clear();
            ddlapplicationcode_colltype.Items.Clear();
            ddlapplicatonno_colltype.Items.Clear();
            string query = "select distinct type  from course where college_code ='" + ddlcollege.SelectedItem.Value.Replace("'", "''") + "'";
            ds11 = dasri.select_method_wo_parameter(query, "Text");
            if (ds11.Tables[0].Rows.Count > 0)
            {
                ddltypecollege.DataSource = ds11;
                ddltypecollege.DataTextField = "type";
                ddltypecollege.DataValueField = "type";
                ddltypecollege.DataBind();

                ddlapplicationcode_colltype.DataSource = ds11;
                ddlapplicationcode_colltype.DataTextField = "type";
                ddlapplicationcode_colltype.DataValueField = "type";
                ddlapplicationcode_colltype.DataBind();

                ddlapplicatonno_colltype.DataSource = ds11;
                ddlapplicatonno_colltype.DataTextField = "type";
                ddlapplicatonno_colltype.DataValueField = "type";
                ddlapplicatonno_colltype.DataBind();

            }
            // With the placeholder selected, eduleve gets "---Select---" as the type.
            ddltypecollege.Items.Insert(0, "---Select---");
            ddlapplicationcode_colltype.Items.Insert(0, "---Select---");
            ddlapplicatonno_colltype.Items.Insert(0, "---Select---");
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Loads the distinct education levels for a course type in descending order into the list
    /// named by value ("apply", "code" or "application"). Any other value binds nothing. With no
    /// rows, the target list is left empty.
    /// </summary>
    public void eduleve(string type, string value)
    {
        try
        {
            // ds11 is the same page field that bindcolltype fills.
            ds11.Clear();
            // Only the list named by value is cleared. The other two keep their items.
            if (value == "apply") ddleduction_level.Items.Clear();
            if (value == "code") ddlapplicationcode_edulevel.Items.Clear();
            if (value == "application") ddlapplicatonno_edulevel.Items.Clear();
            string query = string.Empty;
            // Quotes in the type and college code are doubled. The descending order puts the
            // highest Edu_Level first in the list.
            query = " select distinct Edu_Level  from course where type='" + type.Replace("'", "''") + "' and college_code='" + ddlcollege.SelectedItem.Value.Replace("'", "''") + "' order by Edu_Level desc";
            ds11 = dasri.select_method_wo_parameter(query, "Text");
            if (ds11.Tables[0].Rows.Count > 0)
            {
                if (value == "apply")
                {
                    ddleduction_level.DataSource = ds11;
                    ddleduction_level.DataTextField = "Edu_Level";
                    ddleduction_level.DataValueField = "Edu_Level";
                    ddleduction_level.DataBind();
                }
                else if (value == "code")
                {
                    ddlapplicationcode_edulevel.DataSource = ds11;
                    ddlapplicationcode_edulevel.DataTextField = "Edu_Level";
                    ddlapplicationcode_edulevel.DataValueField = "Edu_Level";
                    ddlapplicationcode_edulevel.DataBind();
                }
                else if (value == "application")
                {
                    ddlapplicatonno_edulevel.DataSource = ds11;
                    ddlapplicatonno_edulevel.DataTextField = "Edu_Level";
                    ddlapplicatonno_edulevel.DataValueField = "Edu_Level";
                    ddlapplicatonno_edulevel.DataBind();
                }
            }
        }
        catch (Exception ex)
        {

        }
    }
}

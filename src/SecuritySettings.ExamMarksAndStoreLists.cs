/*
 * Runs several settings panels on one page. The first three saves store a from–to date window in
 * setting_application, keyed by college type, education level, the college in ddlcollege and a
 * fixed setting-type text. Other saves store a folio prefix–suffix, exam-office values (minimum
 * moderation, passing-minimum text lists, moderation marks and fail grades) and the users shown in
 * a calculation-lock picker. The rest fill check lists and drop-downs with messes, stores, request
 * types, finance years, headers and ledgers. Paired handlers keep each select-all box, its check
 * list and a summary text box of the form "Name(count)" in step.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using FarPoint.Web.Spread;
using FarPoint.Web.Spread.Model;



public partial class SecuritySettings : System.Web.UI.Page
{
    /// <summary>
    /// Saves the "Apply Settings" window. It reads the type and education level from their
    /// drop-downs and parses the two date boxes. Only when the to-date is on or after the from-date
    /// does it write one setting_application row per type, level and college. The stored dates are
    /// sent as MM/dd/yyyy text whichever way the boxes were typed.
    /// </summary>
    protected void btntypesave_Click(object sender, EventArgs e)
    {
        try
        {
            string type = EscapeSql(ddltypecollege.SelectedItem.Text);

            // "---Select---" is the placeholder item, so nothing is written until a real type is
            // chosen; the education level has no such check.
            if (type != "---Select---")
            {
                string edu_level = EscapeSql(ddleduction_level.SelectedItem.Text);
                string date = fromdate.Text;
                string date2 = todate.Text;
                string[] split = date.Split(new Char[] { '/' });
                string[] split1 = date2.Split(new Char[] { '/' });
                // The box text is taken as day/month/year and rebuilt month first before parsing
                // with the invariant culture, which puts the month first. Text without two '/'
                // separators throws here, and the catch shows "Not Saved".
                DateTime dt = Convert.ToDateTime(split[1] + '/' + split[0] + '/' + split[2], System.Globalization.CultureInfo.InvariantCulture);
                DateTime dt1 = Convert.ToDateTime(split1[1] + '/' + split1[0] + '/' + split1[2], System.Globalization.CultureInfo.InvariantCulture);
                // Equal dates pass this test, so a window of a single day can be saved.
                if (dt1 >= dt)
                {
                    // Runs as one batch: insert when no row has this key, else update only the two
                    // dates. Repeated saves for the same key therefore change the dates instead of
                    // adding a second row.
                    string saveQ = "if not exists (select * from setting_application where type_College ='" + type + "' and Edu_level ='" + edu_level + "' and college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and setting_type='Apply Settings')insert into setting_application(type_College,Edu_level,fromdate,todate,college_Code,setting_type)values('" + type + "','" + edu_level + "','" + dt.ToString("MM/dd/yyyy") + "','" + dt1.ToString("MM/dd/yyyy") + "','" + EscapeSql(ddlcollege.SelectedItem.Value) + "','Apply Settings') else  update setting_application set fromdate ='" + dt.ToString("MM/dd/yyyy") + "' ,todate ='" + dt1.ToString("MM/dd/yyyy") + "' where type_College ='" + type + "' and Edu_level ='" + edu_level + "' and college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and setting_type='Apply Settings'";
                    int insert = dasri.update_method_wo_parameter(saveQ, "Text");

                    // When the call returns zero, the alert is left as it was and no message
                    // appears.
                    if (insert != 0)
                    {
                        imgAlert.Visible = true;
                        lbl_alert.Text = "Saved successfully";
                    }
                }
                else
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "To Date Must Be Greater Than From Date";
                }
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select Type";
            }

        }
        catch (Exception ex)
        {
            // Any exception ends up here with "Not Saved". This includes an empty drop-down, date
            // text with too few parts or an impossible day or month, and a failing query.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Same flow as the Apply Settings save, but with its own drop-downs and date boxes and the
    /// setting type 'Code Settings'. The college still comes from ddlcollege.
    /// </summary>
    protected void btncodegensave_Click(object sender, EventArgs e)
    {
        try
        {
            string type = EscapeSql(ddlapplicationcode_colltype.SelectedItem.Text);

            if (type != "---Select---")
            {
                string edu_level = EscapeSql(ddlapplicationcode_edulevel.SelectedItem.Text);

                string date = fromdatecode.Text;
                string date2 = todatecode.Text;

                string[] split = date.Split(new Char[] { '/' });
                string[] split1 = date2.Split(new Char[] { '/' });
                // Same day-first to month-first rebuild as the other saves, so "dd/mm/yyyy" text
                // in the boxes is read correctly.
                DateTime dt = Convert.ToDateTime(split[1] + '/' + split[0] + '/' + split[2], System.Globalization.CultureInfo.InvariantCulture);
                DateTime dt1 = Convert.ToDateTime(split1[1] + '/' + split1[0] + '/' + split1[2], System.Globalization.CultureInfo.InvariantCulture);
                if (dt1 >= dt)
                {
                    // Because 'Code Settings' is part of the key, this row lives beside the Apply
                    // Settings row for the same type, level and college, and neither save touches
                    // the other.
                    string saveQ = "if not exists (select * from setting_application where type_College ='" + type + "' and Edu_level ='" + edu_level + "' and college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and setting_type='Code Settings')insert into setting_application(type_College,Edu_level,fromdate,todate,college_Code,setting_type)values('" + type + "','" + edu_level + "','" + dt.ToString("MM/dd/yyyy") + "','" + dt1.ToString("MM/dd/yyyy") + "','" + EscapeSql(ddlcollege.SelectedItem.Value) + "','Code Settings') else  update setting_application set fromdate ='" + dt.ToString("MM/dd/yyyy") + "' ,todate ='" + dt1.ToString("MM/dd/yyyy") + "' where type_College ='" + type + "' and Edu_level ='" + edu_level + "' and college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and setting_type='Code Settings'";
                    int insert = dasri.update_method_wo_parameter(saveQ, "Text");

                    if (insert != 0)
                    {
                        imgAlert.Visible = true;
                        lbl_alert.Text = "Saved successfully";
                    }
                }
                else
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "To Date Must Be Greater Than From Date";
                }
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select Type";
            }

        }
        catch (Exception ex)
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    /// <summary>
    /// Third copy of the window save, for the setting type 'Applno Settings', using the
    /// application-number drop-downs and date boxes.
    /// </summary>
    protected void btnapplnosave_Click(object sender, EventArgs e)
    {
        try
        {
            string type = EscapeSql(ddlapplicatonno_colltype.SelectedItem.Text);

            if (type != "---Select---")
            {
                string edu_level = EscapeSql(ddlapplicatonno_edulevel.SelectedItem.Text);

                string date = fromdateapplication.Text;
                string date2 = todateapplication.Text;

                string[] split = date.Split(new Char[] { '/' });
                string[] split1 = date2.Split(new Char[] { '/' });
                DateTime dt = Convert.ToDateTime(split[1] + '/' + split[0] + '/' + split[2], System.Globalization.CultureInfo.InvariantCulture);
                DateTime dt1 = Convert.ToDateTime(split1[1] + '/' + split1[0] + '/' + split1[2], System.Globalization.CultureInfo.InvariantCulture);
                if (dt1 >= dt)
                {
                    // Upsert keyed by type, level, college code and 'Applno Settings'. Only
                    // fromdate and todate change on update.
                    string saveQ = "if not exists (select * from setting_application where type_College ='" + type + "' and Edu_level ='" + edu_level + "' and college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and setting_type='Applno Settings')insert into setting_application(type_College,Edu_level,fromdate,todate,college_Code,setting_type)values('" + type + "','" + edu_level + "','" + dt.ToString("MM/dd/yyyy") + "','" + dt1.ToString("MM/dd/yyyy") + "','" + EscapeSql(ddlcollege.SelectedItem.Value) + "','Applno Settings') else  update setting_application set fromdate ='" + dt.ToString("MM/dd/yyyy") + "' ,todate ='" + dt1.ToString("MM/dd/yyyy") + "' where type_College ='" + type + "' and Edu_level ='" + edu_level + "' and college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and setting_type='Applno Settings'";
                    int insert = dasri.update_method_wo_parameter(saveQ, "Text");
                    if (insert != 0)
                    {
                        imgAlert.Visible = true;
                        lbl_alert.Text = "Saved successfully";
                    }
                }
                else
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "To Date Must Be Greater Than From Date";
                }
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Select Type";
            }

        }
        catch (Exception ex)
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

  
    /// <summary>
    /// Stores a folio format under the name of the selected folio item. Both boxes must be filled.
    /// Prefix "AB" and suffix "12" are joined as "AB-12". The page fields folioexist and
    /// prefixsuffix are overwritten on every click, even when the save is refused.
    /// </summary>
    protected void btn_folio(object sender, EventArgs e)
    {
        try
        {
            folioexist = string.Empty;
            prefixsuffix = txt_prefix.Text + "-" + txt_suffix.Text;
            if (txt_prefix.Text != "" && txt_suffix.Text != "")
            {
                // The key is the settings name alone; no college code is part of it. Each folio
                // name therefore holds one value, updated in place once it exists.
                folioexist = " if exists (select * from Master_Settings where settings='" + EscapeSql(dropFolio.SelectedItem.Text) + "') update Master_Settings set value='" + EscapeSql(prefixsuffix) + "' where settings='" + EscapeSql(dropFolio.SelectedItem.Text) + "' else insert into Master_Settings (settings,value) values ('" + EscapeSql(dropFolio.SelectedItem.Text) + "','" + EscapeSql(prefixsuffix) + "')";
                int written = dasri.update_method_wo_parameter(folioexist, "text");
                // The message shows only when the upsert wrote a row.
                if (written != 0)
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Saved successfully";
                }
            }
            else
            {
                // Shown when either box is empty; nothing is written.
                imgAlert.Visible = true;
                lbl_alert.Text = "Please Enter Both Text";
            }

        }

        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Counts the ticked users and rewrites the summary box and select-all box to match. With 3 of
    /// 5 ticked, the summary reads "User Name(3)" and select-all is cleared. With all 5 ticked it
    /// reads "User Name(5)" and select-all is ticked.
    /// </summary>
    protected void cblcamuserlock_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int cblcount = 0;
            for (int i = 0; i < cblcamuserlock.Items.Count; i++)
            {
                if (cblcamuserlock.Items[i].Selected == true)
                {
                    cblcount++;
                }
            }
            // This branch is tested before the zero case. An empty list (0 of 0) therefore shows
            // "User Name(0)" and ticks select-all.
            if (cblcount == cblcamuserlock.Items.Count)
            {
                txt_camlockusername.Text = "User Name(" + (cblcamuserlock.Items.Count) + ")";
                cbcamlockuser.Checked = true;
            }
            else if (cblcount == 0)
            {
                txt_camlockusername.Text = "---Select---";
                cbcamlockuser.Checked = false;
            }
            else
            {
                txt_camlockusername.Text = "User Name(" + (cblcount) + ")";
                cbcamlockuser.Checked = false;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Pushes the select-all state to every user item. The summary then shows either the full count
    /// or the placeholder.
    /// </summary>
    protected void cbcamlockuser_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (cbcamlockuser.Checked == true)
            {
                for (int i = 0; i < cblcamuserlock.Items.Count; i++)
                {
                    cblcamuserlock.Items[i].Selected = true;
                }
                txt_camlockusername.Text = "User Name(" + (cblcamuserlock.Items.Count) + ")";
            }
            else
            {
                for (int i = 0; i < cblcamuserlock.Items.Count; i++)
                {
                    cblcamuserlock.Items[i].Selected = false;
                }
                txt_camlockusername.Text = "---Select---";
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Switches the lock panel by mode. The individual radio disables the user picker and the lock
    /// box and resets the summary. The group radio reloads the users first and then enables both.
    /// The two ifs are independent; with neither radio checked nothing changes.
    /// </summary>
    public void lockuser()
    {
        try
        {
            if (rdb_ind.Checked == true)
            {
                txt_camlockusername.Enabled = false;
                Cbcamcalculationlock.Enabled = false;
                txt_camlockusername.Text = "---Select---";
            }
            if (rdb_grp.Checked == true)
            {
                bindstaffcode();
                Cbcamcalculationlock.Enabled = true;
                txt_camlockusername.Enabled = true;

            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Fills the lock user list for the users chosen in ddluser. Each selected user code c becomes
    /// the pattern group_code like 'c;%', and the patterns are joined with or. Codes 4 and 7 give
    /// "group_code like '4;%' or group_code like '7;%'". Matching UserMaster rows for the college
    /// are bound in user_id order. Users whose 'CAM Calculation Lock' value is "1" are then
    /// pre-ticked.
    /// </summary>
    public void bindstaffcode()
    {
        try
        {
            if (rdb_grp.Checked == true)
            {
                // Clears the list, both boxes and the summary before reloading. Choices from an
                // earlier group cannot survive, and an early return leaves everything empty.
                cblcamuserlock.Items.Clear();
                cbcamlockuser.Checked = false;
                Cbcamcalculationlock.Checked = false;
                txt_camlockusername.Text = "---Select---";
                string group_code = string.Empty;
                for (int i = 0; i < ddluser.Items.Count; i++)
                {
                    if (ddluser.Items[i].Selected)
                    {
                        selected_userid = ddluser.Items[i].Text;
                        // selected_userid and selected_usercode are page fields and end up holding
                        // the last selected user. Convert.ToInt16 throws for text that is not a
                        // number or lies outside -32768 to 32767, and the load stops with the list
                        // left cleared.
                        selected_usercode = Convert.ToInt16(ddluser.Items[i].Value);
                        string groupcodeIndividual = "'" + selected_usercode + ";%'";
                        if (group_code.Trim() == "")
                        {
                            group_code = "group_code  like " + groupcodeIndividual;
                        }
                        else
                        {
                            group_code = group_code + " or group_code  like " + groupcodeIndividual;
                        }
                    }
                }
                // With no user selected in ddluser, no query runs and the list stays empty.
                if (group_code.Trim() != "")
                {
                    string user_list = "";
                    user_list = "select user_code,user_id from UserMaster where (" + group_code + ") and college_code ='" + EscapeSql(ddlcollege.SelectedValue) + "' order by user_id";

                    dsbindv.Clear();
                    dsbindv = dasri.select_method_wo_parameter(user_list, "Text");
                    // Only a non-empty result is bound. With zero rows the list stays as cleared
                    // above and the loop below does nothing.
                    if (dsbindv.Tables[0].Rows.Count > 0)
                    {
                        cblcamuserlock.DataSource = dsbindv;
                        cblcamuserlock.DataTextField = "user_id";
                        cblcamuserlock.DataValueField = "user_code";
                        cblcamuserlock.DataBind();
                    }
                    int count = 0;
                    if (cblcamuserlock.Items.Count > 0)
                    {
                        for (int usi = 0; usi < cblcamuserlock.Items.Count; usi++)
                        {
                            string UserCode = EscapeSql(cblcamuserlock.Items[usi].Value);
                            // One lookup per listed user, so a list of N users costs N more
                            // queries on each reload.
                            string value = dasri.GetFunction("select value  from Master_Settings where settings='CAM Calculation Lock' and Usercode ='" + UserCode + "'");
                            // Only the exact text "1" (after trimming) counts as locked. Any other
                            // value, including blank, leaves the user unticked.
                            if (value.Trim() == "1")
                            {
                                cblcamuserlock.Items[usi].Selected = true;
                                // One locked user is enough to tick the calculation-lock box.
                                Cbcamcalculationlock.Checked = true;
                                count++;
                            }
                            else
                            {
                                cblcamuserlock.Items[usi].Selected = false;
                            }

                        }
                        // The summary shows how many users were found locked, not how many are
                        // listed.
                        if (count > 0)
                        {
                            txt_camlockusername.Text = "User Name(" + count + ")";
                        }
                        else
                        {
                            txt_camlockusername.Text = "---Select---";
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {

        }

    }

   

    /// <summary>
    /// Stores the moderation value for the selected item under the key "min Ica Moderation " plus
    /// the item text. An item "UG" gives "min Ica Moderation UG". The box text is saved even when
    /// blank. The call's result is not checked, and no message is shown either way.
    /// </summary>
    protected void btnminicamoderation_Click(object sender, EventArgs e)
    {
        try
        {


            string save1 = EscapeSql(txtminicamode.Text);
            string savequery = "if not exists (select * from COE_Master_Settings where settings = 'min Ica Moderation " + EscapeSql(ddlminicamode.SelectedItem.Text) + "')";
            savequery = savequery + " insert into COE_Master_Settings(settings,value) values('min Ica Moderation " + EscapeSql(ddlminicamode.SelectedItem.Text) + "','" + save1 + "')";
            savequery = savequery + " else update COE_Master_Settings set value='" + save1 + "' where settings = 'min Ica Moderation " + EscapeSql(ddlminicamode.SelectedItem.Text) + "'";
            dasri.update_method_wo_parameter(savequery, "Text");

        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Reloads the text box with the stored value for the newly chosen item, using the same key
    /// built in btnminicamoderation_Click.
    /// </summary>
    protected void ddlminicamode_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txtminicamode.Text = dasri.GetFunctionv("select value from COE_Master_Settings where settings = 'min Ica Moderation " + EscapeSql(ddlminicamode.SelectedItem.Text) + "'");
        }
        catch (Exception ex)
        {

        }
    }
   

    /// <summary>
    /// Rebuilds the one-column spread from the value stored under "&lt;level&gt; Passing Minimum".
    /// That value holds the rows joined by '~', so "40~50" becomes two rows, "40" and "50". A blank
    /// value or "0" leaves the sheet with no rows.
    /// </summary>
    protected void ddlmarksheetaddSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Rows are cleared first so that switching levels never mixes the old level's rows
            // with the new ones.
            Fpmarksheetform.Sheets[0].RowCount = 0;

            Fpmarksheetform.Sheets[0].ColumnCount = 1;



            Fpmarksheetform.Sheets[0].Columns[0].Width = 300;
            Fpmarksheetform.CommandBar.Visible = false;

            Fpmarksheetform.ColumnHeader.Cells[0, 0].Text = "Text";
            if (ddlmarksheetadd.Text.Trim() != "")
            {
                string value = dasri.GetFunction("select value from COE_Master_Settings where settings='" + EscapeSql(ddlmarksheetadd.Text) + " Passing Minimum'");
                if (value.Trim() != "" && value.Trim() != "0")
                {
                    string[] orrliststring = value.Split(new Char[] { '~' });
                    // GetUpperBound(0) is Length - 1, so every split part gets its own row, empty
                    // parts from "~~" included.
                    for (int oprlipk = 0; oprlipk <= orrliststring.GetUpperBound(0); oprlipk++)
                    {
                        Fpmarksheetform.Sheets[0].RowCount++;
                        Fpmarksheetform.Sheets[0].Cells[Fpmarksheetform.Sheets[0].RowCount - 1, 0].Text = orrliststring[oprlipk];
                    }
                }

            }
            // Page size follows the row count, so all rows show on a single page.
            Fpmarksheetform.Sheets[0].PageSize = Fpmarksheetform.Sheets[0].RowCount;
        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Adds one blank row for the user to type into, but only once an education level is chosen.
    /// The page size is reset either way to keep every row on one page.
    /// </summary>
    protected void btnaddrowmark_Click1(object sender, EventArgs e)
    {
        try
        {
            if (ddlmarksheetadd.Text.Trim() != "")
            {
                Fpmarksheetform.Sheets[0].RowCount++;
            }
            else
            {
                coemrksheeterror.Text = "Please Select The Education Level";
                coemrksheeterror.Visible = true;
            }
            Fpmarksheetform.Sheets[0].PageSize = Fpmarksheetform.Sheets[0].RowCount;
        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    protected void btnmarkshsave_Click1(object sender, EventArgs e)
    {
        try
        {
            // Pulls pending cell edits into the sheet before the loop below reads the cell texts.
            Fpmarksheetform.SaveChanges();
            if (ddlmarksheetadd.Text.Trim() != "")
            {
                string value = string.Empty;
                if (Fpmarksheetform.Sheets[0].RowCount > 0)
                {
                    // Joins the cells with '~', the reverse of the split when loading. A blank
                    // first cell leaves value empty, so the next cell starts the string without a
                    // separator. Rows "", "40" therefore save as "40", while a blank middle cell
                    // yields "~~".
                    for (int marksval = 0; marksval < Fpmarksheetform.Sheets[0].RowCount; marksval++)
                    {
                        if (value == "")
                        {
                            value = Fpmarksheetform.Sheets[0].Cells[marksval, 0].Text;
                        }
                        else
                        {
                            value = value + "~" + Fpmarksheetform.Sheets[0].Cells[marksval, 0].Text;
                        }
                    }
                    string savval = "if not exists(select value from COE_Master_Settings where settings='" + EscapeSql(ddlmarksheetadd.Text) + " Passing Minimum')";
                    savval = savval + " insert into COE_Master_Settings (settings,value) values('" + EscapeSql(ddlmarksheetadd.Text) + " Passing Minimum','" + EscapeSql(value) + "')";
                    savval = savval + " else update COE_Master_Settings set value='" + EscapeSql(value) + "' where settings='" + EscapeSql(ddlmarksheetadd.Text) + " Passing Minimum'";
                    // "Saved successfully" appears whatever the update call returns.
                    dasri.update_method_wo_parameter(savval, "Text");
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Saved successfully";
                }
                else
                {
                    coemrksheeterror.Text = "Please Add and Your Text";
                    coemrksheeterror.Visible = true;
                }
            }
            else
            {
                coemrksheeterror.Text = "Please Select The Education Level";
                coemrksheeterror.Visible = true;
            }

        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Removes the passing-minimum value for the chosen level, then calls the selection handler.
    /// That handler finds no value and empties the sheet, so the grid matches the table.
    /// </summary>
    protected void btnmarkshdelete_Click1(object sender, EventArgs e)
    {
        try
        {
            if (ddlmarksheetadd.Text.Trim() != "")
            {
                string delval = "delete from COE_Master_Settings where settings='" + EscapeSql(ddlmarksheetadd.Text) + " Passing Minimum'";
                dasri.update_method_wo_parameter(delval, "Text");
                ddlmarksheetaddSelectedIndexChanged(sender, e);
                imgAlert.Visible = true;
                lbl_alert.Text = "Deleted successfully";
            }
            else
            {
                coemrksheeterror.Text = "Please Select The Education Level";
                coemrksheeterror.Visible = true;
            }

        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Moderation mark per batch and level, keyed "&lt;batch&gt;/&lt;level&gt;/Moderation", for
    /// example "B1/UG/Moderation". The old row is always deleted first. A new row is inserted only
    /// when the mark box is not blank. Saving a blank box therefore clears the setting and still
    /// reports success.
    /// </summary>
    protected void btnmodsave_Click1(object sender, EventArgs e)
    {
        try
        {
            string setting = EscapeSql(ddlmodbatch.Text + "/" + ddlmodedu.Text + "/Moderation");
            string delvdq = "delete from COE_Master_Settings where settings='" + setting + "'";
            dasri.update_method_wo_parameter(delvdq, "Text");
            string mark = txtmodmark.Text;
            if (mark.Trim() != "" && mark != null)
            {


                // The not-exists guard covers a row added with the same key between the delete and
                // this insert.
                delvdq = "if not exists(select * from COE_Master_Settings where settings='" + setting + "') insert into COE_Master_Settings(settings,value) values('" + setting + "','" + EscapeSql(mark) + "')";
                dasri.update_method_wo_parameter(delvdq, "Text");
            }
            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";

        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Shows the stored moderation mark for the chosen batch and level. A returned "0" is shown as
    /// an empty box.
    /// </summary>
    protected void ddlmodmarkchange(object sender, EventArgs e)
    {
        try
        {
            string setting = EscapeSql(ddlmodbatch.Text + "/" + ddlmodedu.Text + "/Moderation");
            string value = dasri.GetFunction("select value from COE_Master_Settings where settings='" + setting + "'");
            if (value == "0")
            {
                value = string.Empty;
            }
            txtmodmark.Text = value;

        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Same delete-then-insert flow as the moderation save, under the key
    /// "&lt;batch&gt;/&lt;level&gt;/Fail Grade". A blank grade box removes the setting.
    /// </summary>
    protected void btnfailsave_Click1(object sender, EventArgs e)
    {
        try
        {
            string setting = EscapeSql(ddlfailbatch.Text + "/" + ddlfialedu.Text + "/Fail Grade");
            string delvdq = "delete from COE_Master_Settings where settings='" + setting + "'";
            dasri.update_method_wo_parameter(delvdq, "Text");
            string mark = txtfailgrade.Text;
            if (mark.Trim() != "" && mark != null)
            {


                delvdq = "if not exists(select * from COE_Master_Settings where settings='" + setting + "') insert into COE_Master_Settings(settings,value) values('" + setting + "','" + EscapeSql(mark) + "')";
                dasri.update_method_wo_parameter(delvdq, "Text");
            }
            imgAlert.Visible = true;
            lbl_alert.Text = "Saved successfully";

        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Loads the fail grade for the chosen batch and level. As with the moderation mark, "0" is
    /// displayed as empty.
    /// </summary>
    protected void failgradechange(object sender, EventArgs e)
    {
        try
        {
            string setting = EscapeSql(ddlfailbatch.Text + "/" + ddlfialedu.Text + "/Fail Grade");
            string value = dasri.GetFunction("select value from COE_Master_Settings where settings='" + setting + "'");
            if (value == "0")
            {
                value = string.Empty;
            }
            txtfailgrade.Text = value;

        }
        catch (Exception ex)
        {
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    /// <summary>
    /// Select-all for the mess list (cb_hos and cbl_hos). The summary is reset to the placeholder
    /// first. When the box is unchecked, every item is cleared and the placeholder stays. When
    /// checked, every item is ticked and the summary shows the item count.
    /// </summary>
    protected void cb_mess_CheckedChange(object sender, EventArgs e)
    {
        try
        {
            int cou = 0; txt_messname.Text = "--Select--";
            if (cb_hos.Checked == true)
            {
                cou++;
                for (int i = 0; i < cbl_hos.Items.Count; i++)
                {
                    cbl_hos.Items[i].Selected = true;
                }
                txt_messname.Text = "Mess Name(" + (cbl_hos.Items.Count) + ")";
            }
            else
            {
                for (int i = 0; i < cbl_hos.Items.Count; i++)
                {
                    cbl_hos.Items[i].Selected = false;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Recounts the ticked messes. Select-all is ticked only when every item is ticked, and the
    /// summary shows "Mess Name(n)". With nothing ticked, or an empty list, the placeholder stays
    /// and select-all stays clear, unlike the lock-user handler.
    /// </summary>
    protected void cbl_mess_SelectedIndexChange(object sender, EventArgs e)
    {
        try
        {
            int cout = 0;
            cb_hos.Checked = false; int selectedCount = 0;
            txt_messname.Text = "--Select--";

            for (int i = 0; i < cbl_hos.Items.Count; i++)
            {
                if (cbl_hos.Items[i].Selected == true)
                {
                    selectedCount = selectedCount + 1;
                    cb_hos.Checked = false;
                }
            }
            if (selectedCount > 0)
            {
                if (selectedCount == cbl_hos.Items.Count)
                {
                    cb_hos.Checked = true;
                }
                txt_messname.Text = "Mess Name(" + selectedCount.ToString() + ")";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Loads every mess in primary-key order, with the name as text and the key as value. Items are
    /// cleared first, so an empty result leaves an empty list with the placeholder summary.
    /// </summary>
    public void bind_mess()
    {
        try
        {

            ds.Clear();
            cbl_hos.Items.Clear();
            string sql1 = "select MessMasterPK,MessName,MessAcr from HM_MessMaster order by MessMasterPK asc";
            ds.Clear();
            ds = d2.select_method_wo_parameter(sql1, "Text");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cbl_hos.DataSource = ds;
                cbl_hos.DataTextField = "MessName";
                cbl_hos.DataValueField = "MessMasterPK";
                cbl_hos.DataBind();
            }
            else
            {
                txt_messname.Text = "--Select--";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Select-all for the store list. It works like the mess select-all: placeholder first, then
    /// either all items ticked with "Store Name(count)" or all cleared.
    /// </summary>
    protected void cb_store_all_CheckedChange(object sender, EventArgs e)
    {
        try
        {
            int cou = 0; txt_Store.Text = "--Select--";
            if (cb_store.Checked == true)
            {
                cou++;
                for (int i = 0; i < cbl_store.Items.Count; i++)
                {
                    cbl_store.Items[i].Selected = true;
                }
                txt_Store.Text = "Store Name(" + (cbl_store.Items.Count) + ")";
            }
            else
            {
                for (int i = 0; i < cbl_store.Items.Count; i++)
                {
                    cbl_store.Items[i].Selected = false;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Recounts the ticked stores. Select-all is ticked only when the count equals the item total.
    /// With none ticked the placeholder remains.
    /// </summary>
    protected void cbl_store_SelectedIndexChange(object sender, EventArgs e)
    {
        try
        {
            int cout = 0;
            cb_store.Checked = false; int selectedCount = 0;
            txt_Store.Text = "--Select--";

            for (int i = 0; i < cbl_store.Items.Count; i++)
            {
                if (cbl_store.Items[i].Selected == true)
                {
                    selectedCount = selectedCount + 1;
                    cb_store.Checked = false;
                }
            }
            if (selectedCount > 0)
            {
                if (selectedCount == cbl_store.Items.Count)
                {
                    cb_store.Checked = true;
                }
                txt_Store.Text = "Store Name(" + selectedCount.ToString() + ")";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Loads all stores sorted by name, with StorePK as the value. The list is cleared before the
    /// query, so a failure or empty result leaves it empty.
    /// </summary>
    public void bind_store()
    {
        try
        {

            ds.Clear();
            cbl_store.Items.Clear();
            string sql1 = "   select StorePK,StoreName from IM_StoreMaster  order by StoreName";
            ds.Clear();
            ds = d2.select_method_wo_parameter(sql1, "Text");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cbl_store.DataSource = ds;
                cbl_store.DataTextField = "StoreName";
                cbl_store.DataValueField = "StorePK";
                cbl_store.DataBind();
            }
            else
            {
                txt_Store.Text = "--Select--";
            }
        }
        catch
        {
        }


    }

    /// <summary>
    /// Appends the nine request types with values "1" to "9" in array order; "Item Request" is "1"
    /// and "Purchase Request" is "9". The list is not cleared here, so each call adds another nine
    /// items.
    /// </summary>
    public void BindReqType()
    {
        try
        {
            string[] reqType = { "Item Request", "Service", "Visitor Appointment", "Complaints", "Leave Request", "GatePass Request", "Event Request", "Payment Request", "Purchase Request" };
            for (int i = 0; i < 9; i++)
            {
                ddl_requesttype.Items.Add(new System.Web.UI.WebControls.ListItem(reqType[i], Convert.ToString(i + 1)));
            }
        }
        catch (Exception ex)
        {

        }
    }
    public void ddl_requesttype_SelectedIndexChanged(Object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Loads the headers that have at least one ledger with LedgerMode 1. distinct keeps a header
    /// with several such ledgers to a single entry.
    /// </summary>
    public void loadtapal_header()
    {
        try
        {
            string headquery = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H,FM_LedgerMaster L WHERE H.HeaderPK = L.HeaderFK AND LedgerMode = 1";

            ds = d2.select_method_wo_parameter(headquery, "Text");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddl_tapal_header.DataSource = ds;
                ddl_tapal_header.DataTextField = "HeaderName";
                ddl_tapal_header.DataValueField = "HeaderPK";
                ddl_tapal_header.DataBind();
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Loads the LedgerMode 1 ledgers of the selected header. With no header items it does nothing.
    /// With no matching rows, no bind happens and the ledgers of the previous header stay in the
    /// list.
    /// </summary>
    public void loadtapal_ledger()
    {
        try
        {
            if (ddl_tapal_header.Items.Count > 0)
            {
                string header_pk = EscapeSql(ddl_tapal_header.SelectedItem.Value);
                string ledquery = "SELECT LedgerPK,LedgerName FROM FM_HeaderMaster H,FM_LedgerMaster L WHERE H.HeaderPK = L.HeaderFK AND L.HeaderFK = '" + header_pk + "' AND LedgerMode = 1";
                ds = d2.select_method_wo_parameter(ledquery, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddl_tapal_ledger.DataSource = ds;
                    ddl_tapal_ledger.DataTextField = "LedgerName";
                    ddl_tapal_ledger.DataValueField = "LedgerPK";
                    ddl_tapal_ledger.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Keeps the ledger drop-down in line with the header just chosen.
    /// </summary>
    public void ddl_tapal_header_SelectedIndexChanged(Object sender, EventArgs e)
    {
        try
        {
            loadtapal_ledger();
        }
        catch (Exception ex)
        {
        }
    }
    public void ddl_tapal_ledger_SelectedIndexChanged(Object sender, EventArgs e)
    {

    }

       /// <summary>
       /// Lists the college's finance years. Each text is start and end joined by '-', both
       /// formatted by SQL style 103 (dd/mm/yyyy). The value is FinYearPK.
       /// </summary>
       public void loadfinyear()
    {
        try
        {
            chkl_fin.Items.Clear();
            string sql = "select (CONVERT(varchar(20), FinYearStart,103)+'-'+ CONVERT(varchar(20), FinYearEnd,103)) as financialyear,FinYearPK,FinYearName FROM FM_FinYearMaster  where collegecode='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' ";
            ds.Clear();
            ds = d2.select_method_wo_parameter(sql, "Text");
            // Tables[0] is read without checking the table count. A missing table throws into the
            // empty catch and leaves the list as cleared above.
            if (ds.Tables[0].Rows.Count > 0)
            {
                chkl_fin.DataSource = ds;
                chkl_fin.DataTextField = "financialyear";
                chkl_fin.DataValueField = "FinYearPK";
                chkl_fin.DataBind();
            }

        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Lists the finance headers of the selected college, with HeaderPK as the value, after
    /// clearing the list.
    /// </summary>
    public void loadheader()
    {
        try
        {
            chkl_head.Items.Clear();
            string sql = "select HeaderPK,HeaderName  from FM_HeaderMaster  where collegecode='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' ";
            ds.Clear();
            ds = d2.select_method_wo_parameter(sql, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                chkl_head.DataSource = ds;
                chkl_head.DataTextField = "HeaderName";
                chkl_head.DataValueField = "HeaderPK";
                chkl_head.DataBind();
            }

        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Lists the ledgers under every ticked header for the college. The ticked values are joined
    /// with "','" and wrapped in the query's outer quotes, so H1 and H2 become in ('H1','H2'). With
    /// nothing ticked the filter is in ('').
    /// </summary>
    public void loadled()
    {
        try
        {
            chkl_ledg.Items.Clear();
            string headerfk = string.Empty;
            for (int i = 0; i < chkl_head.Items.Count; i++)
            {
                if (chkl_head.Items[i].Selected == true)
                {
                    if (headerfk == "")
                    {
                        headerfk = EscapeSql(chkl_head.Items[i].Value);
                    }
                    else
                    {
                        headerfk = headerfk + "','" + EscapeSql(chkl_head.Items[i].Value) + "";
                    }
                }
            }
            string sql = "select LedgerPK,LedgerName  from FM_LedgerMaster where HeaderFK in ('" + headerfk + "')  and collegecode='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' ";
            ds.Clear();
            ds = d2.select_method_wo_parameter(sql, "Text");
            // The ledger list was cleared above, so it stays empty when there are no rows; the
            // else below also unticks the ledger select-all box.
            if (ds.Tables[0].Rows.Count > 0)
            {
                chkl_ledg.DataSource = ds;
                chkl_ledg.DataTextField = "LedgerName";
                chkl_ledg.DataValueField = "LedgerPK";
                chkl_ledg.DataBind();
            }
            else
            {
                chk_ledg.Checked = false;
            }

        }
        catch (Exception ex)
        {

        }
    
    }
}

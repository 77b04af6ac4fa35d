/*
 * Handles postback events on a settings page. It shows and hides dependent inputs, keeps the
 * summary text boxes txtuser, txtmonfee, txtgenfee and txtselect in step with selections in
 * multi-select lists, and saves attendance SMS options for each selected user. AttendanceSave
 * walks ddluser and, for each selected user, writes one row per option through dasri.insert_method
 * with the procedure ProcAttendanceSettingSave. Every write reuses the shared ht table, which is
 * cleared and refilled before each call. The user and mode handlers call other page methods in a
 * fixed order so that dependent sections reload for the new selection. Apart from AttendanceSave,
 * the handlers catch exceptions and ignore them, so a failure can leave controls partly updated
 * with no message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class SecuritySettings : System.Web.UI.Page
{
    /// <summary>
    /// Ticking the fine-allot box shows txt_duplicate_Fine and gives it focus. Unticking clears its
    /// text before hiding it, so a hidden box holds no leftover value.
    /// </summary>
    protected void chk_fine_allot_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chk_fine_allot.Checked == true)
            {
                txt_duplicate_Fine.Visible = true;
                txt_duplicate_Fine.Focus();
            }
            else
            {
                txt_duplicate_Fine.Text = string.Empty;
                txt_duplicate_Fine.Visible = false;
            }
        }
        catch (Exception ex)
        { }
    }

    #region AttendanceSave

    /// <summary>
    /// For each selected user, writes rows with the keys UserId, TextName, TextVal and
    /// College_Code. TextName is taken from each control's Text, so the caption shown on screen is
    /// the stored setting name, and changing a caption changes which setting gets written. Checkbox
    /// states are stored as "1" or "0". A row is written for every option whether it is ticked or
    /// not, so unticked options are explicitly saved as "0". The college is read once per user from
    /// ddlcollege and is the same for all users in one save.
    /// </summary>
    protected void AttendanceSave(object sender, EventArgs e)
    {

        try
        {
            // Users are handled in list order. selected_userid and selected_usercode are class
            // fields, and after the loop they hold the last selected user.
            for (int i = 0; i < ddluser.Items.Count; i++)
            {
                if (ddluser.Items[i].Selected == true)
                {
                    selected_userid = ddluser.Items[i].Text;
                    // The value must parse as an Int16, from -32768 to 32767. A value outside that
                    // range or not numeric throws here, the catch ends the whole loop with "Not
                    // Saved", and users after it are not saved.
                    selected_usercode = Convert.ToInt16(ddluser.Items[i].Value);
                    string selectedclg = ddlcollege.SelectedValue;
                    if (chbAttendanceSms.Checked == true)
                    {
                        // ht is shared across all writes. Clearing it first removes the previous
                        // row's four entries, so each call adds the same four keys fresh.
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbAttendanceSms.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbAttendanceSms.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    // The voice-call row is written only while chbvoicecall is enabled. When the
                    // box is disabled, no row is written for it and whatever value is already
                    // stored is left untouched.
                    if (chbvoicecall.Enabled == true)
                    {
                        if (chbvoicecall.Checked == true)
                        {
                            ht.Clear();
                            ht.Add("UserId", selected_usercode.ToString());
                            ht.Add("TextName", chbvoicecall.Text);
                            ht.Add("TextVal", "1");
                            ht.Add("College_Code", selectedclg);
                            dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                        }
                        else
                        {
                            ht.Clear();
                            ht.Add("UserId", selected_usercode.ToString());
                            ht.Add("TextName", chbvoicecall.Text);
                            ht.Add("TextVal", "0");
                            ht.Add("College_Code", selectedclg);
                            dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                        }
                    }
                    // The father, mother and student rows are written even when AttendanceChecked
                    // has hidden those boxes, because hiding a box does not untick it.
                    if (chbFather.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbFather.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbFather.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    if (chbMother.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbMother.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbMother.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    if (chbStudent.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbStudent.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbStudent.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }

                    if (chbSMS.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbSMS.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chbSMS.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }

                    // When hour mode is ticked, a second row named "Period" follows, holding
                    // txtsms.Text as typed. Both inner branches write that same text, so an empty
                    // box stores an empty string. When hour mode is not ticked, no Period row is
                    // written.
                    if (rbhour.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", rbhour.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                        if (txtsms.Text != "")
                        {
                            ht.Clear();
                            ht.Add("UserId", selected_usercode.ToString());
                            ht.Add("TextName", "Period");
                            ht.Add("TextVal", txtsms.Text);
                            ht.Add("College_Code", selectedclg);
                            dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                        }
                        else
                        {
                            ht.Clear();
                            ht.Add("UserId", selected_usercode.ToString());
                            ht.Add("TextName", "Period");
                            ht.Add("TextVal", txtsms.Text);
                            ht.Add("College_Code", selectedclg);
                            dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                        }
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", rbhour.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    // rbday's state is written as its own row, separate from rbhour. For example,
                    // choosing day mode records rbhour as "0" and rbday as "1".
                    if (rbday.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", rbday.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", rbday.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    // The minimum-absent flag and the "Minimun Days" value are stored as two
                    // separate rows. The day value is written even when the flag is "0".
                    if (chkminimumabsent.Checked == true)
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chkminimumabsent.Text);
                        ht.Add("TextVal", "1");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", chkminimumabsent.Text);
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                    // "Minimun Days" is the stored key exactly as written. The text is not checked
                    // to be numeric. An empty box is stored as "0", whereas an empty Period box is
                    // stored as empty text.
                    if (txt_smsday.Text != "")
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", "Minimun Days");
                        ht.Add("TextVal", txt_smsday.Text);
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");


                    }
                    else
                    {
                        ht.Clear();
                        ht.Add("UserId", selected_usercode.ToString());
                        ht.Add("TextName", "Minimun Days");
                        ht.Add("TextVal", "0");
                        ht.Add("College_Code", selectedclg);
                        dasri.insert_method("ProcAttendanceSettingSave", ht, "sp");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // The alert is set only when something fails. Rows already written for earlier options
            // and users stay written, and a successful save sets no message here.
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }

    #endregion

    /// <summary>
    /// Shows the father, mother and student recipient boxes while either attendance SMS or voice
    /// call is ticked, and hides them once both are clear. Their checked state is kept while they
    /// are hidden.
    /// </summary>
    public void AttendanceChecked(object sender, EventArgs e)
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
        { }
    }

    #region AttendanceDayHours_showsClick

    /// <summary>
    /// Rebuilds txtselect from scratch as the selected hour captions joined by commas, in list
    /// order. For example, selecting items "1" and "3" gives "1,3", and selecting nothing leaves
    /// the box empty.
    /// </summary>
    protected void Chkselecthours_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txtselect.Text = string.Empty;
            string hour = string.Empty;
            for (int i = 0; i < Chkselecthours.Items.Count; i++)
            {
                if (Chkselecthours.Items[i].Selected == true)
                {
                    hour = Chkselecthours.Items[i].Text;

                    // An empty txtselect marks the first selected hour, which is written without a
                    // leading comma.
                    if (txtselect.Text == "")
                    {
                        txtselect.Text = hour;
                    }
                    else
                    {
                        txtselect.Text = txtselect.Text + "," + hour;
                    }
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    #endregion

    /// <summary>
    /// Selects or clears every ddlfeetype item. txtmonfee then shows "Fee Type(n)", where n is the
    /// total item count, or shows the prompt. The text is set inside the loop, so an empty list
    /// leaves txtmonfee unchanged.
    /// </summary>
    protected void chkbat_selectall_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chkbat_selectall.Checked == true)
            {
                foreach (ListItem li in ddlfeetype.Items)
                {
                    li.Selected = true;
                    txtmonfee.Text = "Fee Type(" + ddlfeetype.Items.Count + ")";
                }
            }
            else
            {
                foreach (ListItem li in ddlfeetype.Items)
                {
                    li.Selected = false;
                    txtmonfee.Text = "- - Select - -";
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Same select-all logic as the monthly fee list, applied to ddlfeetype1 and its summary box
    /// txtgenfee.
    /// </summary>
    protected void chkbat_selectall1_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chkbat_selectall1.Checked == true)
            {
                foreach (ListItem li in ddlfeetype1.Items)
                {
                    li.Selected = true;
                    txtgenfee.Text = "Fee Type(" + ddlfeetype1.Items.Count + ")";
                }
            }
            else
            {
                foreach (ListItem li in ddlfeetype1.Items)
                {
                    li.Selected = false;
                    txtgenfee.Text = "- - Select - -";
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Counts the selected items, rewriting txtmonfee on each hit so the final text shows the
    /// total. For example, 3 of 5 selected ends as "Fee Type(3)". With none selected, the prompt is
    /// shown instead.
    /// </summary>
    protected void ddlfeetype_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {

            int cnt = 0;
            for (int i = 0; i < ddlfeetype.Items.Count; i++)
            {
                if (ddlfeetype.Items[i].Selected == true)
                {
                    cnt++;
                    txtmonfee.Text = "Fee Type(" + cnt.ToString() + ")";
                }
            }
            if (cnt == 0)
            {
                txtmonfee.Text = "- - Select - -";
            }

        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Same counting as ddlfeetype_SelectedIndexChanged, for ddlfeetype1 and txtgenfee.
    /// </summary>
    protected void ddlfeetype1_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int cnt = 0;
            for (int i = 0; i < ddlfeetype1.Items.Count; i++)
            {
                if (ddlfeetype1.Items[i].Selected == true)
                {
                    cnt++;
                    txtgenfee.Text = "Fee Type(" + cnt.ToString() + ")";
                }
            }
            if (cnt == 0)
            {
                txtgenfee.Text = "- - Select - -";
            }

        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Switching to individual mode re-runs the college handler and then rebinds the hour settings,
    /// in that order.
    /// </summary>
    protected void rdb_ind_CheckedChanged(object sender, EventArgs e)
    {
        try
        {

            ddlcollege_SelectedIndexChanged(sender,e);
            bindAttendanceHourSetting();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Group mode first clears txt_attn_hour, outside the try block. It then runs the college
    /// handler, calls lockuser, and binds the hour settings last.
    /// </summary>
    protected void rdb_grp_CheckedChanged(object sender, EventArgs e)
    {
        txt_attn_hour.Text = string.Empty;
        try
        {
            ddlcollege_SelectedIndexChanged(sender, e);
            lockuser();
            bindAttendanceHourSetting();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Selects or clears every user and sets txtuser the same way the fee lists do. The text is set
    /// inside the loop, so an empty user list leaves it unchanged. txt_attn_hour is cleared before
    /// the hour settings are rebound for the new selection.
    /// </summary>
    protected void chk_alluser_CheckedChanged(object sender, EventArgs e)
    {
        txt_attn_hour.Text = string.Empty;
        try
        {
            if (chk_alluser.Checked == true)
            {
                foreach (ListItem li in ddluser.Items)
                {
                    li.Selected = true;
                    txtuser.Text = "User(" + ddluser.Items.Count + ")";
                }
            }
            else
            {
                foreach (ListItem li in ddluser.Items)
                {
                    li.Selected = false;
                    txtuser.Text = "- - Select - -";
                }
            }

            bindAttendanceHourSetting();
        }
        catch (Exception ex)
        {
        }
    }


    /// <summary>
    /// Resets the two max-subject boxes and their checkboxes, recounts the selected users to keep
    /// chk_alluser and txtuser in sync, then reloads each per-user section. If any reload call
    /// throws, the remaining calls are skipped, and the sections after it keep their previous
    /// content.
    /// </summary>
    protected void ddluser_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_attn_hour.Text = string.Empty;
        try
        {
            txtNRNEMaxSubject.Text = string.Empty;
            txtOnPayMaxSubject.Text = string.Empty;
            chkNRNEMaxSubject.Checked = false;
            chkOnlinePaymentMaxSubject.Checked = false;

            int selectedCount = 0;
            for (int i = 0; i < ddluser.Items.Count; i++)
            {
                if (ddluser.Items[i].Selected == true)
                {
                    selectedCount++;

                }
            }


            // With no users selected, the all-users box is unchecked and txtuser shows the
            // prompt. An empty list also lands here, because 0 is tested before the full-count
            // branch.
            if (selectedCount == 0)
            {
                chk_alluser.Checked = false;
                txtuser.Text = "- - Select - -";
            }
            else if (selectedCount == ddluser.Items.Count)
            {
                chk_alluser.Checked = true;
                txtuser.Text = "User(" + ddluser.Items.Count + ")";
            }
            else
            {
                chk_alluser.Checked = false;
                txtuser.Text = "User(" + selectedCount + ")";
            }
            // These calls run in sequence against the selection counted above.
            // bindAttendanceHourSetting runs last, after txt_attn_hour was cleared at the top of
            // the handler.
            bindstaffcode();
            ddl_otCol_CheckedChanged(sender, e);
            loadTcCollege();
            ddlTcCollege_OnIndexChange(sender, e);
            getAdmGenOnRcpt();
            ddl_genderEducation_selectedindexchange(sender, e);
            bindsubjectrights();
            bindAttendanceHourSetting();
        }
        catch (Exception ex)
        {
        }
    }
}

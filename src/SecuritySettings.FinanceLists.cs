/*
 * Fills the finance dropdowns on a settings page, keeps "select all" checkboxes in step with their
 * checkbox lists, and saves application-fee and exam-month settings. Header loaders bind a header
 * dropdown from FM_HeaderMaster for the chosen college. Most of them then call a paired ledger
 * loader, which reads FM_LedgerMaster rows with LedgerMode 0 under the selected header; header
 * change events re-run only that ledger step. Most loaders share the page-level DataSet field ds
 * and the data helper d2 (one uses dasri, one a local DataSet), so each result is bound before the
 * next query replaces ds. Every SQL string is built by concatenation, with text values passed
 * through EscapeSql first.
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
using System.Data.SqlClient;
public partial class SecuritySettings : System.Web.UI.Page
{
    #region Applicationcount
    /// <summary>
    /// Handler for the finance-year "all" checkbox. Checked selects every item in chkl_fin and sets
    /// the label to the item count, so four years give "Finance Year(4)". Unchecked deselects every
    /// item and puts "--Select--" back.
    /// </summary>
    public void chk_fin_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            int count = 0;
            // The default label is written before the branch, so if anything below throws, the
            // catch leaves the label reading "--Select--".
            txt_finname.Text = "--Select--";
            if (chk_fin.Checked == true)
            {
                count++;
                for (int i = 0; i < chkl_fin.Items.Count; i++)
                {
                    chkl_fin.Items[i].Selected = true;
                }
                txt_finname.Text = "Finance Year" + "(" + chkl_fin.Items.Count + ")";
            }
            else
            {
                for (int i = 0; i < chkl_fin.Items.Count; i++)
                {
                    chkl_fin.Items[i].Selected = false;
                }
                txt_finname.Text = "--Select--";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Recounts the selected finance years after any click in the list. The all-box ends up ticked
    /// only when every item is selected. With 2 of 5 selected the label reads "Finance Year(2)" and
    /// the box is unticked; with 5 of 5 the box is ticked. With nothing selected the label stays
    /// "--Select--".
    /// </summary>
    public void chkl_fin_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int count = 0;
            txt_finname.Text = "--Select--";
            // The all-box is cleared before counting, so a partial selection never leaves it
            // ticked; only the full-count test below can set it again.
            chk_fin.Checked = false;
            for (int i = 0; i < chkl_fin.Items.Count; i++)
            {
                if (chkl_fin.Items[i].Selected == true)
                {
                    count++;
                    chk_fin.Checked = false;
                }

            }
            // This guard also covers an empty list: 0 selected equals 0 items, but the block is
            // skipped, so the box stays unticked and the label stays "--Select--".
            if (count > 0)
            {
                if (count == chkl_fin.Items.Count)
                {
                    chk_fin.Checked = true;
                }
                txt_finname.Text = "Finance Year" + "(" + count.ToString() + ")";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Same select-all pattern for headers, with the label "Header(n)". loadled runs on both
    /// branches, after chkl_head has taken its new selection.
    /// </summary>
    public void chk_head_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            int count = 0;
            txt_head.Text = "--Select--";
            if (chk_head.Checked == true)
            {
                count++;
                for (int i = 0; i < chkl_head.Items.Count; i++)
                {
                    chkl_head.Items[i].Selected = true;
                }
                txt_head.Text = "Header" + "(" + chkl_head.Items.Count + ")";
            }
            else
            {
                for (int i = 0; i < chkl_head.Items.Count; i++)
                {
                    chkl_head.Items[i].Selected = false;
                }
                txt_head.Text = "--Select--";
            }
            // This call sits after the selection loops, so loadled always sees the final state of
            // chkl_head.
            loadled();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Recounts the selected headers in the same way as the finance-year list. loadled runs even
    /// when nothing is selected, so it also sees the cleared state.
    /// </summary>
    public void chkl_head_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int count = 0;
            txt_head.Text = "--Select--";
            chk_head.Checked = false;
            for (int i = 0; i < chkl_head.Items.Count; i++)
            {
                if (chkl_head.Items[i].Selected == true)
                {
                    count++;
                    chk_head.Checked = false;
                }

            }
            if (count > 0)
            {
                if (count == chkl_head.Items.Count)
                {
                    chk_head.Checked = true;
                }
                txt_head.Text = "Header" + "(" + count.ToString() + ")";
            }
            loadled();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Select-all pattern for ledgers, with the label "Ledger(n)". It reloads nothing afterwards.
    /// </summary>
    public void chk_ledg_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            int count = 0;
            txt_ledg.Text = "--Select--";
            if (chk_ledg.Checked == true)
            {
                count++;
                for (int i = 0; i < chkl_ledg.Items.Count; i++)
                {
                    chkl_ledg.Items[i].Selected = true;
                }
                txt_ledg.Text = "Ledger" + "(" + chkl_ledg.Items.Count + ")";
            }
            else
            {
                for (int i = 0; i < chkl_ledg.Items.Count; i++)
                {
                    chkl_ledg.Items[i].Selected = false;
                }
                txt_ledg.Text = "--Select--";
            }      
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Recounts the selected ledgers and ticks chk_ledg only when every item is selected. With no
    /// items selected, or none in the list, the label stays "--Select--".
    /// </summary>
    public void chkl_ledg_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int count = 0;
            txt_ledg.Text = "--Select--";
            chk_ledg.Checked = false;
            for (int i = 0; i < chkl_ledg.Items.Count; i++)
            {
                if (chkl_ledg.Items[i].Selected == true)
                {
                    count++;
                    chk_ledg.Checked = false;
                }

            }
            if (count > 0)
            {
                if (count == chkl_ledg.Items.Count)
                {
                    chk_ledg.Checked = true;
                }
                txt_ledg.Text = "Ledger" + "(" + count.ToString() + ")";
            }           

        }
        catch (Exception ex)
        {
        }
    }
    #endregion

    /// <summary>
    /// A new fine header changes only the ledger list; the header list itself is left as it is.
    /// </summary>
    protected void ddl_hdrFine_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadFineLedger();
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// The college code starts as the page field collegecode1 and is replaced by the ddlcollege
    /// selection whenever that list has items. The ledger loader runs only when headers come back.
    /// When none do, ddl_hdrFine is left empty but ddl_lgrFine keeps whatever items it already had.
    /// </summary>
    public void loadFineHeader()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddl_hdrFine.Items.Clear();
            // EscapeSql doubles any single quote, so the college code stays inside its quoted
            // literal.
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(collegecode) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddl_hdrFine.DataSource = ds;
                ddl_hdrFine.DataTextField = "HeaderName";
                ddl_hdrFine.DataValueField = "HeaderPK";
                ddl_hdrFine.DataBind();
                loadFineLedger();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Lists ledgers with LedgerMode 0 that belong to the chosen college and the single header
    /// selected in ddl_hdrFine. The IN clause holds just that one quoted value. If the header list
    /// is empty, the ledger list is only cleared.
    /// </summary>
    public void loadFineLedger()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddl_lgrFine.Items.Clear();
            if (ddl_hdrFine.Items.Count > 0)
            {
                string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(collegecode) + "' and L.HeaderFK in ('" + EscapeSql(ddl_hdrFine.SelectedItem.Value) + "')";
                ds = d2.select_method_wo_parameter(selectQ, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddl_lgrFine.DataSource = ds;
                    ddl_lgrFine.DataTextField = "LedgerName";
                    ddl_lgrFine.DataValueField = "LedgerPK";
                    ddl_lgrFine.DataBind();
                }

            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Reloads only the readmission fine ledgers when their header changes.
    /// </summary>
    protected void ddlreadmfinehed_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadFineLedgerreamd();
        }
        catch
        {

        }
    }
    /// <summary>
    /// Unlike loadFineHeader, this calls the ledger loader whether or not any headers were found.
    /// An empty header result therefore also clears ddlreadmfineled.
    /// </summary>
    public void loadFineHeaderreamd()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddlreadmfinehed.Items.Clear();
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(collegecode) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlreadmfinehed.DataSource = ds;
                ddlreadmfinehed.DataTextField = "HeaderName";
                ddlreadmfinehed.DataValueField = "HeaderPK";
                ddlreadmfinehed.DataBind();
            }
            loadFineLedgerreamd();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Fills ddlreadmfineled with the LedgerMode 0 ledgers under the header selected in
    /// ddlreadmfinehed, for the chosen college.
    /// </summary>
    public void loadFineLedgerreamd()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddlreadmfineled.Items.Clear();
            if (ddlreadmfinehed.Items.Count > 0)
            {
                string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(collegecode) + "' and L.HeaderFK in ('" + EscapeSql(ddlreadmfinehed.SelectedItem.Value) + "')";
                ds = d2.select_method_wo_parameter(selectQ, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddlreadmfineled.DataSource = ds;
                    ddlreadmfineled.DataTextField = "LedgerName";
                    ddlreadmfineled.DataValueField = "LedgerPK";
                    ddlreadmfineled.DataBind();
                }

            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Lists the distinct non-blank course types for the selected college. ddlstream is enabled
    /// only when at least one type is found. If ddlcollege has no selection, SelectedItem is null,
    /// the query line throws, and the catch leaves ddlstream cleared with its Enabled state
    /// unchanged.
    /// </summary>
    protected void loadstream()
    {
        try
        {
            ddlstream.Items.Clear();
            string sqlquery = "select distinct type  from Course where college_code ='" + EscapeSql(ddlcollege.SelectedItem.Value) + "' and type<>''";
            ds.Clear();
            ds = d2.select_method_wo_parameter(sqlquery, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlstream.DataSource = ds;
                ddlstream.DataTextField = "type";
                ddlstream.DataValueField = "type";
                ddlstream.DataBind();
                ddlstream.Enabled = true;
            }
            else
            {
                ddlstream.Enabled = false;
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Binds one result to both ddledlevel and ddl_genderset, so the two always offer the same
    /// education levels. Both are cleared first, so a query with no rows leaves both empty.
    /// </summary>
    protected void educationLevel()
    {
        try
        {
            ddledlevel.Items.Clear();
            ddl_genderset.Items.Clear();
            string stream = string.Empty;
            if (ddlstream.Items.Count > 0)
            {
                stream = ddlstream.SelectedItem.Value;
            }
            string sqlquery = "select distinct Edu_Level  from course  where  college_code='" + EscapeSql(ddlcollege.SelectedItem.Value) + "'";
            // The stream filter is added only when a stream is selected. For example, stream
            // "Arts" appends " and type='Arts'"; with no stream, levels from every type are
            // listed.
            if (stream != "" && stream != null)
            {
                sqlquery = sqlquery + " and type='" + EscapeSql(stream) + "'";
            }
            ds.Clear();
            ds = d2.select_method_wo_parameter(sqlquery, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddledlevel.DataSource = ds;
                ddledlevel.DataTextField = "Edu_Level";
                ddledlevel.DataValueField = "Edu_Level";
                ddledlevel.DataBind();

                ddl_genderset.DataSource = ds;
                ddl_genderset.DataTextField = "Edu_Level";
                ddl_genderset.DataValueField = "Edu_Level";
                ddl_genderset.DataBind();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Lists every LedgerMode 0 ledger of the selected college without a header filter. The save
    /// handler below looks up the header from the ledger itself.
    /// </summary>
    public void loadAppLedger()
    {
        try
        {

            ddlledger.Items.Clear();
            string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(ddlcollege.SelectedItem.Value) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlledger.DataSource = ds;
                ddlledger.DataTextField = "LedgerName";
                ddlledger.DataValueField = "LedgerPK";
                ddlledger.DataBind();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// A stream change refreshes the education levels, and with them the gender-setting list,
    /// because educationLevel binds both.
    /// </summary>
    public void ddlstream_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            educationLevel();
        }
        catch (Exception ex)
        {
        }
    }
    public void ddledlevel_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
    public void ddlledger_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Saves an application or registration fee as one New_InsSettings row, keyed by LinkName and
    /// college_code. Example: stream "Arts", level "UG", ledger 12 under header 3, amount 500 and
    /// fee mode index 0 give LinkName "Arts;UG;Online Application Fees" and LinkValue "3;12;500".
    /// Without a stream the LinkName is "UG;Online Application Fees".
    /// </summary>
    public void btnappsave_OnClick(object sender, EventArgs e)
    {
        try
        {
            string strm = string.Empty;
            string edlvel = string.Empty;
            string ledg = string.Empty;
            double amt = 0;
            string hdrfk = string.Empty;
            string linkname = string.Empty;
            string linkvalue = string.Empty;
            string feemode = string.Empty;
            if (ddlstream.Items.Count > 0)
            {
                strm = ddlstream.SelectedItem.Value;
            }
            if (ddledlevel.Items.Count > 0)
            {
                edlvel = ddledlevel.SelectedItem.Value;
            }
            if (ddlledger.Items.Count > 0)
            {
                ledg = ddlledger.SelectedItem.Value;
                // The header key is read from the chosen ledger's row; the save below goes ahead
                // only if this lookup gives a non-empty value.
                hdrfk = d2.GetFunction("select headerfk from FM_LedgerMaster where LedgerPK='" + EscapeSql(ledg) + "' ");
            }
            // If the text does not parse, TryParse leaves amt at 0, and the check below then
            // treats the amount as missing. A blank box or "abc" is therefore not saved.
            double.TryParse(txtamt.Text.Trim(), out amt);
            // Any state other than index 0, including no selection (-1), is saved as "Registration
            // Fees".
            if (rbfeesmode.SelectedIndex == 0)
            {
                feemode = "Online Application Fees";
            }
            else
            {
                feemode = "Registration Fees";
            }
            // Level, ledger, header and a non-zero amount are all required; the stream is
            // optional.
            if (edlvel != "" && ledg != "" && hdrfk != "" && amt != 0)
            {
                linkvalue = hdrfk + ";" + ledg + ";" + amt;
                if (strm != "")
                {
                    linkname = strm + ";";
                }
                linkname = linkname + edlvel + ";" + feemode;
                string sqlLinkName = EscapeSql(linkname);
                string sqlLinkValue = EscapeSql(linkvalue);
                string sqlCollege = EscapeSql(ddlcollege.SelectedItem.Value);
                // A single T-SQL batch updates LinkValue if a row with this LinkName already
                // exists for the college and inserts a new row otherwise, so saving again replaces
                // the old amount.
                string insupd = "if exists (select * from New_InsSettings where LinkName='" + sqlLinkName + "' and college_code ='" + sqlCollege + "' ) update New_InsSettings set LinkValue ='" + sqlLinkValue + "' where LinkName='" + sqlLinkName + "'"
                + "  and college_code ='" + sqlCollege + "' else insert into New_InsSettings(LinkName,LinkValue,college_code) values ('" + sqlLinkName + "','" + sqlLinkValue + "','" + sqlCollege + "')";
                int i = d2.update_method_wo_parameter(insupd, "Text");
                // "Saved successfully" is shown only when the helper returns a positive number.
                if (i > 0)
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Saved successfully";
                }
                else
                {
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Not Saved ";
                }
            }
            else
            {
                imgAlert.Visible = true;
                lbl_alert.Text = "Not Saved";
            }
        }
        catch (Exception ex)
        {
            imgAlert.Visible = true;
            lbl_alert.Text = "Not Saved";
        }
    }
    protected void selectedFeesMode()
    {
    }
    protected void rbfeesmode_Selected(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Fills the transport header list for the college chosen in ddl_otColleges. If that list is
    /// empty, the college code is an empty string. The ledger step runs only when at least one
    /// header row comes back.
    /// </summary>
    public void loadTransportHeaderot()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = string.Empty;
            if (ddl_otColleges.Items.Count > 0)
            {
                collegecode = ddl_otColleges.SelectedItem.Value;
            }
            ddl_otTransHeader.Items.Clear();
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(collegecode) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddl_otTransHeader.DataSource = ds;
                ddl_otTransHeader.DataTextField = "HeaderName";
                ddl_otTransHeader.DataValueField = "HeaderPK";
                ddl_otTransHeader.DataBind();
                loadTransportLedgerot();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Lists the LedgerMode 0 ledgers under the selected ddl_otTransHeader header for the
    /// ddl_otColleges college.
    /// </summary>
    public void loadTransportLedgerot()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = string.Empty;
            if (ddl_otColleges.Items.Count > 0)
            {
                collegecode = ddl_otColleges.SelectedItem.Value;
            }
            ddl_otTransLedger.Items.Clear();
            if (ddl_otTransHeader.Items.Count > 0)
            {
                string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(collegecode) + "' and L.HeaderFK in ('" + EscapeSql(ddl_otTransHeader.SelectedItem.Value) + "')";
                ds = d2.select_method_wo_parameter(selectQ, "Text");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ddl_otTransLedger.DataSource = ds;
                    ddl_otTransLedger.DataTextField = "LedgerName";
                    ddl_otTransLedger.DataValueField = "LedgerPK";
                    ddl_otTransLedger.DataBind();
                }

            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Fills ddl_otFineHeader for the ddl_otColleges college and then loads its ledgers, but only
    /// when headers are found.
    /// </summary>
    public void loadFineHeaderot()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = string.Empty;
            if (ddl_otColleges.Items.Count > 0)
            {
                collegecode = ddl_otColleges.SelectedItem.Value;
            }
            ddl_otFineHeader.Items.Clear();
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(collegecode) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddl_otFineHeader.DataSource = ds;
                ddl_otFineHeader.DataTextField = "HeaderName";
                ddl_otFineHeader.DataValueField = "HeaderPK";
                ddl_otFineHeader.DataBind();
                loadFineLedgerot();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Binds the mess header list for the ddlcollege college and does not load ledgers.
    /// ddl_studmessledger is filled only when the header selection changes or loadMessLedger is
    /// called.
    /// </summary>
    public void loadMessHeader()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = string.Empty;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddl_studmessheader.Items.Clear();
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(collegecode) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddl_studmessheader.DataSource = ds;
                ddl_studmessheader.DataTextField = "HeaderName";
                ddl_studmessheader.DataValueField = "HeaderPK";
                ddl_studmessheader.DataBind();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Runs when the mess header changes and reloads ddl_studmessledger.
    /// </summary>
    public void ddl_studmessheader_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadMessLedger();
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Fills ddl_studmessledger from the selected mess header, using an empty college code when
    /// ddlcollege has no items.
    /// </summary>
    public void loadMessLedger()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = string.Empty;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddl_studmessledger.Items.Clear();
            if (ddl_studmessheader.Items.Count > 0)
            {
                string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(collegecode) + "' and L.HeaderFK in ('" + EscapeSql(ddl_studmessheader.SelectedItem.Value) + "')";
                ds = d2.select_method_wo_parameter(selectQ, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddl_studmessledger.DataSource = ds;
                    ddl_studmessledger.DataTextField = "LedgerName";
                    ddl_studmessledger.DataValueField = "LedgerPK";
                    ddl_studmessledger.DataBind();
                }

            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Fills ddl_otFineLedger from the header selected in ddl_otFineHeader, filtered by the
    /// ddl_otColleges college.
    /// </summary>
    public void loadFineLedgerot()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = string.Empty;
            if (ddl_otColleges.Items.Count > 0)
            {
                collegecode = ddl_otColleges.SelectedItem.Value;
            }
            ddl_otFineLedger.Items.Clear();
            if (ddl_otFineHeader.Items.Count > 0)
            {
                string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(collegecode) + "' and L.HeaderFK in ('" + EscapeSql(ddl_otFineHeader.SelectedItem.Value) + "')";
                ds = d2.select_method_wo_parameter(selectQ, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddl_otFineLedger.DataSource = ds;
                    ddl_otFineLedger.DataTextField = "LedgerName";
                    ddl_otFineLedger.DataValueField = "LedgerPK";
                    ddl_otFineLedger.DataBind();
                }

            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Shows each bank as name, account number and city joined by hyphens, for example
    /// "Central-0042-Town", with BankPk as the value. Under SQL Server's default null handling, a
    /// null in any of the three columns makes the whole display text null.
    /// </summary>
    public void collegebankAdmission()
    {
        try
        {
            string query = "SELECT DISTINCT BankName+'-'+AccNo+'-'+City as BankName,BankPk FROM FM_FinBankMaster where CollegeCode='" + EscapeSql(ddlcollege.SelectedItem.Value) + "'";
            DataSet dscollbank = d2.select_method_wo_parameter(query, "Text");
            ddlAdmissionBank.Items.Clear();

            if (dscollbank.Tables[0].Rows.Count > 0)
            {
                ddlAdmissionBank.DataSource = dscollbank;
                ddlAdmissionBank.DataTextField = "BankName";
                ddlAdmissionBank.DataValueField = "BankPk";
                ddlAdmissionBank.DataBind();
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Reloads ddl_otFineLedger when another fine header is chosen in ddl_otFineHeader.
    /// </summary>
    protected void ddl_otFineHeader_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadFineLedgerot();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Reloads ddl_otTransLedger when another transport header is chosen.
    /// </summary>
    protected void ddl_otTransHeader_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadTransportLedgerot();
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// The fieldrights area is visible exactly while chkmacadd is checked.
    /// </summary>
    protected void chkmacadd_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chkmacadd.Checked == true)
            {
                fieldrights.Visible = true;
            }
            else if (chkmacadd.Checked == false)
            {
                fieldrights.Visible = false;

            }
        }
        catch (Exception ex)
        {
        }
    }


    /// <summary>
    /// txtmac is emptied on both branches, so switching this checkbox on or off always discards any
    /// text typed earlier.
    /// </summary>
    protected void chkrhtsmac_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chkrhtsmac.Checked == true)
            {
                txtmac.Visible = true;
                txtmac.Text = string.Empty;
            }
            else if (chkrhtsmac.Checked == false)
            {
                txtmac.Text = string.Empty;
                txtmac.Visible = false;
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Reloads ddllgrtrans when another transport header is chosen in ddlhdrtrans.
    /// </summary>
    protected void ddlhdrtrans_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            loadTransportLedger();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Hides the alert image; lbl_alert keeps its text until it is next set.
    /// </summary>
    protected void btn_alertclose_Click(object sender, EventArgs e)
    {
        try
        {
            imgAlert.Visible = false;
        }
        catch (Exception ex)
        {
        }
    }



    /// <summary>
    /// Fills ddlhdrtrans for the college (collegecode1 unless ddlcollege has items) and chains to
    /// loadTransportLedger only when headers are found.
    /// </summary>
    public void loadTransportHeader()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddlhdrtrans.Items.Clear();
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(collegecode) + "'";
            ds = d2.select_method_wo_parameter(selectQ, "Text");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ddlhdrtrans.DataSource = ds;
                ddlhdrtrans.DataTextField = "HeaderName";
                ddlhdrtrans.DataValueField = "HeaderPK";
                ddlhdrtrans.DataBind();
                loadTransportLedger();
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Fills ddllgrtrans with the LedgerMode 0 ledgers under the header selected in ddlhdrtrans.
    /// </summary>
    public void loadTransportLedger()
    {
        try
        {
            Convert.ToString(Session["usercode"]);
            string collegecode = collegecode1;
            if (ddlcollege.Items.Count > 0)
            {
                collegecode = ddlcollege.SelectedItem.Value;
            }
            ddllgrtrans.Items.Clear();
            if (ddlhdrtrans.Items.Count > 0)
            {
                string selectQ = "SELECT distinct LedgerPK,LedgerName FROM FM_LedgerMaster L WHERE  l.LedgerMode=0   AND L.CollegeCode = '" + EscapeSql(collegecode) + "' and L.HeaderFK in ('" + EscapeSql(ddlhdrtrans.SelectedItem.Value) + "')";
                ds = d2.select_method_wo_parameter(selectQ, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ddllgrtrans.DataSource = ds;
                    ddllgrtrans.DataTextField = "LedgerName";
                    ddllgrtrans.DataValueField = "LedgerPK";
                    ddllgrtrans.DataBind();
                }

            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// For each user selected in ddluser, writes master_settings rows keyed by usercode or by
    /// group_code. For every selected degree it stores the exam year and month under one of three
    /// setting names, and it stores one result-publish year and month per user. Each setting is
    /// deleted first and written back only when values are chosen, so clearing a dropdown removes
    /// the stored setting.
    /// </summary>
    protected void btnexamsave_Click(object sender, EventArgs e)
    {
        try
        {

            string degreecode = string.Empty;
            if (cblDegree.Items.Count > 0)
            {
                // The selected degree values come back comma-joined. If none are selected, Split
                // below returns a single empty string, so the loop runs once with template ''.
                degreecode = getCblSelectedValueNew(cblDegree);
            }
            string examyearmonth = string.Empty;
            // When neither the application nor the mark-entry radio is checked, the valuation
            // setting name is used.
            if (rbdApplication.Checked == true)
            {
                examyearmonth = "Exam year and month for Application";
            }
            else if (rbdMarkEntry.Checked == true)
            {
                examyearmonth = "Exam year and month for mark";
            }
            else
            {
                examyearmonth = "Exam year and month Valuation";
            }
            for (int g = 0; g < ddluser.Items.Count; g++)
            {
                if (ddluser.Items[g].Selected == true)
                {
                    string delterm = string.Empty;
                    selected_userid = ddluser.Items[g].Text;
                    // Convert.ToInt16 throws on non-numeric values or on values outside -32768 to
                    // 32767. The catch then shows the exception text, and users already processed
                    // stay saved.
                    selected_usercode = Convert.ToInt16(ddluser.Items[g].Value);
                    // If neither radio is checked, strusergruop keeps whatever value the page
                    // field already holds.
                    if (rdb_ind.Checked == true)
                    {
                        strusergruop = "usercode";
                    }
                    else if (rdb_grp.Checked == true)
                    {
                        strusergruop = "group_code";
                    }
                    string[] values = degreecode.Split(',');
                    for (int value = 0; value < values.Length; value++)
                    {
                        string template = EscapeSql(values[value]);
                        // The old row for this setting, user and degree is removed before any new
                        // value is written.
                        delterm = "delete from master_settings where settings='" + examyearmonth + "' and " + strusergruop + "='" + selected_usercode + "' and template='" + template + "'";
                        dasri.update_method_wo_parameter(delterm, "text");
                        // Both the year and the month must be non-blank and not "0"; otherwise the
                        // delete above leaves this degree with no setting.
                        if (ddlemyear.Text.Trim() != "" && ddlemyear.Text.Trim() != "0" && ddlemmonth.Text.Trim() != "" && ddlemmonth.Text != "0".Trim())
                        {
                            // The value is stored as the selected year and month values joined by
                            // a comma, year first.
                            string examyearandmonth = EscapeSql(ddlemyear.SelectedValue + "," + ddlemmonth.SelectedValue);
                            delterm = "if Exists (select value from master_settings where settings='" + examyearmonth + "' and " + strusergruop + "='" + selected_usercode + "' and template='" + template + "') Update master_settings set value='" + examyearandmonth + "',template='" + template + "' where settings='" + examyearmonth + "' and " + strusergruop + "='" + selected_usercode + "' and template='" + template + "'" +
                            "  else insert into master_settings(settings,value," + strusergruop + ",template) values('" + examyearmonth + "','" + examyearandmonth + "','" + selected_usercode + "','" + template + "')";
                            dasri.update_method_wo_parameter(delterm, "text");
                        }
                    }

                    // The result-publish setting has no template, so it is reset once per user,
                    // outside the degree loop.
                    delterm = "delete from master_settings where settings='Exam year and month Result Publish' and " + strusergruop + "='" + selected_usercode + "'";
                    dasri.update_method_wo_parameter(delterm, "text");
                    if (ddlExamYearResult.Items.Count > 0 && ddlExamMonthResult.Items.Count > 0)
                    {
                        string examMonth = ddlExamMonthResult.SelectedValue.Trim();
                        string examYear = ddlExamYearResult.SelectedValue.Trim();
                        string examyearandmonthResult = EscapeSql(examYear + "," + examMonth);
                        // Both parts must be non-empty and not "0" before the result-publish row
                        // is written again.
                        if (!string.IsNullOrEmpty(examMonth) && !string.IsNullOrEmpty(examYear) && examYear.Trim() != "0" && examMonth.Trim() != "0")
                        {
                            delterm = "if Exists (select value from master_settings where settings='Exam year and month Result Publish' and " + strusergruop + "='" + selected_usercode + "') Update master_settings set value='" + examyearandmonthResult + "' where settings='Exam year and month Result Publish' and " + strusergruop + "='" + selected_usercode + "' else insert into master_settings(settings,value," + strusergruop + ") values('Exam year and month Result Publish','" + examyearandmonthResult + "','" + selected_usercode + "')";
                            dasri.update_method_wo_parameter(delterm, "text");
                        }
                    }

                    // The success message is set for each processed user; if no user is selected,
                    // no message appears.
                    imgAlert.Visible = true;
                    lbl_alert.Text = "Saved successfully";
                }
            }

        }
        catch (Exception ex)
        {
            // Any exception ends the loop, and its full text is shown in coemrksheeterror instead
            // of the alert.
            coemrksheeterror.Text = ex.ToString();
            coemrksheeterror.Visible = true;
        }
    }

    #region About Email Id(ID generation)
    private bool IsValidEmailId(string InputEmail, ref string validemail)
    {
        try
        {
            string strRegex = "^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,3})+)$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
            System.Text.RegularExpressions.Match mcemail = re.Match(InputEmail);
            if (mcemail.Success)
            {
                validemail = InputEmail;
                return true;
            }
            else
            {
                validemail = InputEmail;
                return false;
            }
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Accepts exactly ten ASCII digits: "0123456789" passes, while eleven digits, spaces or a
    /// leading "+" fail. validMob receives the input whatever the result.
    /// </summary>
    private bool IsValidMobNo(string InputMob, ref string validMob)
    {
        try
        {
            string strRegex = "^[0-9]{10}$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
            System.Text.RegularExpressions.Match mc = re.Match(InputMob);
            if (mc.Success)
            {
                validMob = InputMob;
                return true;
            }
            else
            {
                validMob = InputMob;
                return false;
            }
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    #endregion 

    //For Load Application Header
    protected void loadchallanHeader()
    {
        // Reads headers through dasri rather than d2 and clears both the header and the ledger
        // dropdowns. If no rows come back, the two are left empty; ledgers are not loaded here.
        try
        {
            string selectQ = "SELECT distinct HeaderPK,HeaderName FROM FM_HeaderMaster H WHERE CollegeCode = '" + EscapeSql(ddlcollege.SelectedValue) + "'";
            DataSet dschallanheader = dasri.select_method_wo_parameter(selectQ, "Text");
            ddleappheader.Items.Clear();
            ddleappledger.Items.Clear();
            if (dschallanheader.Tables.Count > 0 && dschallanheader.Tables[0].Rows.Count > 0)
            {
                ddleappheader.DataSource = dschallanheader;
                ddleappheader.DataTextField = "HeaderName";
                ddleappheader.DataValueField = "HeaderPK";
                ddleappheader.DataBind();
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Doubles every single quote so a value can sit inside a quoted T-SQL literal: "it's" becomes
    /// "it''s". A null becomes an empty string, which the queries above then compare as ''.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }
}

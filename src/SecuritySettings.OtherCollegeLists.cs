/*
 * Fills the "other college" selectors on the security settings page: a dropdown of colleges, then
 * check-box lists of finance years, headers and ledgers read from the database for the college
 * chosen there. Choosing a college runs one handler that reloads every dependent list. The ledger
 * list is built from whichever headers are ticked, so headers must be bound and selected before
 * ledgers load. Each check-box list is paired with an "all" check box and a caption text box, and
 * two shared helpers keep the three in step, one driven by the check box and one by the list. Most
 * methods catch their own exceptions; the selection helpers then return an empty result, and the
 * rest leave controls as they were when the error hit.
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
using DravanoDataAccess;
using System.Collections.Generic;
using System.Text;
using System.Web.Services;
using Farpoint = FarPoint.Web.Spread;

public partial class SecuritySettings : System.Web.UI.Page
{
    #region Other College

    /// <summary>
    /// Resets the finance year selector and rebinds it with the years of the college chosen in
    /// ddl_otColleges. Each label is the start and end dates in style 103 (dd/mm/yyyy) joined by a
    /// hyphen, and each value is FinYearPK.
    /// </summary>
    public void loadfinyearOtCol()
    {
        try
        {
            // The reset comes before the query, so when no college exists or no rows come back the
            // list stays empty under the plain caption.
            txt_OtColfin.Text = "Finance Year";
            chk_finOt.Checked = false;
            chkl_finOt.Items.Clear();
            if (ddl_otColleges.Items.Count > 0)
            {
                string otcol = ddl_otColleges.SelectedItem.Value.Trim();
                // Single quotes in the college code are doubled so that a quote inside the value
                // cannot end the SQL string literal.
                string strfy = "select (CONVERT(varchar(20), FinYearStart,103)+'-'+ CONVERT(varchar(20), FinYearEnd,103)) as financialyear,FinYearPK,FinYearName FROM FM_FinYearMaster  where CollegeCode='" + otcol.Replace("'", "''") + "' ";
                ds.Clear();
                ds = d2.select_method_wo_parameter(strfy, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    chkl_finOt.DataSource = ds;
                    chkl_finOt.DataTextField = "financialyear";
                    chkl_finOt.DataValueField = "FinYearPK";
                    chkl_finOt.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Follows the same steps as the finance year loader, but for headers: the text is HeaderName
    /// and the value is HeaderPK.
    /// </summary>
    public void loadheaderOtCol()
    {
        try
        {
            chkl_headOt.Items.Clear();
            txt_OtColhdr.Text = "Header";
            chk_headOt.Checked = false;
            if (ddl_otColleges.Items.Count > 0)
            {
                string otcol = ddl_otColleges.SelectedItem.Value.Trim();
                string strhead = "select HeaderPK,HeaderName  from FM_HeaderMaster  where CollegeCode='" + otcol.Replace("'", "''") + "' ";
                ds.Clear();
                ds = d2.select_method_wo_parameter(strhead, "Text");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    chkl_headOt.DataSource = ds;
                    chkl_headOt.DataTextField = "HeaderName";
                    chkl_headOt.DataValueField = "HeaderPK";
                    chkl_headOt.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Loads only the ledgers under the headers currently ticked in chkl_headOt for the chosen
    /// college, so it must run after the header list is bound and its selection set.
    /// </summary>
    public void loadledOtCol()
    {
        try
        {
            txt_OtColLdg.Text = "Ledger";
            chk_ledgOt.Checked = false;
            chkl_ledgOt.Items.Clear();
            if (ddl_otColleges.Items.Count > 0)
            {
                string otcol = ddl_otColleges.SelectedItem.Value.Trim();
                // Each selected header value has its quotes doubled, and the values are joined by
                // "','" to sit between the outer quotes of the IN list; headers 4 and 9 give IN
                // ('4','9'). With no header ticked, the list becomes IN ('').
                string headsel = string.Join("','", GetSelectedItemsValueList(chkl_headOt).Select(v => v.Replace("'", "''")));
                string strlegHd = "select LedgerPK,LedgerName  from FM_LedgerMaster where HeaderFK in ('" + headsel + "') and CollegeCode='" + otcol.Replace("'", "''") + "'";
                ds.Clear();
                ds = d2.select_method_wo_parameter(strlegHd, "Text");

                // When no ledger matches, the list stays empty because it was cleared above.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    chkl_ledgOt.DataSource = ds;
                    chkl_ledgOt.DataTextField = "LedgerName";
                    chkl_ledgOt.DataValueField = "LedgerPK";
                    chkl_ledgOt.DataBind();
                }
                else
                {
                    chk_ledgOt.Checked = false;
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    //Other College

    protected void ddl_otCol_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Every loader reads ddl_otColleges itself. The header load must come before the
            // ledger load because the ledger query uses the header selection.
            loadfinyearOtCol();
            loadheaderOtCol();
            loadledOtCol();
            loadTransportHeaderot();
            loadTransportLedgerot();

            loadFineHeaderot();
            loadFineLedgerot();

            loadReadmHdFine();
            loadReadmLdFine();
            loadOtherJrHed();
            bindBtchO();
            // These binders take the selected college code as an argument instead of reading the
            // dropdown themselves.
            binddegO(ddl_otColleges.SelectedValue);
            binddeptO(ddl_otColleges.SelectedValue);
            bindBtchRO();
            binddegRO(ddl_otColleges.SelectedValue);
            binddeptRO(ddl_otColleges.SelectedValue);

            loadUserRightsOtCol();
        }
        catch (Exception ex)
        {
        }
    }

    protected void chk_finOt_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // The check box drives the list here, ticking or unticking every finance year.
            CallCheckBoxChangedEvent(chkl_finOt, chk_finOt, txt_OtColfin, "Finance Year");
        }
        catch (Exception ex)
        {
        }
    }

    protected void chkl_finOt_OnIndexChange(object sender, EventArgs e)
    {
        try
        {
            CallCheckBoxListChangedEvent(chkl_finOt, chk_finOt, txt_OtColfin, "Finance Year");
        }
        catch (Exception ex)
        {
        }
    }

    protected void chk_headOt_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // A header change changes which ledgers exist. So the ledger list is reloaded, all of
            // its items are ticked, and then the ledger caption and check box are synced.
            CallCheckBoxChangedEvent(chkl_headOt, chk_headOt, txt_OtColhdr, "Header");

            loadledOtCol();
            for (int i = 0; i < chkl_ledgOt.Items.Count; i++)
            {
                chkl_ledgOt.Items[i].Selected = true;
            }

            // loadledOtCol resets the ledger caption to the plain "Ledger" and unticks its box, so
            // this final sync is what shows the count and ticks the box again.
            CallCheckBoxListChangedEvent(chkl_ledgOt, chk_ledgOt, txt_OtColLdg, "Ledger");
        }
        catch (Exception ex)
        {
        }
    }

    protected void chkl_headOt_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Does the same as the header check box handler, but is triggered by the list itself,
            // so the header state is recomputed from the list rather than forced.
            CallCheckBoxListChangedEvent(chkl_headOt, chk_headOt, txt_OtColhdr, "Header");

            loadledOtCol();
            for (int i = 0; i < chkl_ledgOt.Items.Count; i++)
            {
                chkl_ledgOt.Items[i].Selected = true;
            }

            CallCheckBoxListChangedEvent(chkl_ledgOt, chk_ledgOt, txt_OtColLdg, "Ledger");
        }
        catch (Exception ex)
        {
        }
    }

    protected void chk_ledgOt_OnCheckedChanged(object sender, EventArgs e)
    {
        try
        {
            CallCheckBoxChangedEvent(chkl_ledgOt, chk_ledgOt, txt_OtColLdg, "Ledger");
        }
        catch (Exception ex)
        {
        }
    }

    protected void chkl_ledgOt_Indexchanged(object sender, EventArgs e)
    {
        try
        {
            CallCheckBoxListChangedEvent(chkl_ledgOt, chk_ledgOt, txt_OtColLdg, "Ledger");
        }
        catch (Exception ex)
        {
        }
    }
    protected void cb_otCol_CheckedChanged(object sender, EventArgs e)
    {
    }

    #endregion

    #region CheckBoxEvents

    //CheckBox & CheckBoxList Events
    private string GetSelectedItemsValue(CheckBoxList cblSelected)
    {
        //Returns CheckBoxList Selected Items(Value) as string[comma separated]

        StringBuilder stbSelected = new StringBuilder();

        // Joins selected values with commas; ticking values 2 and 5 gives "2,5". No leading comma
        // appears because the separator is added only once the builder is non-empty.
        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected == true)
                {
                    if (stbSelected.Length == 0)
                    {
                        stbSelected.Append(cblSelected.Items[i].Value);
                    }
                    else
                    {
                        stbSelected.Append("," + cblSelected.Items[i].Value);
                    }
                }
            }
        }
        catch
        {
            // On any exception the partial result is discarded, so callers get an empty string
            // rather than a truncated list.
            stbSelected.Clear();
        }

        return stbSelected.ToString();
    }

    /// <summary>
    /// Works like GetSelectedItemsValue but separates with "','" so the result can sit inside outer
    /// quotes. Values 2 and 5 give 2','5, which reads '2','5' once wrapped.
    /// </summary>
    private string GetSelectedItemsValueAsString(CheckBoxList cblSelected)
    {
        //Returns CheckBoxList Selected Items(Value) as string
        StringBuilder stbSelected = new StringBuilder();

        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected == true)
                {
                    if (stbSelected.Length == 0)
                    {
                        stbSelected.Append(cblSelected.Items[i].Value);
                    }
                    else
                    {
                        stbSelected.Append("','" + cblSelected.Items[i].Value);
                    }
                }
            }
        }
        catch
        {
            stbSelected.Clear();
        }

        return stbSelected.ToString();
    }

    /// <summary>
    /// Builds the same quoted-separator string as the method above, but from item texts instead of
    /// values.
    /// </summary>
    private string GetSelectedItemsText(CheckBoxList cblSelected)
    {
        //Returns CheckBoxList Selected Items(Text) as string
        StringBuilder stbSelected = new StringBuilder();

        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected == true)
                {
                    if (stbSelected.Length == 0)
                    {
                        stbSelected.Append(cblSelected.Items[i].Text);
                    }
                    else
                    {
                        stbSelected.Append("','" + cblSelected.Items[i].Text);
                    }
                }
            }
        }
        catch
        {
            stbSelected.Clear();
        }

        return stbSelected.ToString();
    }

    /// <summary>
    /// Returns selected values in list order; loadledOtCol escapes and joins these for its IN
    /// clause.
    /// </summary>
    private List<string> GetSelectedItemsValueList(CheckBoxList cblSelected)
    {
        //Returns CheckBoxList Selected Items(Value) as List<string>
        List<string> lstValue = new List<string>();

        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected == true)
                {
                    lstValue.Add(cblSelected.Items[i].Value);
                }
            }
        }
        catch
        {
            lstValue.Clear();
        }

        return lstValue;
    }

    private List<string> GetSelectedItemsTextList(CheckBoxList cblSelected)
    {
        //Returns CheckBoxList Selected Items(Text) as List<string>
        List<string> lstValue = new List<string>();

        try
        {
            for (int i = 0; i < cblSelected.Items.Count; i++)
            {
                if (cblSelected.Items[i].Selected == true)
                {
                    lstValue.Add(cblSelected.Items[i].Text);
                }
            }
        }
        catch
        {
            lstValue.Clear();
        }

        return lstValue;
    }

    /// <summary>
    /// Returns every item's value whether selected or not.
    /// </summary>
    private List<string> GetItemsValueList(CheckBoxList cblItems)
    {
        //Returns CheckBoxList  Items(Value) as List<string>
        List<string> lstValue = new List<string>();

        try
        {
            for (int i = 0; i < cblItems.Items.Count; i++)
            {
                lstValue.Add(cblItems.Items[i].Value);
            }
        }
        catch
        {
            lstValue.Clear();
        }

        return lstValue;
    }

    //CheckBoxes Text,SelectionChange
    private void CallCheckBoxChangedEvent(CheckBoxList cbl, CheckBox cb, TextBox tb, string dispString)
    {
        // When the box is ticked, every item is selected and the caption shows the total, for
        // example "Ledger(12)" for twelve items. When it is unticked, every item is cleared and
        // the caption is the plain label with no count.
        try
        {
            tb.Text = dispString;

            if (cb.Checked == true)
            {
                for (int i = 0; i < cbl.Items.Count; i++)
                {
                    cbl.Items[i].Selected = true;
                }

                tb.Text = dispString + "(" + cbl.Items.Count + ")";
            }
            else
            {
                for (int i = 0; i < cbl.Items.Count; i++)
                {
                    cbl.Items[i].Selected = false;
                }
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Recomputes state from the list: it counts the selected items, shows the count in the
    /// caption, and ticks the all box only when every item is selected. For example, 3 of 5 gives
    /// "Header(3)" with the box unticked, while 5 of 5 ticks it. An empty list counts 0 of 0, so
    /// the box ends ticked and the caption reads "(0)".
    /// </summary>
    private void CallCheckBoxListChangedEvent(CheckBoxList cbl, CheckBox cb, TextBox tb, string dispString)
    {
        try
        {
            cb.Checked = false;
            tb.Text = dispString;
            int seleCount = 0;

            for (int i = 0; i < cbl.Items.Count; i++)
            {
                if (cbl.Items[i].Selected == true)
                {
                    seleCount++;
                }
            }

            tb.Text = dispString + "(" + seleCount + ")";

            if (seleCount == cbl.Items.Count)
            {
                cb.Checked = true;
            }
        }
        catch (Exception ex)
        {

        }
    }

    #endregion

    /// <summary>
    /// Binds ddl_otColleges with every college in collinfo, showing the acronym and using the
    /// college code as the value. It then drops the college selected in ddlcollege so that college
    /// cannot also be picked here, and passes sender and e on to the change handler.
    /// </summary>
    private void loadOtherCOlleges(Object sender, EventArgs e)
    {
        try
        {
            string strsqlOth = "select distinct coll_acronymn,college_code from collinfo order by coll_acronymn";
            DataSet dsOth = dasri.select_method_wo_parameter(strsqlOth, "Text");
            if (dsOth.Tables[0].Rows.Count > 0)
            {
                ddl_otColleges.DataSource = dsOth;
                ddl_otColleges.DataValueField = "college_code";
                ddl_otColleges.DataTextField = "coll_acronymn";
                ddl_otColleges.DataBind();
                for (int i = 0; i < ddl_otColleges.Items.Count; i++)
                {
                    if (ddl_otColleges.Items[i].Value.Trim() == ddlcollege.SelectedItem.Value.Trim())
                    {
                        ddl_otColleges.Items.RemoveAt(i);
                    }
                }
                // The dependent lists are loaded only when collinfo returned rows; otherwise they
                // keep their earlier contents.
                ddl_otCol_CheckedChanged(sender, e);
            }
        }
        catch (Exception ex)
        {

        }
    }
}

/*
 * Loads one college's finance rights and settings for each user selected in ddluser into this
 * page's check lists, drop-downs and check boxes, and also drives the grade-classification grid
 * FpSpread1. loadUserRightsOtCol reads privilege tables and New_InsSettings rows keyed by the page
 * field selected_usercode and the college chosen in ddl_otColleges, then marks the matching list
 * items and rewrites the summary text boxes. On the classification side, a change of education
 * level first rebuilds the batch-year list through BindClassifyBatchYear and then rebinds the
 * grid. A change of batch year only rebinds the grid, and the add-row button extends the grid by
 * one row that continues from the previous row's upper bound. The grid handlers and
 * drp_edu_SelectedIndexChanged reuse the shared DataSet field dsbindv, disposing and resetting it
 * before each query.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class SecuritySettings : System.Web.UI.Page
{


    /// <summary>
    /// Runs only when ddl_otColleges has items. Each selected user in ddluser rewrites the same
    /// controls, so with several users selected, the controls that get reset show the last user
    /// processed. Selections on chkl_finOt and chkl_headOt are only added, never cleared, while
    /// rows exist. Any exception lands in the empty catch, which stops the load at that point and
    /// leaves the later sections as they were.
    /// </summary>
    private void loadUserRightsOtCol()
    {
        try
        {
            if (ddl_otColleges.Items.Count > 0)
            {
                string coll_Code = ddl_otColleges.SelectedItem.Value.Trim();
                for (int usr = 0; usr < ddluser.Items.Count; usr++)
                {
                    if (ddluser.Items[usr].Selected == true)
                    {
                        // The user code is stored in the page field so every query in this pass
                        // filters on it. Convert.ToInt16 throws for a non-numeric value or one
                        // outside -32768 to 32767, and that ends the whole load.
                        selected_usercode = Convert.ToInt16(ddluser.Items[usr].Value);
                        string selQ = "select FinYearFK from FS_FinYearPrivilage where UserCode in('" + selected_usercode + "') and collegecode='" + coll_Code + "'";
                        ds.Clear();
                        ds = d2.select_method_wo_parameter(selQ, "Text");

                        string usr_FinYearPri = string.Empty;
                        string opt_FinYearNo = string.Empty;
                        string headerPri = string.Empty;
                        string opt_headerNo = string.Empty;

                        DataSet1 dsset = new DataSet1();
                        // Each FinYearFK row marks the chkl_finOt item with the same value. Items
                        // that are already selected stay selected, because nothing clears them in
                        // this branch.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
                            {
                                usr_FinYearPri = Convert.ToString(ds.Tables[0].Rows[row]["FinYearFK"]);
                                for (int yr = 0; yr < chkl_finOt.Items.Count; yr++)
                                {
                                    opt_FinYearNo = chkl_finOt.Items[yr].Value;
                                    if (opt_FinYearNo == usr_FinYearPri)
                                    {
                                        chkl_finOt.Items[yr].Selected = true;
                                    }
                                }

                                // The count is recomputed after every row, so the text box ends up
                                // with the final total. For example, three rows that each match a
                                // different item, with nothing selected beforehand, give "
                                // Financial Year(3)".
                                int finCnt = 0;
                                for (int yr = 0; yr < chkl_finOt.Items.Count; yr++)
                                {
                                    if (chkl_finOt.Items[yr].Selected == true)
                                    {
                                        finCnt = finCnt + 1;
                                    }
                                }
                                txt_OtColfin.Text = " Financial Year(" + finCnt.ToString() + ")";
                            }
                        }
                        else
                        {
                            // With no granted years, every year is unticked and the caption loses
                            // its count.
                            for (int yr = 0; yr < chkl_finOt.Items.Count; yr++)
                            {
                                chkl_finOt.Items[yr].Selected = false;
                            }
                            txt_OtColfin.Text = "Financial Year";
                        }

                        selQ = "select HeaderFK from FS_HeaderPrivilage where UserCode in('" + selected_usercode + "') and collegecode='" + coll_Code + "'";
                        ds.Clear();
                        ds = d2.select_method_wo_parameter(selQ, "Text");
                        // Header privileges follow the same pattern as financial years: each
                        // HeaderFK row marks the matching chkl_headOt item, and the caption
                        // carries the running total.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
                            {
                                headerPri = Convert.ToString(ds.Tables[0].Rows[row]["HeaderFK"]);
                                for (int yr = 0; yr < chkl_headOt.Items.Count; yr++)
                                {
                                    opt_headerNo = chkl_headOt.Items[yr].Value;
                                    if (opt_headerNo == headerPri)
                                    {
                                        chkl_headOt.Items[yr].Selected = true;
                                    }
                                }

                                int headCnt = 0;
                                for (int yr = 0; yr < chkl_headOt.Items.Count; yr++)
                                {
                                    if (chkl_headOt.Items[yr].Selected == true)
                                    {
                                        headCnt = headCnt + 1;
                                    }
                                }
                                txt_OtColhdr.Text = "Header (" + headCnt.ToString() + ")";
                            }

                            //load ledger
                            loadledOtCol();
                            chk_ledgOt.Checked = false;
                            txt_OtColLdg.Text = "Ledger";
                            if (chkl_ledgOt.Items.Count > 0)
                            {
                                // Each ledger item costs two lookups: one for the ledger's
                                // HeaderFK, and one for a privilege row matching user, college,
                                // ledger and that header. A result of "" or "0" counts as not
                                // granted. For example, 5 items with 3 granted give "Ledger(3)"
                                // and leave the select-all box unchecked, while 5 of 5 checks it.
                                int hhg = 0;
                                for (int ik = 0; ik < chkl_ledgOt.Items.Count; ik++)
                                {
                                    string ledval = chkl_ledgOt.Items[ik].Value;
                                    string headfk = d2.GetFunction("select HeaderFK from FM_LedgerMaster where LedgerPK='" + ledval + "' ");
                                    string chkledgmay = d2.GetFunction("select * from FS_LedgerPrivilage where UserCode='" + selected_usercode + "'  and CollegeCode='" + coll_Code + "'  and LedgerFK='" + ledval + "' and headerfk='" + headfk + "'").Trim();
                                    if (chkledgmay == "" || chkledgmay == "0")
                                    {
                                        chkl_ledgOt.Items[ik].Selected = false;
                                    }
                                    else
                                    {
                                        chkl_ledgOt.Items[ik].Selected = true;
                                        hhg = hhg + 1;
                                    }

                                }
                                if (hhg == chkl_ledgOt.Items.Count)
                                {
                                    chk_ledgOt.Checked = true;
                                }
                                txt_OtColLdg.Text = "Ledger(" + hhg + ")";
                            }
                        }
                        else
                        {
                            // With no header rows, headers are unticked, but the ledger list,
                            // chk_ledgOt and txt_OtColLdg are left as they were.
                            for (int yr = 0; yr < chkl_headOt.Items.Count; yr++)
                            {
                                chkl_headOt.Items[yr].Selected = false;
                            }
                            txt_OtColhdr.Text = "Header";
                        }

                        #region Transport Ledger
                        // The stored value is read as a comma pair, header then ledger, and "0"
                        // means nothing is stored. A value without a comma makes Split(',')[1]
                        // throw, which ends the load and skips every later section.
                        string SetQuery = " select LinkValue from New_InsSettings where LinkName='TransportLedgerValue'  and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "'";
                        string strvalue = d2.GetFunction(SetQuery);
                        if (strvalue != "0")
                        {
                            if (ddl_otTransHeader.Items.Count > 0)
                            {
                                for (int sd = 0; sd < ddl_otTransHeader.Items.Count; sd++)
                                {
                                    // The loop does not break, so the last matching item wins. If
                                    // no item matches, the current selection is kept.
                                    if (ddl_otTransHeader.Items[sd].Value == strvalue.Split(',')[0])
                                        ddl_otTransHeader.SelectedIndex = sd;
                                }
                                // The ledger is matched only after loadTransportLedgerot has run,
                                // against whatever items it leaves in ddl_otTransLedger, so the
                                // header must be selected first.
                                loadTransportLedgerot();
                                if (ddl_otTransLedger.Items.Count > 0)
                                {
                                    for (int row = 0; row < ddl_otTransLedger.Items.Count; row++)
                                    {
                                        if (ddl_otTransLedger.Items[row].Value == strvalue.Split(',')[1])
                                            ddl_otTransLedger.SelectedIndex = row;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Journal Fee Ledger
                        // Journal fee ledger uses the same "header,ledger" comma format and the
                        // same order: header, then loadOtherJrLed, then ledger.
                        string SetQuery1 = " select LinkValue from New_InsSettings where LinkName='JournalFessSettings'  and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "'";
                        string strvalue1 = d2.GetFunction(SetQuery1);
                        if (strvalue1 != "0")
                        {
                            if (ddlOtherJrHed.Items.Count > 0)
                            {
                                for (int sd = 0; sd < ddlOtherJrHed.Items.Count; sd++)
                                {
                                    if (ddlOtherJrHed.Items[sd].Value == strvalue1.Split(',')[0])
                                        ddlOtherJrHed.SelectedIndex = sd;
                                }
                                loadOtherJrLed();
                                if (ddlOtherJrLed.Items.Count > 0)
                                {
                                    for (int row = 0; row < ddlOtherJrLed.Items.Count; row++)
                                    {
                                        if (ddlOtherJrLed.Items[row].Value == strvalue1.Split(',')[1])
                                            ddlOtherJrLed.SelectedIndex = row;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Transfer and Refund
                        string strvalue2 = string.Empty;
                        // The selection is cleared first, so only the digits found in the stored
                        // value end up ticked.
                        cbl_transferrefund.ClearSelection();
                        SetQuery = " select LinkValue from New_InsSettings where LinkName='Transfer and Refund Settings'  and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "'";
                        strvalue = d2.GetFunction(SetQuery);
                        // Contains tests for a substring, so the separator does not matter. For
                        // example, "1,3,5" ticks items 0, 2 and 4, and "12" ticks items 0 and 1.
                        // Ticking item N requires the list to have at least N+1 items; otherwise
                        // the index throws.
                        if (strvalue.Contains("1"))
                        {
                            cbl_transferrefund.Items[0].Selected = true;
                        }
                        if (strvalue.Contains("2"))
                        {
                            cbl_transferrefund.Items[1].Selected = true;
                        }
                        if (strvalue.Contains("3"))
                        {
                            cbl_transferrefund.Items[2].Selected = true;
                        }
                        if (strvalue.Contains("4"))
                        {
                            cbl_transferrefund.Items[3].Selected = true;
                        }

                        if (strvalue.Contains("5"))
                        {
                            cbl_transferrefund.Items[4].Selected = true;
                        }
                        #endregion

                        #region Cash Deposit Cumulative
                        // Only an exact "0" unticks the box; any other result, an empty string
                        // included, ticks it.
                        if (d2.GetFunction("select LinkValue from New_InsSettings where LinkName='Cash Deposit Cumulative' and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "'") == "0")
                        {
                            cbcontra.Checked = false;
                        }
                        else
                        {
                            cbcontra.Checked = true;
                        }
                        #endregion

                        #region Edit Receipt No
                        // Same rule as the cumulative deposit box: only an exact "0" leaves Edit
                        // Receipt No unchecked.
                        if (d2.GetFunction("select LinkValue from New_InsSettings where LinkName='EditReceiptNo' and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "'") == "0")
                        {
                            cbeditrcptno.Checked = false;
                        }
                        else
                        {
                            cbeditrcptno.Checked = true;
                        }
                        #endregion

                        #region  Fine Settings Old Student
                        strvalue2 = string.Empty;
                        // Collects the distinct degree values of the departments whose fine ledger
                        // setting matched, so the degree list can be ticked after the scan.
                        ArrayList sturesetOdegree = new ArrayList();

                        // Batch and department lists are rebound before scanning. The scan below
                        // only ever sets Selected to true on their items.
                        bindBtchO();
                        binddeptO(ddl_otColleges.SelectedItem.Value);

                        // Maps a department value to a degree value; below it is keyed by cblOdept
                        // values, and its values are compared with cblOdegree values.
                        Hashtable hatde = getDepartment(ddl_otColleges.SelectedItem.Value);

                        for (int row = 0; row < cblObatch.Items.Count; row++)
                        {
                            string batchvalue = cblObatch.Items[row].Value;
                            for (int row1 = 0; row1 < cblOdept.Items.Count; row1++)
                            {
                                string deptvalue = cblOdept.Items[row1].Value;

                                // There is one link name and one lookup per batch and department
                                // pair. For example, batch "2019" and department "45" give
                                // "2019-45-FineLedgerValue", and 6 batches by 20 departments make
                                // 120 lookups.
                                string SetnQry = batchvalue + "-" + deptvalue + "-FineLedgerValue";

                                SetQuery = " select LinkValue from New_InsSettings where LinkName='" + SetnQry + "'  and user_code ='" + selected_usercode + "' and college_code ='" + ddl_otColleges.SelectedItem.Value + "'";
                                strvalue2 = d2.GetFunction(SetQuery);
                                // The stored value is split on '~': part 2 is the header and part
                                // 3 the ledger. A value with fewer than four parts throws and ends
                                // the load.
                                if (strvalue2 != "0")
                                {
                                    if (ddl_otFineHeader.Items.Count > 0)
                                    {
                                        for (int sd = 0; sd < ddl_otFineHeader.Items.Count; sd++)
                                        {
                                            if (ddl_otFineHeader.Items[sd].Value == strvalue2.Split('~')[2])
                                                ddl_otFineHeader.SelectedIndex = sd;
                                        }

                                        // The fine ledger list is reloaded for every pair with a
                                        // stored value, so the two drop-downs finally show the
                                        // header and ledger of the last matching pair scanned.
                                        loadFineLedgerot();
                                        if (ddl_otFineLedger.Items.Count > 0)
                                        {
                                            for (int stu = 0; stu < ddl_otFineLedger.Items.Count; stu++)
                                            {
                                                if (ddl_otFineLedger.Items[stu].Value == strvalue2.Split('~')[3])
                                                {
                                                    ddl_otFineLedger.SelectedIndex = stu;

                                                    // The batch and department are ticked only when the
                                                    // stored ledger is found in the reloaded ledger
                                                    // list.
                                                    cblObatch.Items[row].Selected = true;
                                                    cblOdept.Items[row1].Selected = true;
                                                    if (hatde.ContainsKey(deptvalue))
                                                    {
                                                        string Odegvalue = Convert.ToString(hatde[deptvalue]);
                                                        if (!sturesetOdegree.Contains(Odegvalue))
                                                            sturesetOdegree.Add(Odegvalue);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        // Ticks each degree item whose value was collected; degrees not collected
                        // keep their current state.
                        if (sturesetOdegree.Count > 0)
                        {
                            for (int odg = 0; odg < sturesetOdegree.Count; odg++)
                            {
                                for (int odeg = 0; odeg < cblOdegree.Items.Count; odeg++)
                                {
                                    if (cblOdegree.Items[odeg].Value == Convert.ToString(sturesetOdegree[odg]))
                                    {
                                        cblOdegree.Items[odeg].Selected = true;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region  Fine Settings Regular Student
                        // Regular-student fines repeat the old-student scan with
                        // "-ReAdmissionFessSettings" link names, the cblOR* lists and the
                        // ddlreadmhdsnd and ddlreadmldsnd drop-downs, again with '~' parts 2 and
                        // 3.
                        strvalue2 = string.Empty;
                        ArrayList sturesetreg = new ArrayList();

                        bindBtchRO();
                        binddeptRO(ddl_otColleges.SelectedItem.Value);

                        Hashtable hatdereg = getDepartment(ddl_otColleges.SelectedItem.Value);

                        for (int row = 0; row < cblORbatch.Items.Count; row++)
                        {
                            string batchvalue = cblORbatch.Items[row].Value;
                            for (int row1 = 0; row1 < cblORdept.Items.Count; row1++)
                            {
                                string deptvalue = cblORdept.Items[row1].Value;

                                string SetnQry = batchvalue + "-" + deptvalue + "-ReAdmissionFessSettings";

                                SetQuery = " select LinkValue from New_InsSettings where LinkName='" + SetnQry + "'  and user_code ='" + selected_usercode + "' and college_code ='" + ddl_otColleges.SelectedItem.Value + "'";
                                strvalue2 = d2.GetFunction(SetQuery);
                                if (strvalue2 != "0")
                                {
                                    if (ddlreadmhdsnd.Items.Count > 0)
                                    {
                                        for (int sd = 0; sd < ddlreadmhdsnd.Items.Count; sd++)
                                        {
                                            if (ddlreadmhdsnd.Items[sd].Value == strvalue2.Split('~')[2])
                                                ddlreadmhdsnd.SelectedIndex = sd;
                                        }

                                        loadReadmLdFine();
                                        if (ddlreadmldsnd.Items.Count > 0)
                                        {
                                            for (int stu = 0; stu < ddlreadmldsnd.Items.Count; stu++)
                                            {
                                                if (ddlreadmldsnd.Items[stu].Value == strvalue2.Split('~')[3])
                                                {
                                                    ddlreadmldsnd.SelectedIndex = stu;

                                                    cblORbatch.Items[row].Selected = true;
                                                    cblORdept.Items[row1].Selected = true;
                                                    if (hatdereg.ContainsKey(deptvalue))
                                                    {
                                                        string deptvaluereg = Convert.ToString(hatdereg[deptvalue]);
                                                        if (!sturesetreg.Contains(deptvaluereg))
                                                            sturesetreg.Add(deptvaluereg);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        if (sturesetreg.Count > 0)
                        {
                            for (int odg = 0; odg < sturesetreg.Count; odg++)
                            {
                                for (int odeg = 0; odeg < cblORdegree.Items.Count; odeg++)
                                {
                                    if (cblORdegree.Items[odeg].Value == Convert.ToString(sturesetreg[odg]))
                                    {
                                        cblORdegree.Items[odeg].Selected = true;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Fine Duduct 
                        SetQuery = "select LinkValue from New_InsSettings where LinkName='FineFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "' ";
                        // The setting must parse as an integer: an empty or non-numeric result
                        // throws and skips every later section. Only 1 ticks the box.
                        int valu = Convert.ToInt32(d2.GetFunction(SetQuery));
                        if (valu == 1)
                        {
                            cbFineTypeSnd.Checked = true;
                        }
                        else
                        {
                            cbFineTypeSnd.Checked = false;
                        }
                        #endregion

                        #region Dues Consideration
                        // Parsed the same way as FineFeesType; only 1 ticks cbdeduct, and any
                        // other integer clears it.
                        SetQuery = "select LinkValue from New_InsSettings where LinkName='IncludeConcession' and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "' ";
                        valu = Convert.ToInt32(d2.GetFunction(SetQuery));
                        if (valu == 1)
                        {
                            cbdeduct.Checked = true;
                        }
                        else
                        {
                            cbdeduct.Checked = false;
                        }
                        #endregion

                        #region Reciept Settings
                        // All four boxes are reset first, so only the codes listed in the stored
                        // value end up ticked.
                        cbRcptStudO.Checked = false;
                        cbRcptStaffO.Checked = false;
                        cbRcptVendorO.Checked = false;
                        cbRcptOtherO.Checked = false;
                        string rcptVal = string.Empty;
                        SetQuery = "select LinkValue from New_InsSettings where LinkName='FinanceReceiptTabRights' and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "' ";
                        rcptVal = d2.GetFunction(SetQuery);
                        if (!string.IsNullOrEmpty(rcptVal) && rcptVal != "0")
                        {
                            // Codes are separated by '$'; for example, "1$3" ticks the student and
                            // vendor boxes. Integers outside 1 to 4 are ignored, but a non-numeric
                            // part throws.
                            string[] SpltVal = rcptVal.Split('$');
                            if (SpltVal.Length > 0)
                            {
                                for (int rt = 0; rt < SpltVal.Length; rt++)
                                {
                                    switch (Convert.ToInt32(SpltVal[rt]))
                                    {
                                        case 1:
                                            cbRcptStudO.Checked = true;
                                            break;
                                        case 2:
                                            cbRcptStaffO.Checked = true;
                                            break;
                                        case 3:
                                            cbRcptVendorO.Checked = true;
                                            break;
                                        case 4:
                                            cbRcptOtherO.Checked = true;
                                            break;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Payment Settings
                        // Payment tab rights use the same '$'-separated codes 1 to 4, mapped to
                        // the payment boxes.
                        cbPayStudO.Checked = false;
                        cbPayStaffO.Checked = false;
                        cbPayVendorO.Checked = false;
                        cbPayOtherO.Checked = false;
                        rcptVal = string.Empty;
                        SetQuery = "select LinkValue from New_InsSettings where LinkName='FinancePaymentTabRights' and user_code ='" + selected_usercode + "' and college_code ='" + coll_Code + "' ";
                        rcptVal = d2.GetFunction(SetQuery);
                        if (!string.IsNullOrEmpty(rcptVal) && rcptVal != "0")
                        {
                            string[] SpltVal = rcptVal.Split('$');
                            if (SpltVal.Length > 0)
                            {
                                for (int rt = 0; rt < SpltVal.Length; rt++)
                                {
                                    switch (Convert.ToInt32(SpltVal[rt]))
                                    {
                                        case 1:
                                            cbPayStudO.Checked = true;
                                            break;
                                        case 2:
                                            cbPayStaffO.Checked = true;
                                            break;
                                        case 3:
                                            cbPayVendorO.Checked = true;
                                            break;
                                        case 4:
                                            cbPayOtherO.Checked = true;
                                            break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
        }
        catch (Exception ex)
        {

        }
    }

    protected void txtuser_TextChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Appends one row to the classification grid. SaveChanges runs first, so cell text typed on
    /// the client is committed before the previous row is read. The row count is raised before any
    /// check, which puts the new row at RowCount-1 and the previous one at RowCount-2.
    /// </summary>
    protected void Button1_Click1(object sender, EventArgs e)
    {
        try
        {
            lblerrvel.Visible = false;
            FpSpread1.SaveChanges();
            FarPoint.Web.Spread.SheetView Sheetview1 = FpSpread1.Sheets[0];
            int rowCnt = 0, previousRow = 0;
            rowCnt = Sheetview1.RowCount;
            Sheetview1.RowCount = Sheetview1.RowCount + 1;

            FpSpread1.Sheets[0].ColumnCount = 5;
            lblerrvel.Visible = false;

            FpSpread1.Sheets[0].Columns[0].HorizontalAlign = HorizontalAlign.Center;
            FpSpread1.Sheets[0].Columns[1].HorizontalAlign = HorizontalAlign.Center;

            // Columns 0 and 1, From and To, accept only numbers from 0 to 100.
            FarPoint.Web.Spread.DoubleCellType mark = new FarPoint.Web.Spread.DoubleCellType();
            mark.FormatString = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals.ToString();
            mark.MaximumValue = 100;
            mark.MinimumValue = 0;
            mark.ErrorMessage = "Enter valid Number";
            FpSpread1.Sheets[0].Columns[0].CellType = mark;
            FpSpread1.Sheets[0].Columns[1].CellType = mark;

            // The batch-year column starts hidden and locked, and is shown below only when a real
            // batch is selected.
            FpSpread1.Sheets[0].Columns[4].Visible = false;
            FpSpread1.Sheets[0].Columns[4].Locked = true;

            previousRow = FpSpread1.Sheets[0].RowCount - 2;
            if (rowCnt != 0)
            {
                // From, To and Classification of the previous row must all be filled. Otherwise
                // the row just added is removed again and lblerrvel is shown. When they are
                // filled, the new From is the previous To plus 0.01; for example, a To of 59.5
                // gives a From of 59.51.
                if (FpSpread1.Sheets[0].Cells[previousRow, 1].Text != "" && FpSpread1.Sheets[0].Cells[previousRow, 0].Text != "" && FpSpread1.Sheets[0].Cells[previousRow, 2].Text != "")
                {
                    double beforeval = Convert.ToDouble(FpSpread1.Sheets[0].Cells[previousRow, 1].Text);
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].CellType = mark;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].Text = Convert.ToString(beforeval + 0.01);
                }
                else
                {
                    FpSpread1.Sheets[0].RowCount = FpSpread1.Sheets[0].RowCount - 1;
                    lblerrvel.Visible = true;
                }
            }
            else
            {
                // The first row of an empty grid starts with "00.00" in both From and To.
                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].CellType = mark;
                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].Text = "00.00";
                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 1].CellType = mark;
                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 1].Text = "00.00";
            }

            if (ddlBatchYear.Items.Count > 0)
            {
                string getVal = ddlBatchYear.SelectedValue.Trim();
                // "-1", "0", "all", "--select--" and an empty value count as no batch.
                // BindClassifyBatchYear puts a blank item with value "-1" first, so its default
                // selection falls into this case.
                if (!string.IsNullOrEmpty(getVal) && getVal.Trim().ToLower() != "-1" && getVal.Trim().ToLower() != "0" && getVal.Trim().ToLower() != "all" && getVal.Trim().ToLower() != "--select--")
                {
                    FpSpread1.Sheets[0].Columns[4].Visible = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 4].Text = getVal;
                }
                else
                {
                    FpSpread1.Sheets[0].Columns[4].Visible = false;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 4].Text = string.Empty;
                }
            }

            // The page size equals the row count, so all rows show on one page.
            FpSpread1.Sheets[0].PageSize = FpSpread1.Sheets[0].RowCount;
            FpSpread1.SaveChanges();

        }
        catch { }
    }

    /// <summary>
    /// Clears and then fills the CGPA and classification boxes from the first
    /// coe_classification_allpass row for the college and the education level's text; any further
    /// rows are not used.
    /// </summary>
    protected void drp_edu_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txt_cgpa.Text = "";
            txt_clasfi.Text = "";
            if (drp_edu.Items.Count > 0)
            {
                // dsbindv is a shared field, so it is disposed and reset before it takes this
                // query's result.
                dsbindv.Dispose();
                dsbindv.Reset();
                string qur2 = "select * from coe_classification_allpass where college_code=" + ddlcollege.SelectedItem.Value + " and edu_level='" + drp_edu.SelectedItem.Text + "'";
                dsbindv = dasri.select_method(qur2, ht, "");
                // Tables[0] is read without checking the table count, so a result with no tables
                // throws into the empty catch and leaves both boxes blank.
                if (dsbindv != null && dsbindv.Tables[0].Rows.Count > 0)
                {
                    txt_cgpa.Text = Convert.ToString(dsbindv.Tables[0].Rows[0]["cgpa"]);
                    txt_clasfi.Text = Convert.ToString(dsbindv.Tables[0].Rows[0]["classification"]);

                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Rebuilds ddlBatchYear from the batch years registered for the selected college and education
    /// level. Each filter is added only when its list has items, or, for the education level, a
    /// non-empty value. The list stays cleared and disabled unless the query returns rows.
    /// </summary>
    private void BindClassifyBatchYear()
    {
        try
        {
            lblerrvel.Visible = false;
            ddlBatchYear.Items.Clear();
            ddlBatchYear.Enabled = false;

            string selectQ = string.Empty;

            string clgcode = string.Empty;
            string edu_Level = string.Empty;

            if (ddlcollege.Items.Count > 0)
            {
                clgcode = " and r.college_code='" + ddlcollege.SelectedValue.Trim() + "'";
            }
            if (drp_edulevel.Items.Count > 0)
            {
                string getEdu = drp_edulevel.SelectedValue.Trim();
                if (!string.IsNullOrEmpty(getEdu))
                {
                    edu_Level = " and c.Edu_Level='" + getEdu + "'";
                }
            }

            // Joins registration to Degree, Course and Department so batches can be filtered by
            // the course's Edu_Level. Null, blank and "-1" batch years are excluded, and the
            // newest batch comes first.
            selectQ = "select distinct batch_year from registration r,Degree dg,Course c,Department dt where r.degree_code=dg.Degree_Code and dg.Course_Id=c.Course_Id and dg.Dept_Code=dt.Dept_Code and  ISNULL(r.batch_year,'')<>'' and r.batch_year<>'-1' " + clgcode + edu_Level + " order by batch_year desc";


            DataSet dsbtch = d2.select_method_wo_parameter(selectQ, "text");
            if (dsbtch.Tables.Count > 0 && dsbtch.Tables[0].Rows.Count > 0)
            {
                ddlBatchYear.DataSource = dsbtch;
                ddlBatchYear.DataTextField = "batch_year";
                ddlBatchYear.DataValueField = "batch_year";
                ddlBatchYear.DataBind();
                ddlBatchYear.Enabled = true;
                // A blank "-1" item is inserted at the top, so the default selection means all
                // batches.
                ddlBatchYear.Items.Insert(0, new System.Web.UI.WebControls.ListItem("", "-1"));
            }
        }
        catch { }
    }

    /// <summary>
    /// Runs after the education level changes. The batch list is rebuilt first, so the filter below
    /// sees its default "-1", or an empty list, and queries all batches. The grid is then cleared
    /// to zero rows and given its five headers again.
    /// </summary>
    protected void drp_edulevel_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            BindClassifyBatchYear();
            lblerrvel.Visible = false;
            FpSpread1.Sheets[0].RowCount = 0;
            FpSpread1.Sheets[0].RowHeader.Visible = false;
            FpSpread1.Sheets[0].ColumnCount = 5;
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 0].Text = "From";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Text = "To";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Classification";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 3].Text = "Grade";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 4].Text = "Batch_year";
            FpSpread1.Sheets[0].Columns[0].Width = 70;
            FpSpread1.Sheets[0].Columns[1].Width = 70;
            FpSpread1.CommandBar.Visible = false;

            FpSpread1.Sheets[0].Columns[4].Visible = false;
            FpSpread1.Sheets[0].Columns[4].Locked = true;

            string getBatchData = string.Empty;
            if (ddlBatchYear.Items.Count > 0)
            {
                string getBtch = ddlBatchYear.SelectedValue.Trim();
                if (!string.IsNullOrEmpty(getBtch) && getBtch.Trim().ToLower() != "-1" && getBtch.Trim().ToLower() != "0" && getBtch.Trim().ToLower() != "all" && getBtch.Trim().ToLower() != "--select--")
                {
                    FpSpread1.Sheets[0].Columns[4].Visible = true;
                    // With a real batch selected, the grid shows only rows for that batch, and the
                    // Batch_year column is made visible.
                    getBatchData = " and batch_year='" + getBtch + "'";
                }
            }

            dsbindv.Dispose();
            dsbindv.Reset();
            // batch_year is trimmed and null becomes '', so rows without a batch come back blank.
            // With no batch filter, the rows of every batch are returned together.
            string qur1 = "select frompoint,topoint,classification,grade,LTRIM(RTRIM(ISNULL(batch_year,''))) as Batch_year from coe_classification where collegecode='" + ddlcollege.SelectedItem.Value + "' and edu_level='" + drp_edulevel.SelectedItem.ToString() + "' " + getBatchData + "";
            dsbindv = dasri.select_method_wo_parameter(qur1, "");
            // The grid is bound only when rows come back; otherwise it stays empty with just its
            // headers.
            if (dsbindv.Tables.Count > 0 && dsbindv.Tables[0].Rows.Count > 0)
            {
                FpSpread1.DataSource = dsbindv;
                FpSpread1.DataBind();
                FpSpread1.Sheets[0].PageSize = FpSpread1.Sheets[0].RowCount;
                FpSpread1.SaveChanges();
            }
        }
        catch { }
    }

    /// <summary>
    /// Same rebinding as the education-level change, but without rebuilding the batch list, so the
    /// batch the user just picked filters the query. Choosing the blank item shows all batches and
    /// hides the Batch_year column.
    /// </summary>
    protected void ddlBatchYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            lblerrvel.Visible = false;
            FpSpread1.Sheets[0].RowCount = 0;
            FpSpread1.Sheets[0].RowHeader.Visible = false;
            FpSpread1.Sheets[0].ColumnCount = 5;
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 0].Text = "From";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Text = "To";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Classification";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 3].Text = "Grade";
            FpSpread1.Sheets[0].ColumnHeader.Cells[0, 4].Text = "Batch_year";
            FpSpread1.Sheets[0].Columns[0].Width = 70;
            FpSpread1.Sheets[0].Columns[1].Width = 70;
            FpSpread1.CommandBar.Visible = false;

            FpSpread1.Sheets[0].Columns[4].Visible = false;
            FpSpread1.Sheets[0].Columns[4].Locked = true;

            string getBatchData = string.Empty;
            if (ddlBatchYear.Items.Count > 0)
            {
                string getBtch = ddlBatchYear.SelectedValue.Trim();
                if (!string.IsNullOrEmpty(getBtch) && getBtch.Trim().ToLower() != "-1" && getBtch.Trim().ToLower() != "0" && getBtch.Trim().ToLower() != "all" && getBtch.Trim().ToLower() != "--select--")
                {
                    FpSpread1.Sheets[0].Columns[4].Visible = true;
                    getBatchData = " and batch_year='" + getBtch + "'";
                }
            }

            dsbindv.Dispose();
            dsbindv.Reset();
            string qur1 = "select frompoint,topoint,classification,grade,LTRIM(RTRIM(ISNULL(batch_year,''))) as Batch_year from coe_classification where collegecode='" + ddlcollege.SelectedItem.Value + "' and edu_level='" + drp_edulevel.SelectedItem.ToString() + "' " + getBatchData + "";
            dsbindv = dasri.select_method_wo_parameter(qur1, "");
            // As in the education-level handler, an empty result leaves the grid with zero rows
            // and only its headers.
            if (dsbindv.Tables.Count > 0 && dsbindv.Tables[0].Rows.Count > 0)
            {
                FpSpread1.DataSource = dsbindv;
                FpSpread1.DataBind();
                FpSpread1.Sheets[0].PageSize = FpSpread1.Sheets[0].RowCount;
                FpSpread1.SaveChanges();
            }
        }
        catch { }
    }
}

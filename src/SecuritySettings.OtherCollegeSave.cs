/*
 * Saves finance privileges and per-user finance settings for one other college, for every user or
 * group picked in the user list. The click handler first checks the allow-other-colleges box and
 * the college list. For each selected entry of ddluser it then mirrors the year, header and ledger
 * check lists into the FS_ privilege tables. It also writes a long run of flag, code-list and
 * composite values into New_InsSettings, one row into inssettings and several rights into
 * Master_Settings. Every statement is built as T-SQL text, with string inputs passed through
 * EscapeQuote, and sent one at a time through d2 or dasri; the shared fields selected_usercode,
 * userorgropcode and strusergruop are set for each entry before the statements that read them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using DravanoDataAccess;

public partial class SecuritySettings : System.Web.UI.Page
{
    #region Power college operations

    /// <summary>
    /// Handles the save button. Most writes use an "if exists ... update ... else insert" statement
    /// keyed by setting name, user code and college code, so saving again with the same choices
    /// rewrites the same rows instead of adding new ones. Each write is a separate call, and the
    /// handler opens no transaction of its own. When an exception stops it part-way, statements
    /// already sent for earlier users or earlier settings are not undone by this code.
    /// </summary>
    protected void btnOtCollSave_OnClick(object sender, EventArgs e)
    {
        // The alert image is shown before any check, so every exit path below, the catch included,
        // pairs it with a message in lbl_alert.
        imgAlert.Visible = true;
        try
        {
            // Becomes true only inside the per-user loop, once an entry's writes have run as far
            // as the receipt and payment tab section. If ddluser has items but none is selected,
            // the loop does nothing and the flag stays false. The user then sees "Not Saved" even
            // though no error occurred.
            bool boolCheck = false;
            // Nothing is written unless the allow-other-colleges box is ticked; otherwise the
            // handler only sets the prompt in the final else branch.
            if (cb_AllowOtCol.Checked)
            {
                if (ddl_otColleges.Items.Count > 0)
                {
                    // This code becomes the college_code or CollegeCode of every row written
                    // below, so all settings saved in one click belong to this one college. Its
                    // quotes are doubled so it can sit inside the quoted SQL literals.
                    string collegeCode = EscapeQuote(ddl_otColleges.SelectedItem.Value);
                    if (ddluser.Items.Count > 0)
                    {
                        // Walks every entry of ddluser, which can hold several selections. Each
                        // selected entry gets the complete set of writes below, so choosing three
                        // users sends the whole statement sequence three times, with only the user
                        // code changing.
                        for (int grpUser = 0; grpUser < ddluser.Items.Count; grpUser++)
                        {
                            if (ddluser.Items[grpUser].Selected == true)
                            {
                                // Convert.ToInt16 accepts only whole numbers from -32768 to 32767.
                                // A non-numeric or larger value throws, is caught below and shows
                                // "Try Later!.", after any statements already sent for earlier
                                // entries. The parsed number is later concatenated into the SQL
                                // text without quotes being doubled, since it holds only digits
                                // and a sign.
                                selected_usercode = Convert.ToInt16(ddluser.Items[grpUser].Value);

                                // These two radio buttons decide whether the saved rights apply to
                                // an individual user or to a group. They choose the column name
                                // and filter fragment used by the Master_Settings statements
                                // further down. The FS_ privilege tables and the New_InsSettings
                                // rows store the same number in their user column whichever button
                                // is chosen. If neither button is checked, these fields keep
                                // whatever values they already held.
                                if (rdb_ind.Checked == true)
                                {
                                    // Each filter fragment starts with " and " so it can be
                                    // appended directly after an existing where condition, as the
                                    // Master_Settings queries do with userorgropcode.
                                    userorgropcode = " and usercode='" + selected_usercode + "'";
                                    user_gropcode = " and user_code='" + selected_usercode + "'";
                                    usergroup = "  usercode='" + selected_usercode + "'";
                                    strusergruop = "usercode";
                                    struser_gruop = "user_code";
                                }
                                else if (rdb_grp.Checked == true)
                                {
                                    // In group mode both the filter fragment and the insert column
                                    // name become group_code. The number taken from ddluser is
                                    // then stored and matched as a group code in Master_Settings.
                                    userorgropcode = " and group_code='" + selected_usercode + "'";
                                    user_gropcode = " and group_code='" + selected_usercode + "'";
                                    usergroup = "  group_code='" + selected_usercode + "'";
                                    strusergruop = "group_code";
                                    struser_gruop = "group_code";
                                }

                                string yearcode = string.Empty;
                                #region finyear

                                // Every item of the year list is visited, not only the selected
                                // ones, so afterwards the privilege table matches the check list
                                // for this user and college. A ticked year gets a row if it lacks
                                // one, and an unticked year loses its row. For example, with year
                                // 5 ticked and year 6 unticked, the row (user, 5, college) is
                                // ensured and (user, 6, college) is removed. Years not in the list
                                // are left alone.
                                for (int finYear = 0; finYear < chkl_finOt.Items.Count; finYear++)
                                {
                                    // The value is quote-doubled before the empty test. Doubling
                                    // never turns a non-empty value into an empty one, so the test
                                    // gives the same result as it would on the raw value.
                                    yearcode = EscapeQuote(chkl_finOt.Items[finYear].Value);
                                    // Items with an empty value are skipped entirely, neither
                                    // inserted nor deleted.
                                    if (yearcode != "")
                                    {
                                        if (chkl_finOt.Items[finYear].Selected == true)
                                        {
                                            // The not-exists guard keeps a second save from
                                            // inserting a duplicate row for the same user, year
                                            // and college.
                                            string dupFinyear = "if not exists (select * from FS_FinYearPrivilage where UserCode='" + selected_usercode + "' and FinYearFK='" + yearcode + "' and CollegeCode='" + collegeCode + "' ) INSERT INTO  FS_FinYearPrivilage(UserCode,FinYearFK,CollegeCode) values( '" + selected_usercode + "', '" + yearcode + "','" + collegeCode + "') ";
                                            d2.update_method_wo_parameter(dupFinyear, "Text");
                                        }
                                        else
                                        {
                                            // The exists check only decides whether the delete
                                            // runs; when the row is missing nothing changes.
                                            string dupFinyear = "if exists (select * from FS_FinYearPrivilage where UserCode='" + selected_usercode + "' and FinYearFK='" + yearcode + "' and CollegeCode='" + collegeCode + "' ) delete from  FS_FinYearPrivilage where UserCode='" + selected_usercode + "' and FinYearFK='" + yearcode + "' and CollegeCode='" + collegeCode + "' ";
                                            d2.update_method_wo_parameter(dupFinyear, "Text");
                                        }
                                    }
                                }
                                #endregion

                                #region head

                                string headCode = string.Empty;
                                // Headers follow the same mirror rule as the years: ticked headers
                                // are inserted when missing, unticked ones are deleted, and items
                                // with an empty value are skipped.
                                for (int head = 0; head < chkl_headOt.Items.Count; head++)
                                {
                                    headCode = EscapeQuote(chkl_headOt.Items[head].Value);
                                    if (headCode != "")
                                    {
                                        if (chkl_headOt.Items[head].Selected == true)
                                        {
                                            string dupHead = "if not exists (select * from FS_HeaderPrivilage where UserCode='" + selected_usercode + "' and HeaderFK='" + headCode + "' and CollegeCode='" + collegeCode + "' ) insert into FS_HeaderPrivilage(UserCode,HeaderFK,CollegeCode) values( '" + selected_usercode + "', '" + headCode + "','" + collegeCode + "')";
                                            d2.update_method_wo_parameter(dupHead, "Text");
                                        }
                                        else
                                        {
                                            string dupHead = "if exists (select * from FS_HeaderPrivilage where UserCode='" + selected_usercode + "' and HeaderFK='" + headCode + "' and CollegeCode='" + collegeCode + "' ) delete from  FS_HeaderPrivilage where UserCode='" + selected_usercode + "' and HeaderFK='" + headCode + "' and CollegeCode='" + collegeCode + "' ";
                                            d2.update_method_wo_parameter(dupHead, "Text");
                                        }
                                    }
                                }

                                #endregion

                                #region ledger

                                string ledgCode = string.Empty;
                                // Ledgers are mirrored the same way, but each privilege row also
                                // carries the header the ledger belongs to. The key is therefore
                                // user, header, ledger and college.
                                for (int ledg = 0; ledg < chkl_ledgOt.Items.Count; ledg++)
                                {
                                    ledgCode = EscapeQuote(chkl_ledgOt.Items[ledg].Value);
                                    // The ledger's header is read from FM_LedgerMaster with one
                                    // query per list item. The lookup runs before the empty-value
                                    // test, so it is sent for every item, selected or not. Its
                                    // result is quote-doubled because it is spliced back into the
                                    // insert and delete text.
                                    string headcode = EscapeQuote(d2.GetFunction("select HeaderFK from FM_LedgerMaster where LedgerPK='" + ledgCode + "' "));
                                    if (ledgCode != "")
                                    {
                                        if (chkl_ledgOt.Items[ledg].Selected == true)
                                        {
                                            // The header found in the master table is part of both
                                            // the existence test and the insert. A row for the
                                            // same ledger stored under a different header is
                                            // therefore not matched by this test.
                                            string dupLedg = "if not exists (select * from FS_LedgerPrivilage where UserCode='" + selected_usercode + "' and HeaderFK='" + headcode + "' and CollegeCode='" + collegeCode + "'  and LedgerFK='" + ledgCode + "')  insert into  FS_LedgerPrivilage (UserCode,HeaderFK,LedgerFK,CollegeCode) values('" + selected_usercode + "','" + headcode + "','" + ledgCode + "','" + collegeCode + "') ";
                                            d2.update_method_wo_parameter(dupLedg, "Text");
                                        }
                                        else
                                        {
                                            // The delete uses the same four-column key as the
                                            // insert guard, so it removes exactly the row that the
                                            // ticked state would have created.
                                            string dupLedg = "if exists (select * from FS_LedgerPrivilage where UserCode='" + selected_usercode + "' and HeaderFK='" + headcode + "' and CollegeCode='" + collegeCode + "'  and LedgerFK='" + ledgCode + "')  delete from  FS_LedgerPrivilage where UserCode='" + selected_usercode + "' and HeaderFK='" + headcode + "' and CollegeCode='" + collegeCode + "'  and LedgerFK='" + ledgCode + "' ";
                                            d2.update_method_wo_parameter(dupLedg, "Text");
                                        }
                                    }
                                }

                                #endregion

                                // select carries each setting's value before it is written. It is
                                // reset before most flags so a value from the previous setting
                                // does not carry into the next one.
                                int select = 0;

                                #region currentsem/year

                                if (chk_yr.Checked == true)
                                {
                                    select = 1;
                                }
                                // This is the pattern used by most New_InsSettings writes below.
                                // The row is found by LinkName, user_code and college_code; if it
                                // exists its LinkValue is overwritten, otherwise a new row is
                                // inserted, so this code adds no second row for the same name,
                                // user and college. An unticked box stores '0' rather than
                                // deleting the row, so once saved the setting always has an
                                // explicit value.
                                string sql = "if exists (select * from New_InsSettings where LinkName='Current Sem/Year' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Current Sem/Year' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Current Sem/Year','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #endregion

                                // Each checkbox flag that follows repeats the same steps: reset to
                                // 0, set to 1 when ticked, then upsert under its own fixed
                                // LinkName for the current user and college.
                                select = 0;
                                if (chk_stud.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Receipt For Student' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Receipt For Student' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Receipt For Student','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_duplicate.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Duplicate Receipt For Student' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Duplicate Receipt For Student' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Duplicate Receipt For Student','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_delRcpt.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Delete Receipt' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Delete Receipt' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Delete Receipt','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_print.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Preprint Receipt For Student' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Preprint Receipt For Student' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Preprint Receipt For Student','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_editrpt.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Edit Receipt Date' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Edit Receipt Date' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Edit Receipt Date','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_canrpt.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Cancel Receipt' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Cancel Receipt' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Cancel Receipt','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_lsdate.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Lock Start Date' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Lock Start Date' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Lock Start Date','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #region FeeYearWise
                                select = 0;
                                // Fee categories are stored as several rows under the one name
                                // 'Fee Yearwise', one row per ticked category, with the category
                                // value itself as LinkValue. For example, ticking categories 2 and
                                // 4 with 3 unticked leaves rows with LinkValue 2 and 4 and deletes
                                // the row with LinkValue 3. The lookup includes LinkValue, so the
                                // update branch rewrites a row with its own value and changes
                                // nothing.
                                foreach (ListItem li in cbl_Feecategory.Items)
                                {
                                    string linkValue = EscapeQuote(li.Value);
                                    if (li.Selected)
                                    {
                                        sql = "if exists (select * from New_InsSettings where LinkName='Fee Yearwise' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' and  LinkValue='" + linkValue + "') update New_InsSettings set LinkValue ='" + linkValue + "' where LinkName='Fee Yearwise' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' and  LinkValue='" + linkValue + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Fee Yearwise','" + linkValue + "','" + selected_usercode + "','" + collegeCode + "')";
                                        d2.update_method_wo_parameter(sql, "Text");
                                    }
                                    else
                                    {
                                        // Unticked categories are removed with a plain delete. No
                                        // existence check is needed, because deleting a missing
                                        // row affects nothing.
                                        sql = "delete from New_InsSettings where LinkName='Fee Yearwise' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' and  LinkValue='" + linkValue + "'";
                                        d2.update_method_wo_parameter(sql, "Text");
                                    }
                                }
                                #endregion
                                #region Yet to be paid with date

                                select = 0;
                                if (chk_paid.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Yet to be paid with date' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Yet to be paid with date' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Yet to be paid with date','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #endregion

                                select = 0;
                                if (chk_bank.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Bank Statement Page Settings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Bank Statement Page Settings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Bank Statement Page Settings','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_chall.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Challan Page Settings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Challan Page Settings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Challan Page Settings','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_challhed.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='Selected Ledger in Challan Print' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='Selected Ledger in Challan Print' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Selected Ledger in Challan Print','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_transfee.Checked == true)
                                {
                                    select = 1;
                                }
                                // Unlike the other flags, the transport link goes to inssettings
                                // keyed only by college_code, with no user column. It is one value
                                // shared by the whole college, rewritten once per selected user
                                // with the same checkbox state.
                                sql = "if exists (select * from inssettings where LinkName='Transport Link'  and college_code ='" + collegeCode + "' ) update inssettings set LinkValue ='" + select + "' where LinkName='Transport Link'  and college_code ='" + collegeCode + "' else insert into inssettings(LinkName,LinkValue,college_code) values ('Transport Link','" + select + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_semyear.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='SemesterandYear' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='SemesterandYear' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('SemesterandYear','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (chk_dd.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='AutomaticallyClearDD' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='AutomaticallyClearDD' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('AutomaticallyClearDD','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #region Receipt Challan Both

                                // The transport header and ledger are stored together as
                                // "header,ledger", for example "12,45" from header 12 and ledger
                                // 45. When either dropdown is empty the write is skipped, and any
                                // value saved earlier stays in place.
                                if (ddl_otTransHeader.Items.Count > 0 && ddl_otTransLedger.Items.Count > 0)
                                {
                                    string headerCode = EscapeQuote(ddl_otTransHeader.SelectedItem.Value) + "," + EscapeQuote(ddl_otTransLedger.SelectedItem.Value);
                                    sql = "if exists (select * from New_InsSettings where LinkName='TransportLedgerValue' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + headerCode + "' where LinkName='TransportLedgerValue' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('TransportLedgerValue','" + headerCode + "','" + selected_usercode + "','" + collegeCode + "')";
                                    d2.update_method_wo_parameter(sql, "Text");
                                }

                                #endregion

                                #region Challan or Receipt or Both

                                // The two receipt/challan boxes collapse into one code: first only
                                // gives 1, second only 2, both 3, neither 0. The both-case test
                                // comes last so it overrides the 2 set just before it; reordering
                                // these tests would change the stored codes. The list needs at
                                // least two items, otherwise indexing throws and the catch reports
                                // "Try Later!.".
                                select = 0;
                                if (cbl_RcptChln.Items[0].Selected == true)
                                {
                                    select = 1;
                                }
                                if (cbl_RcptChln.Items[1].Selected == true)
                                {
                                    select = 2;
                                }
                                if (cbl_RcptChln.Items[0].Selected == true && cbl_RcptChln.Items[1].Selected == true)
                                {
                                    select = 3;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanOrReceiptOrBoth' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanOrReceiptOrBoth' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanOrReceiptOrBoth','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");
                                // SelectedIndex is -1 when nothing is chosen, which falls through
                                // to the 0 set here. No choice and the first option both store 0;
                                // only the second option stores 1.
                                select = 0;
                                if (rbl_ChlRcptPriority.SelectedIndex == 0)
                                {
                                    select = 0;
                                }
                                if (rbl_ChlRcptPriority.SelectedIndex == 1)
                                {
                                    select = 1;
                                }
                                // The priority uses the usual upsert under
                                // 'ChallanReceiptDefaultPriority', so only 0 or 1 is ever stored
                                // from this list.
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanReceiptDefaultPriority' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanReceiptDefaultPriority' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanReceiptDefaultPriority','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                // The three header-type boxes map to one code through tests that
                                // override each other: none 0, first only 1, second only 2, third
                                // only 3, first and second 5, second and third 6, first and third
                                // 7, all three 4. With all three ticked, select passes through 1,
                                // 2, 3, 5, 6 and 7 before the last test sets 4. The list needs at
                                // least three items.
                                select = 0;
                                if (cbl_typeOfHdr.Items[0].Selected == true)
                                {
                                    select = 1;
                                }
                                if (cbl_typeOfHdr.Items[1].Selected == true)
                                {
                                    select = 2;
                                }
                                if (cbl_typeOfHdr.Items[2].Selected == true)
                                {
                                    select = 3;
                                }
                                if (cbl_typeOfHdr.Items[0].Selected == true && cbl_typeOfHdr.Items[1].Selected == true)
                                {
                                    select = 5;
                                }
                                if (cbl_typeOfHdr.Items[1].Selected == true && cbl_typeOfHdr.Items[2].Selected == true)
                                {
                                    select = 6;
                                }
                                if (cbl_typeOfHdr.Items[0].Selected == true && cbl_typeOfHdr.Items[2].Selected == true)
                                {
                                    select = 7;
                                }
                                if (cbl_typeOfHdr.Items[0].Selected == true && cbl_typeOfHdr.Items[1].Selected == true && cbl_typeOfHdr.Items[2].Selected == true)
                                {
                                    select = 4;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='GroupHeaderOrHeaderOrLedger' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='GroupHeaderOrHeaderOrLedger' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('GroupHeaderOrHeaderOrLedger','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                // The order is the reverse of the receipt/challan list above: the
                                // first item alone gives 2, the second alone 1, both 3, neither 0.
                                select = 0;
                                if (cbl_HdrwiseChlnRcpt.Items[0].Selected == true)
                                {
                                    select = 2;
                                }
                                if (cbl_HdrwiseChlnRcpt.Items[1].Selected == true)
                                {
                                    select = 1;
                                }
                                if (cbl_HdrwiseChlnRcpt.Items[0].Selected == true && cbl_HdrwiseChlnRcpt.Items[1].Selected == true)
                                {
                                    select = 3;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='HeaderWiseChallanorReceipt' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='HeaderWiseChallanorReceipt' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('HeaderWiseChallanorReceipt','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");
                                #endregion

                                #region Roll Reg Adm App Smart No

                                // Each of the five number-type boxes is stored as its own 0/1
                                // flag, chosen by position. Item 0 feeds ChallanReceiptRollNo,
                                // item 1 ChallanReceiptRegNo, item 2 ChallanReceiptRollAdmit, item
                                // 3 ChallanReceiptAppFormNo and item 4 ChallanReceiptSmartNo. The
                                // list needs at least five items, or indexing throws into the
                                // catch.
                                select = 0;
                                //cbl_RollRegAdmNo
                                if (cbl_RollRegAdmNo.Items[0].Selected == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanReceiptRollNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanReceiptRollNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanReceiptRollNo','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (cbl_RollRegAdmNo.Items[1].Selected == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanReceiptRegNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanReceiptRegNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanReceiptRegNo','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");


                                select = 0;
                                if (cbl_RollRegAdmNo.Items[2].Selected == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanReceiptRollAdmit' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanReceiptRollAdmit' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanReceiptRollAdmit','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");


                                select = 0;
                                if (cbl_RollRegAdmNo.Items[3].Selected == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanReceiptAppFormNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanReceiptAppFormNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanReceiptAppFormNo','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");


                                select = 0;
                                if (cbl_RollRegAdmNo.Items[4].Selected == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ChallanReceiptSmartNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ChallanReceiptSmartNo' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ChallanReceiptSmartNo','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                // The else-if lets the first item win when both are ticked, giving
                                // 1; the second alone gives 2, and neither gives 0. The stored
                                // value therefore never records both.
                                select = 0;
                                //ExcessFeesType
                                if (cbl_excessType.Items[0].Selected == true)
                                {
                                    select = 1;
                                }
                                else if (cbl_excessType.Items[1].Selected == true)
                                {
                                    select = 2;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ExcessFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ExcessFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ExcessFeesType','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");
                                //FineFeesType
                                select = 0;
                                // The same FineFeesType name is written again further down from
                                // cbFineTypeSnd. That write comes later in the same pass, so its
                                // value is the one left in the table.
                                if (chkFineType.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='FineFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='FineFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('FineFeesType','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                // Only the second option on its own yields 1. The first option,
                                // both options or none all store 0, because the first branch wins
                                // and sets 0.
                                select = 0;
                                //scholarshipddltype
                                if (cblScholarship.Items[0].Selected == true)
                                {
                                    select = 0;
                                }
                                else if (cblScholarship.Items[1].Selected == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='ScholarshipType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='ScholarshipType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('ScholarshipType','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #endregion
                                #region Reciept challan Master Setting

                                // Master_Settings rights are matched by the filter fragment chosen
                                // earlier, so they are keyed only on usercode or group_code and
                                // the setting name. No college column is used, so these rows are
                                // not tied to the college picked above. Receipt only stores 1,
                                // challan only 2, both 3, neither 0; exactly one of the four
                                // branches runs. These statements go through dasri, not d2.
                                if (chkreciept.Checked == true && chkchallan.Checked == false)
                                {
                                    // The insert names its user or group column through
                                    // strusergruop and puts the parsed number into the values list
                                    // without quotes.
                                    string m = "if exists(select * from Master_Settings where settings='Reciept/Challan No Rights' " + userorgropcode + " )update Master_Settings set value='1' where settings='Reciept/Challan No Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Reciept/Challan No Rights','1')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (chkchallan.Checked == true && chkreciept.Checked == false)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Reciept/Challan No Rights' " + userorgropcode + " )update Master_Settings set value='2' where settings='Reciept/Challan No Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Reciept/Challan No Rights','2')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (chkchallan.Checked == true && chkreciept.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Reciept/Challan No Rights' " + userorgropcode + " )update Master_Settings set value='3' where settings='Reciept/Challan No Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Reciept/Challan No Rights','3')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (chkchallan.Checked == false && chkreciept.Checked == false)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Reciept/Challan No Rights' " + userorgropcode + " )update Master_Settings set value='0' where settings='Reciept/Challan No Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Reciept/Challan No Rights','0')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                // Payment rights use the same four-way encoding from chkpety and
                                // chkbank: chkpety only 1, chkbank only 2, both 3, neither 0.
                                if (chkpety.Checked == true && chkbank.Checked == false)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Payment Rights' " + userorgropcode + " )update Master_Settings set value='1' where settings='Payment Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Payment Rights','1')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (chkbank.Checked == true && chkpety.Checked == false)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Payment Rights' " + userorgropcode + " )update Master_Settings set value='2' where settings='Payment Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Payment Rights','2')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (chkpety.Checked == true && chkbank.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Payment Rights' " + userorgropcode + " )update Master_Settings set value='3' where settings='Payment Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Payment Rights','3')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (chkpety.Checked == false && chkbank.Checked == false)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Payment Rights' " + userorgropcode + " )update Master_Settings set value='0' where settings='Payment Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Payment Rights','0')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                // The stream/shift setting is written only when one of the two
                                // buttons is checked: rb_shift stores 1 and rb_stream stores 2. If
                                // neither is checked, the existing row is left as it was. If both
                                // were checked, the later rb_stream write would be the one kept.
                                if (rb_shift.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Stream/Shift Rights' " + userorgropcode + " )update Master_Settings set value='1' where settings='Stream/Shift Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Stream/Shift Rights','1')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (rb_stream.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Stream/Shift Rights' " + userorgropcode + " )update Master_Settings set value='2' where settings='Stream/Shift Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Stream/Shift Rights','2')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                // Because of the else-if, rbwithdept stores 1, rbwithoutdept
                                // stores 2, and neither leaves the saved value untouched.
                                if (rbwithdept.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Consession And Refund Rights' " + userorgropcode + " )update Master_Settings set value='1' where settings='Consession And Refund Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Consession And Refund Rights','1')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                else if (rbwithoutdept.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Consession And Refund Rights' " + userorgropcode + " )update Master_Settings set value='2' where settings='Consession And Refund Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Consession And Refund Rights','2')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                // Fees rights take rb_detl as 1, rb_withledger as 2 and
                                // rb_withoutledger as 3. With none checked, nothing is written for
                                // this setting and the old value remains.
                                if (rb_detl.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Fees Rights' " + userorgropcode + " )update Master_Settings set value='1' where settings='Fees Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Fees Rights','1')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (rb_withledger.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Fees Rights' " + userorgropcode + " )update Master_Settings set value='2' where settings='Fees Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Fees Rights','2')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                if (rb_withoutledger.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Fees Rights' " + userorgropcode + " )update Master_Settings set value='3' where settings='Fees Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Fees Rights','3')";
                                    dasri.update_method_wo_parameter(m, "Text");
                                }
                                // A ticked box turns the MAC address check on with 1 and leaves
                                // 'Mac Address Rights' as it is.
                                if (chkmacadd.Checked == true)
                                {
                                    string m = "if exists(select * from Master_Settings where settings='Check for MacAddress' " + userorgropcode + " )update Master_Settings set value='1' where settings='Check for MacAddress' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Check for MacAddress','1')";
                                    dasri.update_method_wo_parameter(m, "text");
                                }
                                else
                                {
                                    // When the box is unticked, two upserts are joined into one
                                    // command text. A single call then sets both 'Check for
                                    // MacAddress' and 'Mac Address Rights' to 0.
                                    string m = "if exists(select * from Master_Settings where settings='Check for MacAddress' " + userorgropcode + " )update Master_Settings set value='0' where settings='Check for MacAddress' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Check for MacAddress','0')";
                                    m = m + "if exists(select * from Master_Settings where settings='Mac Address Rights' " + userorgropcode + " )update Master_Settings set value='0' where settings='Mac Address Rights' " + userorgropcode + " else insert into Master_Settings (" + strusergruop + ",settings,value) values(" + selected_usercode.ToString() + ",'Mac Address Rights','0')";
                                    dasri.update_method_wo_parameter(m, "text");
                                }

                                #endregion

                                #region Change Setting

                                // The include-paymode setting is saved as two rows: a 0/1 flag and
                                // a comma-separated list of pay-mode values.
                                select = 0;
                                string include = string.Empty;
                                if (cbinclpay.Checked == true)
                                {
                                    select = 1;
                                }
                                // Pay modes are collected only when the box is ticked. The first
                                // selected value starts the list and each later one is appended
                                // after a comma, for example "1,3" from items with values 1 and 3.
                                if (select == 1)
                                {
                                    for (int i = 0; i < cblpaymode.Items.Count; i++)
                                    {
                                        if (cblpaymode.Items[i].Selected == true)
                                        {
                                            if (include == string.Empty)
                                            {
                                                include = EscapeQuote(cblpaymode.Items[i].Value);
                                            }
                                            else
                                            {
                                                include = include + "," + EscapeQuote(cblpaymode.Items[i].Value);
                                            }
                                        }
                                    }
                                }
                                // An empty list is stored as "0", whether the box is unticked or
                                // no mode is selected. A ticked box with no modes therefore gives
                                // flag 1 and value "0".
                                if (include == string.Empty)
                                {
                                    include = "0";
                                }
                                // The flag row stores select, not the list; the list goes into the
                                // separate 'IncludePaymodeSettingsValue' row written next.
                                sql = "if exists (select * from New_InsSettings where LinkName='IncludePaymodeSettings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='IncludePaymodeSettings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('IncludePaymodeSettings','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #region Other Receipt
                                sql = "if exists (select * from New_InsSettings where LinkName='IncludePaymodeSettingsValue' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + include + "' where LinkName='IncludePaymodeSettingsValue' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('IncludePaymodeSettingsValue','" + include + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");
                                // The journal header and ledger are saved as "header,ledger" under
                                // JournalFessSettings. The write is skipped, keeping any earlier
                                // value, when either list is empty.
                                if (ddlOtherJrHed.Items.Count > 0 && ddlOtherJrLed.Items.Count > 0)
                                {
                                    string sett = "JournalFessSettings";
                                    string headerCode = EscapeQuote(ddlOtherJrHed.SelectedItem.Value) + "," + EscapeQuote(ddlOtherJrLed.SelectedItem.Value);
                                    sql = "if exists (select * from New_InsSettings where LinkName='" + sett + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + headerCode + "' where LinkName='" + sett + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('" + sett + "','" + headerCode + "','" + selected_usercode + "','" + collegeCode + "')";
                                    d2.update_method_wo_parameter(sql, "Text");
                                }

                                #endregion

                                string setname = string.Empty;
                                // The transfer/refund list puts a comma before each selected
                                // value, for example ",a,b". TrimStart(',') strips the leading
                                // comma when saving, giving "a,b".
                                for (int values = 0; values < cbl_transferrefund.Items.Count; values++)
                                {
                                    if (cbl_transferrefund.Items[values].Selected == true)
                                    {
                                        setname = setname + "," + EscapeQuote(cbl_transferrefund.Items[values].Value);
                                    }
                                }
                                // Unlike the pay-mode list, an empty selection writes nothing
                                // here, so the previously saved list stays in place instead of
                                // being cleared.
                                if (!string.IsNullOrEmpty(setname))
                                {
                                    sql = "if exists (select * from New_InsSettings where LinkName='Transfer and Refund Settings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + setname.TrimStart(',') + "' where LinkName='Transfer and Refund Settings' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Transfer and Refund Settings','" + setname.TrimStart(',') + "','" + selected_usercode + "','" + collegeCode + "')";
                                    d2.update_method_wo_parameter(sql, "Text");
                                }
                                string Name = "Cash Deposit Cumulative";
                                // This flag sets select in both branches, so it does not depend on
                                // the reset the other flags use.
                                if (cbcontra.Checked == true)
                                {
                                    select = 1;
                                }
                                else
                                {
                                    select = 0;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='" + Name + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='" + Name + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('" + Name + "','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                Name = "EditReceiptNo";
                                if (cbeditrcptno.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='" + Name + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='" + Name + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('" + Name + "','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                // The fine ledger rows are written only when getSelectedCount
                                // reports true for both the batch list and the department list and
                                // both fine dropdowns have items. Otherwise none of these rows is
                                // touched.
                                bool batchSelected = getSelectedCount(cblObatch);
                                bool deptSelected = getSelectedCount(cblOdept);
                                if (batchSelected)
                                {
                                    if (deptSelected && ddl_otFineHeader.Items.Count > 0 && ddl_otFineLedger.Items.Count > 0)
                                    {
                                        string batchYear = string.Empty;
                                        string deptCode = string.Empty;
                                        // Header and ledger are read once, outside the loops, so
                                        // every batch and department pair written in this click
                                        // gets the same header and ledger.
                                        string fineHeader = EscapeQuote(ddl_otFineHeader.SelectedItem.Value);
                                        string fineLedger = EscapeQuote(ddl_otFineLedger.SelectedItem.Value);
                                        // One row is written for each pair of a ticked batch and a
                                        // ticked department. For batch 15 with departments 7 and 9
                                        // ticked, header 3 and ledger 8, the names are
                                        // "15-7-FineLedgerValue" and "15-9-FineLedgerValue", with
                                        // values "15~7~3~8" and "15~9~3~8". Pairs that are not
                                        // ticked are neither written nor removed, so their old
                                        // rows remain.
                                        for (int bat = 0; bat < cblObatch.Items.Count; bat++)
                                        {
                                            if (cblObatch.Items[bat].Selected)
                                            {
                                                batchYear = EscapeQuote(cblObatch.Items[bat].Value);
                                                for (int dep = 0; dep < cblOdept.Items.Count; dep++)
                                                {
                                                    if (cblOdept.Items[dep].Selected)
                                                    {
                                                        deptCode = EscapeQuote(cblOdept.Items[dep].Value);
                                                        string fineValue = batchYear + "~" + deptCode + "~" + fineHeader + "~" + fineLedger;
                                                        // Batch and department are both part of the
                                                        // LinkName, so each pair has its own row. Saving the
                                                        // same pair again updates that row with the current
                                                        // header and ledger.
                                                        string fineName = batchYear + "-" + deptCode + "-FineLedgerValue";
                                                        sql = "if exists (select * from New_InsSettings where LinkName='" + fineName + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + fineValue + "' where LinkName='" + fineName + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('" + fineName + "','" + fineValue + "','" + selected_usercode + "','" + collegeCode + "')";
                                                        d2.update_method_wo_parameter(sql, "Text");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The re-admission fee rows use the same batch-by-department
                                // scheme, with their own lists and dropdowns and the suffix
                                // "-ReAdmissionFessSettings". Their values again join batch,
                                // department, header and ledger with "~".
                                batchSelected = getSelectedCount(cblORbatch);
                                deptSelected = getSelectedCount(cblORdept);
                                if (batchSelected)
                                {
                                    if (deptSelected && ddlreadmhdsnd.Items.Count > 0 && ddlreadmldsnd.Items.Count > 0)
                                    {
                                        string readmBatch = string.Empty;
                                        string readmDept = string.Empty;
                                        string readmHeader = EscapeQuote(ddlreadmhdsnd.SelectedItem.Value);
                                        string readmLedger = EscapeQuote(ddlreadmldsnd.SelectedItem.Value);
                                        for (int bat = 0; bat < cblORbatch.Items.Count; bat++)
                                        {
                                            if (cblORbatch.Items[bat].Selected)
                                            {
                                                readmBatch = EscapeQuote(cblORbatch.Items[bat].Value);
                                                for (int dep = 0; dep < cblORdept.Items.Count; dep++)
                                                {
                                                    if (cblORdept.Items[dep].Selected)
                                                    {
                                                        readmDept = EscapeQuote(cblORdept.Items[dep].Value);
                                                        string readmValue = readmBatch + "~" + readmDept + "~" + readmHeader + "~" + readmLedger;
                                                        string readmName = readmBatch + "-" + readmDept + "-ReAdmissionFessSettings";
                                                        sql = "if exists (select * from New_InsSettings where LinkName='" + readmName + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + readmValue + "' where LinkName='" + readmName + "' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('" + readmName + "','" + readmValue + "','" + selected_usercode + "','" + collegeCode + "')";
                                                        d2.update_method_wo_parameter(sql, "Text");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                #endregion

                                #region FineHeaderLedger Setting

                                // This second FineFeesType write overwrites the one made earlier
                                // from chkFineType in the same pass, so cbFineTypeSnd decides the
                                // stored value.
                                select = 0;
                                if (cbFineTypeSnd.Checked == true)
                                {
                                    select = 1;
                                }
                                sql = "if exists (select * from New_InsSettings where LinkName='FineFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='FineFeesType' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('FineFeesType','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                select = 0;
                                if (cbdeduct.Checked == true)
                                {
                                    select = 1;
                                }
                                // The IncludeConcession flag comes from cbdeduct and uses the same
                                // 0/1 upsert as the other flags.
                                sql = "if exists (select * from New_InsSettings where LinkName='IncludeConcession' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + select + "' where LinkName='IncludeConcession' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('IncludeConcession','" + select + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");

                                #endregion

                                #region Receipt and Payment voucher Tab Settings

                                // Set before the remaining statements run. If one of them throws,
                                // the catch replaces the message, so "Saved Successfully" appears
                                // only when the whole handler completes with at least one entry
                                // processed.
                                boolCheck = true;
                                // Repeats the fee category synchronisation done earlier with the
                                // same list, sending the same inserts and deletes a second time.
                                // With unchanged selections the resulting rows are the same.
                                foreach (ListItem li in cbl_Feecategory.Items)
                                {
                                    string linkValue = EscapeQuote(li.Value);
                                    if (li.Selected)
                                    {
                                        sql = "if exists (select * from New_InsSettings where LinkName='Fee Yearwise' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' and  LinkValue='" + linkValue + "') update New_InsSettings set LinkValue ='" + linkValue + "' where LinkName='Fee Yearwise' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' and  LinkValue='" + linkValue + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('Fee Yearwise','" + linkValue + "','" + selected_usercode + "','" + collegeCode + "')";
                                        d2.update_method_wo_parameter(sql, "Text");
                                    }
                                    else
                                    {
                                        sql = "delete from New_InsSettings where LinkName='Fee Yearwise' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' and  LinkValue='" + linkValue + "'";
                                        d2.update_method_wo_parameter(sql, "Text");
                                    }
                                }
                                // Receipt tab rights are one string of four positions joined by
                                // "$", in the order cbRcptStudO, cbRcptStaffO, cbRcptVendorO,
                                // cbRcptOtherO. Each position holds its own number (1 to 4) when
                                // its box is ticked and 0 otherwise. For example, cbRcptStudO and
                                // cbRcptVendorO ticked give "1$0$3$0". Each part's meaning rests
                                // on its position, so the order must stay fixed.
                                string tabVal = string.Empty;
                                if (cbRcptStudO.Checked)
                                {
                                    tabVal = "1";
                                }
                                else
                                {
                                    tabVal = "0";
                                }
                                if (cbRcptStaffO.Checked)
                                {
                                    tabVal += "$" + "2";
                                }
                                else
                                {
                                    tabVal += "$" + "0";
                                }
                                if (cbRcptVendorO.Checked)
                                {
                                    tabVal += "$" + "3";
                                }
                                else
                                {
                                    tabVal += "$" + "0";
                                }
                                if (cbRcptOtherO.Checked)
                                {
                                    tabVal += "$" + "4";
                                }
                                else
                                {
                                    tabVal += "$" + "0";
                                }
                                // The usual upsert replaces the whole four-part string each time;
                                // the new value is not merged with the old one.
                                sql = "if exists (select * from New_InsSettings where LinkName='FinanceReceiptTabRights' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + tabVal + "' where LinkName='FinanceReceiptTabRights' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('FinanceReceiptTabRights','" + tabVal + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");
                                // Cleared before the payment tab string is built. That string uses
                                // the same four positions and numbers from the cbPay boxes; for
                                // example, only cbPayOtherO ticked gives "0$0$0$4".
                                tabVal = string.Empty;
                                if (cbPayStudO.Checked)
                                {
                                    tabVal = "1";
                                }
                                else
                                {
                                    tabVal = "0";
                                }
                                if (cbPayStaffO.Checked)
                                {
                                    tabVal += "$" + "2";
                                }
                                else
                                {
                                    tabVal += "$" + "0";
                                }
                                if (cbPayVendorO.Checked)
                                {
                                    tabVal += "$" + "3";
                                }
                                else
                                {
                                    tabVal += "$" + "0";
                                }
                                if (cbPayOtherO.Checked)
                                {
                                    tabVal += "$" + "4";
                                }
                                else
                                {
                                    tabVal += "$" + "0";
                                }

                                sql = "if exists (select * from New_InsSettings where LinkName='FinancePaymentTabRights' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' ) update New_InsSettings set LinkValue ='" + tabVal + "' where LinkName='FinancePaymentTabRights' and user_code ='" + selected_usercode + "' and college_code ='" + collegeCode + "' else insert into New_InsSettings(LinkName,LinkValue,user_code,college_code) values ('FinancePaymentTabRights','" + tabVal + "','" + selected_usercode + "','" + collegeCode + "')";
                                d2.update_method_wo_parameter(sql, "Text");


                                #endregion
                            }
                        }
                    }

                    // Reached after the loop over all entries. False means no entry of ddluser was
                    // selected or the list was empty, since any error would have jumped to the
                    // catch instead.
                    if (boolCheck)
                    {
                        lbl_alert.Text = "Saved Successfully";

                    }
                    else
                    {
                        lbl_alert.Text = "Not Saved";

                    }

                }
                else
                {
                    // Shown when other colleges are allowed but the college list has no items;
                    // nothing is written in that case.
                    lbl_alert.Text = "No Other Colleges Available";
                }

            }
            else
            {
                // Shown when the allow-other-colleges box is unticked; no statement is sent.
                lbl_alert.Text = "Please Check Allow Other Colleges";
            }
        }
        catch
        {
            // Any exception from parsing, list indexing or a database call ends up here. The
            // message is the same whatever failed, and the exception itself is not kept.
            lbl_alert.Text = "Try Later!.";
        }
    }

    /// <summary>
    /// Doubles each single quote so a value can sit between the single quotes of a T-SQL string
    /// literal; for example, a'b becomes a''b. A null input is returned unchanged. Only string
    /// inputs pass through it; numeric values such as the user code and select are concatenated
    /// directly.
    /// </summary>
    private static string EscapeQuote(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

    #endregion
}

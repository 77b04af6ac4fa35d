/*
 * Tests the finance print-settings page opened by btnFinancePrint_3: receipt settings,
 * finance-year, header and ledger pickers, batch and department pickers, the application fee and
 * the MAC-address toggles. Several tests share the header and ledger rows built by
 * HeadersAndLedgers. Dependent lists are exercised by changing one control and posting, then
 * reading the reloaded list. Item counts in summary boxes such as "Header(1)" are checked after
 * each postback.
 */
using System;
using Xunit;

/// <summary>Section 4, finance: jobs P1-P6.</summary>
public class FinanceTests : PageTest
{
    /// <summary>
    /// Header 3 belongs to college 14, so college 13's lists hold only Tuition and Transport.
    /// Tapal, the ledger with a 1 in its fourth value, is left out of P3's ledger drop-downs but
    /// listed in P2's chkl_ledg.
    /// </summary>
    private static void HeadersAndLedgers()
    {
        Sql("insert into FM_HeaderMaster values(1,'Tuition',13); insert into FM_HeaderMaster values(2,'Transport',13); insert into FM_HeaderMaster values(3,'Other',14)");
        Sql("insert into FM_LedgerMaster values(10,'Term Fee',1,0,13); insert into FM_LedgerMaster values(11,'Bus Fee',2,0,13); insert into FM_LedgerMaster values(12,'Van Fee',2,0,13); insert into FM_LedgerMaster values(13,'Tapal',2,1,13)");
    }

    [Fact]
    public void P1_ReceiptSettingsAndTheAdvanceFeeTypesOfThisYearAreSaved()
    {
        // Account year 1 runs from April 1 of last year until 30 days from today, so today always
        // falls inside it; year 2 lies in the past.
        string start = new DateTime(DateTime.Today.Year - 1, 4, 1).ToString("yyyy-MM-dd"), end = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd");
        Sql("insert into account_info values(1,'" + start + "','" + end + "'); insert into account_info values(2,'2001-04-01','2002-03-31')");
        Sql("insert into acctheader values(5,'Fees',1); insert into acctheader values(6,'Old',2)");
        // Fee types hang off account headers: 5 belongs to year 1 and 6 to year 2. Only Tuition
        // and Bus are expected in ddlfeetype.
        Sql("insert into fee_info values(1,'Tuition',1,5); insert into fee_info values(2,'Bus',2,5); insert into fee_info values(3,'Cash',3,5); insert into fee_info values(4,'Library',4,6)");
        // These rows test the save's scope: college 13's fee-9 row is gone afterwards, while
        // college 14's row is kept.
        Sql("insert into advance_payment_settings values(13,9,'','Regular'); insert into advance_payment_settings values(14,9,'','Regular')");
        var page = SignIn().Click("btnFinancePrint_3");
        Assert.Equal(new[] { "Tuition", "Bus" }, page.ItemTexts("ddlfeetype"));
        page = page.Tick("ddlfeetype", "Tuition").Change("ddlfeetype");
        // The summary box shows "Fee Type(n)" with n ticked items; one tick gives Fee Type(1).
        Assert.Equal("Fee Type(1)", page.Text("txtmonfee"));
        // The select-all box ticks both general fee types, giving Fee Type(2).
        page = page.Check("chkbat_selectall1").Change("chkbat_selectall1");
        Assert.Equal("Fee Type(2)", page.Text("txtgenfee"));
        page = page.Check("chk_fine_allot").Change("chk_fine_allot");
        // chk_clg ticked stores college_name as 1, next to the receipt validity of 30 and the
        // duplicate fine of 25.
        page = page.Set("txt_duplicate_Fine", "25").Set("txtrcpt_valid", "30").Set("txt_advdate", "01/06/2026").Check("chk_clg").Click("btnfin_save");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("1|30|25", Scalar("select college_name||'|'||rcpt_valid||'|'||cast(dup_fine_amt as int) from rcptprint_settings where collegecode=13"));
        // The rows are sorted by fee code, then mode: Tuition (1) is Monthwise and Regular, and
        // Bus (2) is Regular only.
        Assert.Equal("1 Monthwise,1 Regular,2 Regular", Scalar("select group_concat(fee_code||' '||mode) from (select * from advance_payment_settings where collegecode=13 order by fee_code,mode)"));
        Assert.Equal("1", Scalar("select count(*) from advance_payment_settings where collegecode=14"));
    }

    [Fact]
    public void P2_FinanceYearHeaderAndLedgerPickers()
    {
        HeadersAndLedgers();
        // Two finance years, listed by their date ranges in dd/MM/yyyy.
        Sql("insert into FM_FinYearMaster values(1,'2025','2025-04-01','2026-03-31',13); insert into FM_FinYearMaster values(2,'2026','2026-04-01','2027-03-31',13)");
        var page = SignIn().Click("btnFinancePrint_3");
        Assert.Equal(new[] { "01/04/2025-31/03/2026", "01/04/2026-31/03/2027" }, page.ItemTexts("chkl_fin"));
        // chk_fin ticks every year, so the summary reads Finance Year(2).
        page = page.Check("chk_fin").Change("chk_fin");
        Assert.Equal("Finance Year(2)", page.Text("txt_finname"));
        // Ticking only Transport reloads chkl_ledg with header 2's three ledgers, including Tapal.
        page = page.Tick("chkl_head", "Transport").Change("chkl_head");
        Assert.Equal("Header(1)", page.Text("txt_head"));
        Assert.Equal(new[] { "Bus Fee", "Van Fee", "Tapal" }, page.ItemTexts("chkl_ledg"));
        page = page.Tick("chkl_ledg", "Van Fee").Change("chkl_ledg");
        Assert.Equal("Ledger(1)", page.Text("txt_ledg"));
        // chk_head ticks both headers, so all four of college 13's ledgers are listed.
        page = page.Check("chk_head").Change("chk_head");
        Assert.Equal(4, page.ItemTexts("chkl_ledg").Count);
    }

    [Fact]
    public void P3_EachHeaderListsItsLedgers()
    {
        HeadersAndLedgers();
        var page = SignIn().Click("btnFinancePrint_3");
        // Each string names a header drop-down and its ledger drop-down, separated by one space.
        foreach (var pair in new[] { "ddl_hdrFine ddl_lgrFine", "ddlreadmfinehed ddlreadmfineled", "ddlhdrtrans ddllgrtrans", "ddl_studmessheader ddl_studmessledger", "ddlMainJrHed ddlMainJrLed" })
        {
            string header = pair.Split(' ')[0], ledger = pair.Split(' ')[1];
            Assert.Equal(new[] { "Tuition", "Transport" }, page.Options(header));
            // The first ledger list is not checked for ddl_studmessheader; the other four start on
            // Tuition and show Term Fee.
            if (header != "ddl_studmessheader") Assert.Equal(new[] { "Term Fee" }, page.Options(ledger));
            // Page is reassigned, so the next pair is read from the page this postback returns.
            page = page.Select(header, "Transport").Change(header);
            Assert.Equal(new[] { "Bus Fee", "Van Fee" }, page.Options(ledger));
        }
    }

    [Fact]
    public void P4_BatchDegreeAndDepartmentPickersFollowTheSignedInUsersRights()
    {
        Sql("insert into Registration values(1,2024,1,13,0,0,''); insert into Registration values(2,2025,1,13,0,0,'')");
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Course values(2,'M.Sc','PG',2,'Day',13)");
        Sql("insert into Department values(1,'Physics',13); insert into Department values(2,'Chemistry',13); insert into Department values(3,'Maths',13)");
        Sql("insert into Degree values(21,1,1,13); insert into Degree values(22,1,2,13); insert into Degree values(23,2,3,13)");
        // Admin sees Physics and Maths through its rows for 21 and 23. The row with a null first
        // value and '7' reaches Chemistry for hod below.
        Sql("insert into DeptPrivilages values(1,'',21); insert into DeptPrivilages values(1,'',23); insert into DeptPrivilages values(null,'7',22)");
        // groupmaster 7 comes from the base data in PageTest.
        Sql("insert into usermaster values(4,'hod',13,'7;1')");
        var page = SignIn().Click("btnFinancePrint_3");
        // Batches are listed newest first and departments by name.
        Assert.Equal(new[] { "2025", "2024" }, page.ItemTexts("cbl_batch"));
        Assert.Equal(new[] { "B.Sc", "M.Sc" }, page.ItemTexts("cblreadmdegree"));
        Assert.Equal(new[] { "Maths", "Physics" }, page.ItemTexts("cbl_dept"));
        Assert.Equal(new[] { "Maths", "Physics" }, page.ItemTexts("cblreadmdept"));
        page = page.Check("cb_batch").Change("cb_batch");
        Assert.Equal("Batch(2)", page.Text("txt_batch"));
        // A single ticked item shows its text, where two show a count such as Batch(2).
        page = page.Tick("cblreadmbatch", "2024").Change("cblreadmbatch");
        Assert.Equal("2024", page.Text("txtreadmbatch"));
        page = page.Tick("cbl_dept", "Physics").Change("cbl_dept");
        Assert.Equal("Physics", page.Text("txt_dept"));

        // A separate sign-in as hod sees only Chemistry.
        Assert.Equal(new[] { "Chemistry" }, SignIn("hod").Click("btnFinancePrint_3").ItemTexts("cbl_dept"));
    }

    [Fact]
    public void P5_OnlineApplicationFeeAmountIsSavedPerStreamLevelAndMode()
    {
        HeadersAndLedgers();
        // The only Evening course is PG, so choosing Evening leaves PG as the one level.
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Course values(2,'M.Sc','PG',2,'Evening',13)");
        var page = SignIn().Click("btnFinancePrint_3");
        Assert.Equal(new[] { "Day", "Evening" }, page.Options("ddlstream"));
        page = page.Select("ddlstream", "Evening").Change("ddlstream");
        Assert.Equal(new[] { "PG" }, page.Options("ddledlevel"));
        page = page.Select("ddlledger", "Bus Fee").Set("txtamt", "150.5").Click("btnappsave");
        Assert.Equal("Saved successfully", page.Alert);
        // The fee is stored as "header;ledger;amount" (2;11;150.5, Bus Fee under Transport), named
        // stream;level;Registration Fees.
        Assert.Equal("2;11;150.5", Scalar("select LinkValue from New_InsSettings where LinkName='Evening;PG;Registration Fees' and college_code=13"));
        // A non-numeric amount is refused with "Not Saved".
        page = page.Set("txtamt", "abc").Click("btnappsave");
        Assert.Equal("Not Saved", page.Alert);
    }

    [Fact]
    public void P6_MacAddressTogglesShowAndClearTheirFields()
    {
        var page = SignIn().Click("btnFinancePrint_3");
        // chkrhtsmac is not rendered until chkmacadd is ticked.
        Assert.False(page.Shown("chkrhtsmac"));
        page = page.Check("chkmacadd").Change("chkmacadd");
        Assert.True(page.Shown("chkrhtsmac"));
        // Check with false removes the box's value from the form, so the postback clears it, and
        // txtmac is no longer rendered.
        page = page.Check("chkrhtsmac").Change("chkrhtsmac").Set("txtmac", "AA-BB").Check("chkrhtsmac", false).Change("chkrhtsmac");
        Assert.False(page.Shown("txtmac"));
        // Clearing chkmacadd hides the rights box again.
        page = page.Check("chkmacadd", false).Change("chkmacadd");
        Assert.False(page.Shown("chkrhtsmac"));
    }
}

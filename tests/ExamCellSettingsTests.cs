/*
 * Checks the exam-cell settings panels opened by btnCOE_4, one panel per test. Each test seeds
 * rows with Sql, signs in as admin, and chains FormPage calls. Set, Select and Tick change only
 * the pending form values; nothing reaches the server until Change or Click posts. Each post
 * returns a new FormPage, so the result is reassigned to page before later reads. Results are read
 * both from the rendered page (Alert, Text, Value, Options) and from the database through Scalar.
 */
using Xunit;

/// <summary>Section 5, exam cell (part 2): jobs C9-C17.</summary>
public class ExamCellSettingsTests : PageTest
{
    /// <summary>
    /// Runs after the PageTest constructor, which rebuilds the database and adds colleges 13 and 14
    /// and the users, so these rows sit on top of that base.
    /// </summary>
    public ExamCellSettingsTests()
    {
        // The two courses give every level drop-down its "UG" then "PG" options, in that order.
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Course values(2,'M.Sc','PG',2,'Day',13)");
        // The two Registration rows supply the batch years 2024 and 2023 that ddlmodbatch lists
        // newest first in C10.
        Sql("insert into Department values(1,'Physics',13); insert into Degree values(21,1,1,13); insert into Registration values(21,2024,3,13,0,0,''); insert into Registration values(21,2023,5,13,0,0,'')");
    }

    [Fact]
    public void C9_PassingMinimumLinesAreShownAddedSavedAndDeleted()
    {
        // The value is a "~"-joined list with one entry per grid row, and the field suffix indexes
        // the cell: "40~35" puts 40 at $0_0 and 35 at $1_0.
        Sql("insert into COE_Master_Settings values('UG Passing Minimum','40~35')");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "UG", "PG" }, page.Options("ddlmarksheetadd"));
        Assert.Equal("35", page.Value("Fpmarksheetform$1_0"));
        // btnaddrowmark posts and returns a page with a third row, so Set can write 30 into $2_0
        // before the save; the stored list becomes "40~35~30".
        page = page.Click("btnaddrowmark").Set("Fpmarksheetform$2_0", "30").Click("btnmarkshsave");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("40~35~30", Scalar("select value from COE_Master_Settings where settings='UG Passing Minimum'"));
        // Deleting removes the whole settings row, so Scalar returns null and the grid renders
        // without even its first cell.
        page = page.Click("btnmarkshdelete");
        Assert.Equal("Deleted successfully", page.Alert);
        Assert.Null(Scalar("select value from COE_Master_Settings where settings='UG Passing Minimum'"));
        Assert.Null(page.Value("Fpmarksheetform$0_0"));
        // Saving an empty grid is refused, and the message appears in coemrksheeterror rather than
        // in the alert.
        page = page.Click("btnmarkshsave");
        Assert.Equal("Please Add and Your Text", page.Text("coemrksheeterror"));
    }

    [Fact]
    public void C10_ModerationMarkPerBatchAndLevel()
    {
        // The setting name is batch/level/Moderation. The first render selects 2024 and UG, which
        // have no row, so the mark box starts empty.
        Sql("insert into COE_Master_Settings values('2023/UG/Moderation','3')");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "2024", "2023" }, page.Options("ddlmodbatch"));
        Assert.Equal(new[] { "UG", "PG" }, page.Options("ddlmodedu"));
        Assert.Equal("", page.Text("txtmodmark"));
        // Select only changes the posted value; Change posts as the drop-down's AutoPostBack
        // would, and the page then loads 2023/UG's mark of 3.
        page = page.Select("ddlmodbatch", "2023").Change("ddlmodbatch");
        Assert.Equal("3", page.Text("txtmodmark"));
        // With 2023 still selected, switching to PG and saving 4 writes a new row named
        // 2023/PG/Moderation.
        page = page.Select("ddlmodedu", "PG").Change("ddlmodedu").Set("txtmodmark", "4").Click("btnmodsave");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("4", Scalar("select value from COE_Master_Settings where settings='2023/PG/Moderation'"));
    }

    [Fact]
    public void C11_FailGradePerBatchAndLevel()
    {
        // The name follows batch/level/Fail Grade, and 2024 with UG is what the page selects
        // first, so RA shows on load.
        Sql("insert into COE_Master_Settings values('2024/UG/Fail Grade','RA')");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal("RA", page.Text("txtfailgrade"));
        // Saving a blank grade deletes the row rather than storing empty text.
        page = page.Set("txtfailgrade", "").Click("btnfailsave");
        Assert.Null(Scalar("select value from COE_Master_Settings where settings='2024/UG/Fail Grade'"));
        page = page.Select("ddlfialedu", "PG").Change("ddlfialedu").Set("txtfailgrade", "U").Click("btnfailsave");
        Assert.Equal("U", Scalar("select value from COE_Master_Settings where settings='2024/PG/Fail Grade'"));
    }

    [Fact]
    public void C12_CompulsorySubjectTypePerLevel()
    {
        // The sub_sem rows become the choices of ddlCOmpType.
        Sql("insert into sub_sem values('Theory'); insert into sub_sem values('Practical')");
        // The stored name is "CompulsoryType" followed by the level, per college.
        Sql("insert into New_InsSettings(LinkName,LinkValue,college_code) values('CompulsoryTypePG','Practical',13)");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "UG", "PG" }, page.Options("ddlCOmpCOurse"));
        page = page.Select("ddlCOmpCOurse", "PG").Change("ddlCOmpCOurse");
        Assert.Equal("Practical", page.Selected("ddlCOmpType"));
        // Both drop-downs are changed without a postback, and the single Click posts them
        // together, saving Theory under CompulsoryTypeUG.
        page = page.Select("ddlCOmpCOurse", "UG").Select("ddlCOmpType", "Theory").Click("btnCOmpType");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("Theory", Scalar("select LinkValue from New_InsSettings where LinkName='CompulsoryTypeUG' and college_code=13"));
    }

    [Fact]
    public void C13_StudentExamApplicationOptionsAreSavedAndShown()
    {
        // Tick ticks the named items and clears every other item in cblStudExApp before the save.
        var page = SignIn().Click("btnCOE_4").Tick("cblStudExApp", "Exam Application", "Hall Ticket").Click("btnStudExAppSave");
        Assert.Equal("Saved successfully", page.Alert);
        // Each list item is stored as its own New_InsSettings row, named with the StudExamApp
        // ending: 1 when ticked, 0 when cleared.
        Assert.Equal("1,0,1", Scalar("select group_concat(LinkValue) from New_InsSettings where LinkName like '%StudExamApp' and college_code=13"));
        // A second SignIn starts a new client and session, so these ticks come from the stored
        // rows, not from the form just posted.
        Assert.Equal(new[] { "Exam Application", "Hall Ticket" }, SignIn().Click("btnCOE_4").TickedTexts("cblStudExApp"));
    }

    [Fact]
    public void C14_CoeFinanceSettingIsSavedPerType()
    {
        // One finance-year row gives one option, shown as its start and end dates in dd/MM/yyyy
        // joined by "-".
        Sql("insert into FM_FinYearMaster values(3,'2026','2026-04-01','2027-03-31',13)");
        Sql("insert into FM_HeaderMaster values(1,'Exam',13); insert into FM_HeaderMaster values(2,'Tuition',13)");
        Sql("insert into FM_LedgerMaster values(10,'Valuation Fee',1,0,13); insert into FM_LedgerMaster values(20,'Term Fee',2,0,13)");
        var page = SignIn().Click("btnCOE_4");
        // The four finance types are fixed items, not rows from the database.
        Assert.Equal(new[] { "Invigilation", "Valuation", "Question Paper Setter", "T.A & D.A" }, page.ItemTexts("cbl_FianceTypeCOE"));
        Assert.Equal(new[] { "01/04/2026-31/03/2027" }, page.Options("ddl_FinanceYearCOE"));
        Assert.Equal(new[] { "Valuation Fee", "Term Fee" }, page.Options("ddl_FinanceLedgerCOE"));
        // Two types are ticked, so the save writes one COEFinanceSetting row per ticked type; the
        // count below is 2.
        page = page.Tick("cbl_FianceTypeCOE", "Valuation", "T.A & D.A").Select("ddl_FinanceHeaderCOE", "Tuition").Select("ddl_FinanceLedgerCOE", "Term Fee").Click("Button2");
        Assert.Equal("Saved Successfully", page.Alert);
        // The Type '1' row holds finance year 3, header 2 (Tuition) and ledger 20 (Term Fee),
        // joined by "|".
        Assert.Equal("3|2|20", Scalar("select FinYearId||'|'||HeaderId||'|'||LedgerId from COEFinanceSetting where CollegeCode=13 and Type='1'"));
        Assert.Equal("2", Scalar("select count(*) from COEFinanceSetting"));
        // Tick with no texts clears every type, and a save with no type ticked shows "Not Saved".
        page = page.Tick("cbl_FianceTypeCOE").Click("Button2");
        Assert.Equal("Not Saved", page.Alert);
        // The result is not reassigned, because only the database is checked afterwards: saving
        // under Second College must leave no college-14 row with header 1.
        page.Select("ddlcollege", "Second College").Change("ddlcollege").Tick("cbl_FianceTypeCOE", "Valuation").Click("Button2");
        Assert.Equal("0", Scalar("select count(*) from COEFinanceSetting where CollegeCode=14 and HeaderId=1"));
    }

    [Fact]
    public void C15_RevaluationWindowNeedsItsDates()
    {
        // The exam_details row supplies year 2025 and month 11, which the month list shows as NOV
        // after a blank option.
        Sql("insert into exam_details values(21,11,2025)");
        var page = SignIn().Click("btnCOE_4").Select("ddlRevalExamYear", "2025").Change("ddlRevalExamYear");
        Assert.Equal(new[] { "  ", "NOV" }, page.Options("ddlRevalExamMonth"));
        page = page.Select("ddlRevalExamMonth", "NOV").Set("txtXeroxAppStartDate", "01/12/2025").Set("txtXeroxAppEndDate", "05/12/2025").Set("txtRevalAppStartDate", "06/12/2025");
        // With the revaluation end date still empty, the submit is refused and lblRevalError shows
        // Invalid Data.
        Assert.Equal("Invalid Data", page.Click("btnRevaluationSubmit").Text("lblRevalError"));
        page = page.Set("txtRevalAppEndDate", "10/12/2025").Click("btnRevaluationSubmit");
        // Once all four dates are given, the exam is stored as year and month number ("2025,11"),
        // and the revaluation window as start@end.
        Assert.Equal("2025,11", Scalar("select value from Master_Settings where settings='Revaluation Exam Year and Month'"));
        Assert.Equal("06/12/2025@10/12/2025", Scalar("select value from Master_Settings where settings='Revaluation Date'"));
        // After a successful save, the end-date box comes back empty.
        Assert.Equal("", page.Text("txtRevalAppEndDate"));
    }

    [Fact]
    public void C16_MaxExternalMarkFollowsTheLevel()
    {
        // The name is "MaxExternalMark " followed by the level. UG is shown first and has a row;
        // PG has none, so its box is empty.
        Sql("insert into COE_Master_Settings values('MaxExternalMark UG','75')");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal("75", page.Text("TextBox1"));
        Assert.Equal("", page.Select("DropDownList1", "PG").Change("DropDownList1").Text("TextBox1"));
    }

    [Fact]
    public void C17_FolioPrefixAndSuffixAreSavedTogether()
    {
        // Only the prefix is filled in, so the save is refused with an alert.
        var page = SignIn().Click("btnCOE_4").Select("dropFolio", "Dummy Number Folio").Set("txt_prefix", "DN").Click("Btn_save");
        Assert.Equal("Please Enter Both Text", page.Alert);
        page = page.Set("txt_suffix", "01").Click("Btn_save");
        Assert.Equal("Saved successfully", page.Alert);
        // Prefix and suffix are stored together as one value joined by "-", under the folio name
        // chosen in dropFolio.
        Assert.Equal("DN-01", Scalar("select value from Master_Settings where settings='Dummy Number Folio'"));
    }
}

/*
 * Exercises the first group of exam-cell settings on the btnCOE_4 page: the converted-mark toggle,
 * the grade and all-pass classifications, the exam year and month, moderation, fees, pay dates and
 * ICA moderation. Each test seeds the rows its panel reads, then drives the form through FormPage,
 * where Set, Select, Tick and Check only stage values and Change or Click posts them. Outcomes are
 * checked on the returned page and, for saves, through Scalar against the settings tables. Courses
 * at UG and PG with one batch each let the tests show that level drop-downs reload their dependent
 * lists.
 */
using Xunit;

/// <summary>Section 5, exam cell (part 1): jobs C1-C8.</summary>
public class ExamCellTests : PageTest
{
    /// <summary>
    /// Adds to the base rows from PageTest; tests then insert only what their own panel needs.
    /// </summary>
    public ExamCellTests()
    {
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Course values(2,'M.Sc','PG',2,'Day',13)");
        Sql("insert into Department values(1,'Physics',13); insert into Degree values(21,1,1,13); insert into Degree values(22,2,1,13)");
        // C2 and C5 expect batch 2024 under UG and batch 2025 under PG, so the batch lists switch
        // with the selected level.
        Sql("insert into Registration values(21,2024,3,13,0,0,''); insert into Registration values(22,2025,1,13,0,0,'')");
    }

    [Fact]
    public void C1_ConvertedMarksShowTheMarkBox()
    {
        // Check on a radio first drops the group's posted value, then sets this one. Shown only
        // tests whether the element is rendered, so a hidden mark box is one the server left out
        // of the HTML.
        var page = SignIn().Click("btnCOE_4").Check("btn_convertmark").Change("btn_convertmark");
        Assert.True(page.Shown("txtmark"));
        page = page.Check("btn_originalmark").Change("btn_originalmark");
        Assert.False(page.Shown("txtmark"));
    }

    [Fact]
    public void C2_GradeSheetShowsTheLevelsRowsAndAddsTheNextRow()
    {
        // Two UG ranges, 0 to 4.99 and 5 to 10; row 1 holds Pass in its column 2.
        Sql("insert into coe_classification values(0,4.99,'Fail','F','','UG',13); insert into coe_classification values(5,10,'Pass','P','','UG',13)");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "UG", "PG" }, page.Options("drp_edulevel"));
        Assert.Equal(new[] { "", "2024" }, page.Options("ddlBatchYear"));
        Assert.Equal("Pass", page.Value("FpSpread1$1_2"));
        // Button1 appends a row that starts just above the last upper limit: 10 + 0.01 gives 10.01
        // in $2_0.
        page = page.Click("Button1");
        Assert.Equal("10.01", page.Value("FpSpread1$2_0"));

        // PG has no classification rows, so after the postback the grid has no first cell at all.
        page = page.Select("drp_edulevel", "PG").Change("drp_edulevel");
        Assert.Equal(new[] { "", "2025" }, page.Options("ddlBatchYear"));
        Assert.Null(page.Value("FpSpread1$0_0"));
        // On an empty grid, the first added row reads 00.00 in both its lower and upper columns.
        page = page.Click("Button1");
        Assert.Equal("00.00", page.Value("FpSpread1$0_0"));
        Assert.Equal("00.00", page.Value("FpSpread1$0_1"));
        // A second click while that row still reads 00.00 to 00.00 shows lblerrvel and adds no
        // row.
        page = page.Click("Button1");
        Assert.True(page.Shown("lblerrvel"));
        Assert.Null(page.Value("FpSpread1$1_0"));
    }

    [Fact]
    public void C3_AllPassClassificationFollowsTheLevel()
    {
        // One all-pass row per level. UG is selected first, so its 8.5 shows until the level
        // changes.
        Sql("insert into coe_classification_allpass values('8.5','First Class','UG',13); insert into coe_classification_allpass values('7','Second Class','PG',13)");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal("8.5", page.Text("txt_cgpa"));
        page = page.Select("drp_edu", "PG").Change("drp_edu");
        Assert.Equal("7", page.Text("txt_cgpa"));
        Assert.Equal("Second Class", page.Text("txt_clasfi"));
    }

    [Fact]
    public void C4_ExamYearAndMonthAreSavedPerUserAndCourse()
    {
        // With this DeptPrivilages row in place, B.Sc is ticked in cblDegree. The exam_details
        // years appear newest first after a blank entry.
        Sql("insert into DeptPrivilages values(1,'',21); insert into exam_details values(21,11,2025); insert into exam_details values(21,4,2026)");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "B.Sc" }, page.TickedTexts("cblDegree"));
        Assert.Equal(new[] { "  ", "2026", "2025" }, page.Options("ddlemyear"));
        // ddluser is a check-box list, so Tick is used. rbdApplication picks the Application
        // setting, saved per user code with template '1'.
        page = page.Tick("ddluser", "admin").Check("rbdApplication").Select("ddlemyear", "2026").Select("ddlemmonth", "APR");
        // The result-publish year and month are saved by the same click, each as "year,month
        // number" (NOV becomes 11).
        page = page.Select("ddlExamYearResult", "2025").Select("ddlExamMonthResult", "NOV").Click("btnexamsave");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("2026,4", Scalar("select value from Master_Settings where settings='Exam year and month for Application' and usercode=1 and template='1'"));
        Assert.Equal("2025,11", Scalar("select value from Master_Settings where settings='Exam year and month Result Publish' and usercode=1"));

        // Choosing the blank year and saving removes the Application row; the page is not
        // reassigned because only the database is read next.
        page.Select("ddlemyear", "  ").Click("btnexamsave");
        Assert.Null(Scalar("select value from Master_Settings where settings='Exam year and month for Application'"));
    }

    [Fact]
    public void C5_ModerationApplicabilityShowsTheLevelsStoredValues()
    {
        // Mark and semester names carry an "@level" suffix, while MaximumModerationApplicable has
        // none, so the box is ticked under both UG and PG.
        Sql("insert into New_InsSettings(LinkName,LinkValue,college_code) values('MaximumModerationApplicable','1',13); insert into New_InsSettings(LinkName,LinkValue,college_code) values('MaximumModerationAppMark@PG','7',13)");
        Sql("insert into New_InsSettings(LinkName,LinkValue,college_code) values('MaximumModerationAppMark@UG','5',13); insert into New_InsSettings(LinkName,LinkValue,college_code) values('MaximumModerationAppSem@UG','3',13)");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "UG", "PG" }, page.Options("ddlModerApplicableEduLevel"));
        Assert.Equal("5", page.Text("txtModerMaxMark"));
        Assert.True(page.Checked("chkModerApplicable"));
        Assert.Equal(new[] { "2024" }, page.Options("ddlModerApplicableBatch"));
        // UG's stored semester 3 is preselected, and only UG's batch 2024 is listed.
        Assert.Equal("3", page.Selected("ddlModerApplicableSem"));
        page = page.Select("ddlModerApplicableEduLevel", "PG").Change("ddlModerApplicableEduLevel");
        Assert.True(page.Checked("chkModerApplicable"));
        Assert.Equal(new[] { "2025" }, page.Options("ddlModerApplicableBatch"));
        Assert.Equal("7", page.Text("txtModerMaxMark"));
        // College 14 has no MaximumModerationApplicable row, so switching to Second College leaves
        // the box clear.
        Assert.False(page.Select("ddlcollege", "Second College").Change("ddlcollege").Checked("chkModerApplicable"));
    }

    [Fact]
    public void C6_ExamApplicationFeeLedgerIsShownAndSaved()
    {
        Sql("insert into FM_HeaderMaster values(1,'Tuition',13); insert into FM_HeaderMaster values(2,'Exam',13)");
        Sql("insert into FM_LedgerMaster values(10,'Term Fee',1,0,13); insert into FM_LedgerMaster values(20,'Exam Fee',2,0,13); insert into FM_LedgerMaster values(21,'Reval Fee',2,0,13)");
        // Each value is "header;ledger;fee": '2;20;90' means header 2 (Exam), ledger 20 (Exam Fee)
        // and a fee of 90.
        Sql("insert into Master_Settings(settings,value) values('Semester Mark Sheet','2;21;150'); insert into Master_Settings(settings,value) values('Application Form','2;20;90')");
        var page = SignIn().Click("btnCOE_4");
        // Application Form is the type selected on load, so its stored ledger and fee fill the
        // panel.
        Assert.Equal(new[] { "Exam Fee", "90" }, new[] { page.Selected("ddleappledger"), page.Text("txtappfee") });
        page = page.Select("ddlexamapptype", "Semester Mark Sheet").Change("ddlexamapptype");
        Assert.Equal("Exam", page.Selected("ddleappheader"));
        Assert.Equal("Reval Fee", page.Selected("ddleappledger"));
        Assert.Equal("150", page.Text("txtappfee"));
        // Only the ledger and fee change, so header 2 is kept and "2;20;175" is written.
        page = page.Select("ddleappledger", "Exam Fee").Set("txtappfee", "175").Click("btnexamfeessave");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("2;20;175", Scalar("select value from Master_Settings where settings='Semester Mark Sheet'"));
        page.Select("ddlexamapptype", "Syllabi & Curricular").Change("ddlexamapptype").Set("txtappfee", "60").Click("btnexamfeessave");
        // Syllabi & Curricular had no row, so the panel falls back to header 1 and its ledger 10,
        // and saving stores "1;10;60".
        Assert.Equal("1;10;60", Scalar("select value from Master_Settings where settings='Syllabi & Curricular'"));
    }

    [Fact]
    public void C7_PayDateWindowsAreSaved()
    {
        // Each pair of day/month boxes is stored as "from-to" under its own setting name.
        var page = SignIn().Click("btnCOE_4").Set("txtpaydate1from", "01/06").Set("txtpaydate1to", "15/06").Set("txtpaydate2from", "16/06").Set("txtpaydate2to", "30/06").Click("btnsavepaydate");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("01/06-15/06", Scalar("select value from Master_Settings where settings='without penalty'"));
        Assert.Equal("16/06-30/06", Scalar("select value from Master_Settings where settings='with penalty'"));
    }

    [Fact]
    public void C8_MinimumIcaModerationIsSavedAndShownPerLevel()
    {
        // The name is "min Ica Moderation " followed by the level. The UG save creates a row,
        // while PG's 4 is only read back.
        Sql("insert into COE_Master_Settings values('min Ica Moderation PG','4')");
        var page = SignIn().Click("btnCOE_4");
        Assert.Equal(new[] { "UG", "PG" }, page.Options("ddlminicamode"));
        page = page.Set("txtminicamode", "5").Click("btnminicamoderation");
        Assert.Equal("5", Scalar("select value from COE_Master_Settings where settings='min Ica Moderation UG'"));
        page = page.Select("ddlminicamode", "PG").Change("ddlminicamode");
        Assert.Equal("4", page.Text("txtminicamode"));
    }
}

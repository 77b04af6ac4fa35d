/*
 * Tests drive a signed-in settings page through its college, mode, user and section controls and
 * check what each postback shows. Each test seeds rows with Sql, calls SignIn, then chains Click,
 * Select, Check, Tick and Change, asserting on the page each call returns. Every Select, Check or
 * Tick is paired with a Change on the same control before the reloaded lists are asserted.
 */
using System.Linq;
using Xunit;

/// <summary>Jobs H0-H4: sign in, pick a college, mode and users, open the sections, close the alert.</summary>
public class StartTests : PageTest
{
    [Fact]
    public void H0_SignInOpensThePageOnTheFirstCollegeInIndividualMode()
    {
        var page = SignIn();
        // The default page is checked here: the first college, individual mode, both users listed
        // and only the rights section visible.
        Assert.Equal(new[] { "Main College", "Second College" }, page.Options("ddlcollege"));
        Assert.True(page.Checked("rdb_ind"));
        Assert.Equal(new[] { "admin", "clerk" }, page.ItemTexts("ddluser"));
        Assert.True(page.Shown("div1WebFormRights"));
        Assert.False(page.Shown("div2Settings"));
    }

    [Fact]
    public void H1_CollegeAndModeReloadTheUsersAndTheSectionLists()
    {
        // The last value ties the header to a college, so Tuition is expected only after Second
        // College is picked.
        Sql("insert into FM_HeaderMaster values(5,'Tuition',14)");
        // The COE section is opened first so that its header list ddleappheader can be read after
        // the college change.
        var page = SignIn().Click("btnCOE_4").Select("ddlcollege", "Second College").Change("ddlcollege");
        Assert.Equal(new[] { "teller" }, page.ItemTexts("ddluser"));
        Assert.Equal(new[] { "Tuition" }, page.Options("ddleappheader"));

        // Group mode replaces user names with group names, and switching back must restore the
        // individual list for the same college.
        page = page.Check("rdb_grp").Change("rdb_grp");
        Assert.Equal(new[] { "Office" }, page.ItemTexts("ddluser"));
        page = page.Check("rdb_ind").Change("rdb_ind");
        Assert.Equal(new[] { "teller" }, page.ItemTexts("ddluser"));
    }

    [Fact]
    public void H1_ACollegeWithNoRowsKeepsNoneOfThePreviousCollegesItems()
    {
        // All of these rows carry college value 13 and the test then moves to Second College, so
        // each list below must come back empty; items left over from the first college would fail
        // it.
        Sql("insert into leave_category values('CL',13); insert into CertificateNameDetail values(1,'Transfer','',13); insert into HrPayMonths values(2025,13)");
        Sql("insert into FM_HeaderMaster values(1,'Exam',13); insert into FM_LedgerMaster values(10,'Exam Fee',1,0,13)");
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Department values(1,'Physics',13); insert into Degree values(21,1,1,13)");
        Sql("insert into Registration values(21,2024,1,13,0,0,''); insert into DeptPrivilages values(1,'',21)");
        var page = SignIn().Select("ddlcollege", "Second College").Change("ddlcollege");
        page = page.Click("btnFineAmt_2");
        Assert.False(page.Shown("certificateformat_grid"));
        page = page.Click("btnFinancePrint_3");
        Assert.Empty(page.Options("ddlreadmfineled").Concat(page.Options("ddlMainJrLed")));
        Assert.False(page.Shown("cblreadmdept"));
        page = page.Click("btnCOE_4");
        Assert.Empty(page.Options("ddl_FinanceHeaderCOE").Concat(page.Options("ddl_FinanceLedgerCOE")));
        Assert.False(page.Click("btnAttendance_5").Shown("cblstaffleavetype"));
        page = page.Click("btnAdmissionProc_8");
        // Only the placeholder remains when the college has no rows.
        Assert.Equal(new[] { "---Select---" }, page.Options("ddltypecollege"));
        Assert.Empty(page.Options("ddl_genderset"));
        Assert.Empty(page.Click("btnHRSettings_9").Options("ddlfrmyear"));
    }

    [Fact]
    public void H2_PickingUsersCountsThemInTheCaption()
    {
        // With every user ticked, the caption counts the ticked items: two users give User(2).
        var page = SignIn().Check("chk_alluser").Change("chk_alluser");
        Assert.Equal("User(2)", page.Text("txtuser"));
        Assert.Equal(2, page.TickedTexts("ddluser").Count);
        // After this Tick only clerk stays ticked, so the caption drops to User(1) and the
        // all-users box must clear.
        page = page.Tick("ddluser", "clerk").Change("ddluser");
        Assert.Equal(new[] { "clerk" }, page.TickedTexts("ddluser"));
        Assert.Equal("User(1)", page.Text("txtuser"));
        Assert.False(page.Checked("chk_alluser"));
    }

    [Fact]
    public void H3_EachSectionButtonShowsItsSectionAloneAndMarksItself()
    {
        // The two arrays are parallel: button i opens sections[i].
        string[] buttons = { "btnWebRights_0", "btnSettings_1", "btnFineAmt_2", "btnFinancePrint_3", "btnCOE_4", "btnAttendance_5", "btnTransRemind_6", "btnSMSTemp_7", "btnAdmissionProc_8", "btnHRSettings_9", "btnUserDegRights_10", "btnWebsitePayment_11", "btninvigilation_12" };
        string[] sections = { "div1WebFormRights", "div2Settings", "div3FineAmount", "div4FinPrintSet", "div5COE", "div6Attendance", "div7TransRemind", "div8SMS", "div9Admission", "div10Hr", "div11UserDeg", "div12WebPay", "div13Invigilation" };
        // These rows give the invigilation section (i == 12) a cycle test to show ticked.
        Sql("insert into Registration values(3,2020,1,13,0,0,''); insert into syllabus_master values(1,3,2020,1)");
        Sql("insert into CriteriaForInternal values(10,'Cycle Test 1',1); insert into Exam_type values(10)");
        var page = SignIn();
        for (int i = 0; i < buttons.Length; i++)
        {
            page = page.Click(buttons[i]);
            // Filtering every section by Shown must leave exactly the one paired with the clicked
            // button.
            Assert.Equal(new[] { sections[i] }, sections.Where(page.Shown).ToArray());
            Assert.Contains("#EB162C", page.Html.GetElementbyId(buttons[i]).GetAttributeValue("style", ""));
            // The modulo wraps the last index to 0, so at i == 12 it checks that btnWebRights_0 is
            // unmarked.
            Assert.DoesNotContain("#EB162C", page.Html.GetElementbyId(buttons[(i + 1) % buttons.Length]).GetAttributeValue("style", ""));
            // Only the COE section (i == 4) swaps btnsave for its own btnsave_coe.
            Assert.Equal(i != 4, page.Shown("btnsave"));
            Assert.Equal(i == 4, page.Shown("btnsave_coe"));
            if (i == 12) Assert.Equal(new[] { "Cycle Test 1" }, page.TickedTexts("cbl_cycletest"));
            if (i == 7) Assert.Equal(new[] { "---Select---", "Attendance", "CAM", "Finance", "University Result", "Attendance Cummulative" }, page.Options("ddlmainpurpose"));
        }
    }

    [Fact]
    public void H3_AdmissionSectionTakesTheSignedInUsersHeaderNames()
    {
        // The fifth semicolon-separated label, Term, is stored for usercode 1; the default sign-in
        // sees Term, while clerk keeps Semester.
        Sql("insert into Master_Settings(settings,value,usercode) values('Header Label Text','College;Batch;Degree;Branch;Term',1)");
        var page = SignIn().Click("btnAdmissionProc_8");
        Assert.Equal("Term", page.Text("lbl_sem"));
        Assert.Equal("Term", page.Text("lblmulterm"));
        Assert.Equal("Semester", SignIn("clerk").Click("btnAdmissionProc_8").Text("lbl_sem"));
    }

    [Fact]
    public void H4_TheAlertClosesWithItsButton()
    {
        // Saving in the fine section raises the alert, and its close button must set Alert back to
        // null.
        var page = SignIn().Click("btnFineAmt_2").Click("btnabfine");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Null(page.Click("btn_alertclose").Alert);
    }
}

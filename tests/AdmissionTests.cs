/*
 * Drives the admission settings page, reached by clicking btnAdmissionProc_8 after SignIn, with
 * one fact per job from D1 to D8. Each fact seeds rows with Sql and then chains Select, Tick,
 * Check, Set, Change and Click; each call returns the page that later assertions read. It then
 * checks what the page shows, or what Scalar reads back from the tables. Several facts sign in a
 * second time to prove that a saved value is shown again. Several end on a second college or user
 * to prove that the value is kept per college or per user.
 */
using Xunit;

/// <summary>Section 9, admission: jobs D1-D8.</summary>
public class AdmissionTests : PageTest
{
    [Fact]
    public void D1_ApplicationWindowsAreSavedPerTypeAndLevel()
    {
        // Course 1 is a Day UG course and course 2 is an Evening PG course, both in college 13, so
        // the type list holds Day and Evening and each type offers one level.
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Course values(2,'M.Sc','PG',2,'Evening',13)");
        var page = SignIn().Click("btnAdmissionProc_8");
        Assert.Equal(new[] { "---Select---", "Day", "Evening" }, page.Options("ddltypecollege"));
        Assert.Equal("Please Select Type", page.Click("btntypesave").Alert);
        // Choosing Evening narrows the level list to PG, the only level among the Evening courses.
        page = page.Select("ddltypecollege", "Evening").Change("ddltypecollege");
        Assert.Equal(new[] { "PG" }, page.Options("ddleduction_level"));
        // The dates are typed day first, so 30/06 to 01/06 runs backwards and is refused.
        page = page.Set("fromdate", "30/06/2026").Set("todate", "01/06/2026").Click("btntypesave");
        Assert.Equal("To Date Must Be Greater Than From Date", page.Alert);
        page = page.Set("fromdate", "01/06/2026").Set("todate", "30/06/2026").Click("btntypesave");
        Assert.Equal("Saved successfully", page.Alert);
        // The stored dates read month first: 01/06/2026 as typed is 06/01/2026 in the table, and
        // the level saved is the one chosen for Evening.
        Assert.Equal("PG 06/01/2026 06/30/2026", Scalar("select Edu_level||' '||fromdate||' '||todate from setting_application where type_College='Evening' and college_Code=13 and setting_type='Apply Settings'"));

        // The code window and the application number window save rows under setting types of their
        // own, each with the UG level of the Day type.
        page = page.Select("ddlapplicationcode_colltype", "Day").Change("ddlapplicationcode_colltype").Set("fromdatecode", "01/07/2026").Set("todatecode", "02/07/2026").Click("btncodegensave");
        Assert.Equal("UG", Scalar("select Edu_level from setting_application where setting_type='Code Settings'"));
        page = page.Select("ddlapplicatonno_colltype", "Day").Change("ddlapplicatonno_colltype").Set("fromdateapplication", "01/08/2026").Set("todateapplication", "02/08/2026").Click("btnapplnosave");
        // The typed 02/08/2026 comes back from the table as 08/02/2026, the same swap of day and
        // month.
        Assert.Equal("08/02/2026", Scalar("select todate from setting_application where setting_type='Applno Settings'"));
        // No courses are seeded for Second College, so its type list holds only the placeholder
        // and a save writes no row with college code 14.
        page = page.Select("ddlcollege", "Second College").Change("ddlcollege");
        Assert.Equal(new[] { "---Select---" }, page.Options("ddltypecollege"));
        page.Click("btntypesave");
        Assert.Null(Scalar("select type_College from setting_application where college_Code=14"));
    }

    [Fact]
    public void D2_ConfirmationChoiceTurnsTheFeeStructureOnAndOff()
    {
        // Choosing the first confirmation option disables the fee structure choice, and the second
        // option enables it again.
        var page = SignIn().Click("btnAdmissionProc_8").Check("rblAdmConf_0").Change("rblAdmConf_0");
        Assert.False(page.Enabled("rbfeesstr_0"));
        page = page.Check("rblAdmConf_1").Change("rblAdmConf_1");
        Assert.True(page.Enabled("rbfeesstr_0"));
    }

    [Fact]
    public void D3_GroupMembersTakeTheirGroupsTermLabel()
    {
        // The user's fourth column '7;1' and the setting's group code '7' share the value 7. The
        // expected label, Year, is the last of the five semicolon-separated header texts.
        Sql("insert into usermaster values(4,'hod',13,'7;1'); insert into Master_Settings(settings,value,group_code) values('Header Label Text','College;Batch;Degree;Branch;Year','7')");
        Assert.Equal("Year", SignIn("hod").Click("btnAdmissionProc_8").Text("lblmulterm"));
    }

    [Fact]
    public void D4_MultiTermFeeCategoriesAreListed()
    {
        // The third category belongs to college 14, so only the two of college 13 are listed.
        Sql("insert into textvaltable values(1,'Term 1','FEECA',13); insert into textvaltable values(2,'Term 2','FEECA',13); insert into textvaltable values(3,'Other','FEECA',14)");
        var page = SignIn().Click("btnAdmissionProc_8");
        Assert.Equal(new[] { "Term 1", "Term 2" }, page.ItemTexts("cblmulterm"));
    }

    [Fact]
    public void D4_MultiTermFeeCategoriesAreSavedPerCollegeAndTickedAgain()
    {
        Sql("insert into textvaltable values(1,'Term 1','FEECA',13); insert into textvaltable values(2,'Term 2','FEECA',13); insert into textvaltable values(3,'Term 3','FEECA',13)");
        // Term 1 and Term 3 are saved first, and the second save ticks Term 2 alone.
        var page = SignIn().Click("btnAdmissionProc_8").Check("cbincmulterm").Tick("cblmulterm", "Term 1", "Term 3").Click("btnsave_mulsem");
        Assert.Contains("alert('Saved successfully')", page.Html.DocumentNode.OuterHtml);
        page.Check("cbincmulterm").Tick("cblmulterm", "Term 2").Click("btnsave_mulsem");
        // Because group_concat gives just '2', only one row is left for college 13, holding Term
        // 2's first-column value. The second save therefore replaced the first rather than adding
        // to it.
        Assert.Equal("2", Scalar("select group_concat(LinkValue) from New_InsSettings where LinkName='MultipleTermFeeCategory' and college_code=13"));
        // A fresh sign-in ticks the saved term again, so the page reads the row back.
        Assert.Equal(new[] { "Term 2" }, SignIn().Click("btnAdmissionProc_8").TickedTexts("cblmulterm"));
    }

    [Fact]
    public void D5_MerchantKeyAndSaltAreSavedAndShownAgain()
    {
        // The key is checked in the table, and both values are checked again on a fresh sign-in,
        // where they come back as the text box contents.
        var page = SignIn().Click("btnAdmissionProc_8").Set("txtMerchKey", "K1").Set("txtMerchantSalt", "S1").Click("btnSaveOnlineMerchant");
        Assert.Contains("alert('Saved successfully')", page.Html.DocumentNode.OuterHtml);
        Assert.Equal("K1", Scalar("select LinkValue from New_InsSettings where LinkName='MerchantKEYvalue' and college_code=13"));
        page = SignIn().Click("btnAdmissionProc_8");
        Assert.Equal("K1", page.Text("txtMerchKey"));
        Assert.Equal("S1", page.Text("txtMerchantSalt"));
    }

    [Fact]
    public void D6_AdmissionNumberOnReceiptIsSavedAndShownPerUser()
    {
        // Picking admin shows the option unticked before anything is saved.
        var page = SignIn().Click("btnAdmissionProc_8").Tick("ddluser", "admin").Change("ddluser");
        Assert.False(page.Checked("chkAdmGenOnRcpt"));
        page = page.Check("chkAdmGenOnRcpt").Select("ddlAdmGenOnRcpt", "2024").Click("btnSaveAdmGenOnRcpt");
        // The saved value joins the ticked state, as 1, with the chosen year, and is stored under
        // admin's user code 1.
        Assert.Equal("1,2024", Scalar("select LinkValue from New_InsSettings where LinkName='AdmissionNoGenerateOnReceipt' and user_code=1 and college_code=13"));
        page = SignIn().Click("btnAdmissionProc_8").Tick("ddluser", "admin").Change("ddluser");
        Assert.True(page.Checked("chkAdmGenOnRcpt"));
        Assert.Equal("2024", page.Selected("ddlAdmGenOnRcpt"));
        // The clerk has no saved row, so switching to that user unticks the box.
        Assert.False(page.Tick("ddluser", "clerk").Change("ddluser").Checked("chkAdmGenOnRcpt"));
    }

    [Fact]
    public void D7_GenderRightsAreSavedAndShownPerUserAndLevel()
    {
        Sql("insert into Course values(1,'B.Sc','UG',1,'Day',13); insert into Course values(2,'M.Sc','PG',2,'Day',13)");
        var page = SignIn().Click("btnAdmissionProc_8").Tick("ddluser", "admin").Change("ddluser");
        Assert.Equal(new[] { "UG", "PG" }, page.Options("ddl_genderset"));
        // With nothing saved, All is the only ticked gender.
        Assert.Equal(new[] { "All" }, page.TickedTexts("rdb_genderset"));
        page = page.Select("ddl_genderset", "PG").Change("ddl_genderset").Tick("rdb_genderset", "Male", "Female").Click("btn_GendersetSave");
        // Male and Female are stored as '0,1', keyed by level PG and user code 1.
        Assert.Equal("0,1", Scalar("select MasterValue from co_mastervalues where MasterCriteriaValue1='Online_Application_Gender_Settings' and MasterCriteria='PG' and MasterCriteria1='1' and CollegeCode=13"));
        // Here the level is chosen before the user, and the saved ticks still come back.
        page = SignIn().Click("btnAdmissionProc_8").Select("ddl_genderset", "PG").Change("ddl_genderset").Tick("ddluser", "admin").Change("ddluser");
        Assert.Equal(new[] { "Male", "Female" }, page.TickedTexts("rdb_genderset"));
        // Saving for teller in Second College writes nothing for college code 14.
        page.Select("ddlcollege", "Second College").Change("ddlcollege").Tick("ddluser", "teller").Change("ddluser").Click("btn_GendersetSave");
        Assert.Null(Scalar("select MasterValue from co_mastervalues where CollegeCode=14"));
    }

    [Fact]
    public void D8_SubjectPriorityIsSavedByTheSaveButtonAndShownPerUser()
    {
        // The three subjects get the values 1, 2 and 3 in their first column.
        Sql("insert into textvaltable values(1,'Tamil','subje',13); insert into textvaltable values(2,'Hindi','subje',13); insert into textvaltable values(3,'French','subje',13)");
        var page = SignIn().Click("btnAdmissionProc_8");
        Assert.Equal(new[] { "Tamil", "Hindi", "French" }, page.ItemTexts("cblsubj"));
        page = page.Tick("ddluser", "admin").Change("ddluser").Tick("cblsubj", "Tamil", "French").Click("btnsave");
        // The ticked Tamil and French are stored by those values as '1,3'.
        Assert.Equal("1,3", Scalar("select LinkValue from New_InsSettings where LinkName='SubjectPriority' and user_code=1 and college_code=13"));
        page = SignIn().Click("btnAdmissionProc_8").Tick("ddluser", "admin").Change("ddluser");
        Assert.Equal(new[] { "Tamil", "French" }, page.TickedTexts("cblsubj"));
        // The summary box counts the two ticked subjects.
        Assert.Equal("Subject(2)", page.Text("txtsubj"));
        // Choosing the vocational option clears the subject ticks.
        page = page.Check("rbVocation").Change("rbVocation");
        Assert.Empty(page.TickedTexts("cblsubj"));
    }
}

/*
 * Tests the HR settings, website payment and invigilation panels with the same seed, sign-in, act
 * and check pattern, mixing checks on rendered controls with reads of the stored rows. The HR
 * tests cover the department list, the IT year, PAN and TAN values, the IT slab grid with its add,
 * edit, delete and save flow, professional tax months and retire age. Saved values are often
 * checked after a fresh sign-in, or after switching the college picker away and back, so the
 * asserts see values reloaded from the database rather than ones still in the form. Two private
 * helpers read the slab grid's HTML row by row.
 */
using System.Linq;
using Xunit;

/// <summary>Sections 10, 12 and 13: jobs R1-R6, W1-W2 and I1.</summary>
public class HrAndWebPaymentTests : PageTest
{
    [Fact]
    public void R1_HrDepartmentsAreListedAndCounted()
    {
        // D3, whose third value is 14, is expected to be left out of the department list.
        Sql("insert into hrdept_master values('D1','Accounts',13); insert into hrdept_master values('D2','Library',13); insert into hrdept_master values('D3','Stores',14)");
        var page = SignIn().Click("btnHRSettings_9");
        Assert.Equal(new[] { "Accounts", "Library" }, page.ItemTexts("cblhrdept"));
        page = page.Check("cbhrdept").Change("cbhrdept");
        Assert.Equal("Department(2)", page.Text("txthrdept"));
        page = page.Tick("cblhrdept", "Library").Change("cblhrdept");
        Assert.Equal("Department(1)", page.Text("txthrdept"));
    }

    [Fact]
    public void R2_ItCalculationPeriodIsSavedAndShownAgain()
    {
        Sql("insert into HrPayMonths values(2025,13); insert into HrPayMonths values(2026,13)");
        var page = SignIn().Click("btnHRSettings_9");
        // Saving with no years chosen must stop at the IT year alert before anything is stored.
        Assert.Equal("Please Select IT Year!", page.Click("btnAccessYear").Alert);
        page = page.Select("ddlfrmmon", "APR").Select("ddlfrmyear", "2025").Select("ddltomon", "MAR").Select("ddltoyear", "2026").Click("btnAccessYear");
        Assert.Equal("Saved Successfully!", page.Alert);
        // The stored form is fromMonth,fromYear-toMonth,toYear, with months as numbers: APR 2025
        // to MAR 2026 gives 4,2025-3,2026.
        Assert.Equal("4,2025-3,2026", Scalar("select LinkValue from New_InsSettings where LinkName='IT Calculation Settings' and college_code=13"));
        // A fresh sign-in, followed by switching the college away and back, checks that all four
        // pickers are refilled from the saved value.
        page = SignIn().Click("btnHRSettings_9").Select("ddlcollege", "Second College").Change("ddlcollege").Select("ddlcollege", "Main College").Change("ddlcollege");
        Assert.Equal(new[] { "APR", "2025", "MAR", "2026" }, new[] { page.Selected("ddlfrmmon"), page.Selected("ddlfrmyear"), page.Selected("ddltomon"), page.Selected("ddltoyear") });
    }

    [Fact]
    public void R3_PanAndTanAreSavedAndShownAgain()
    {
        SignIn().Click("btnHRSettings_9").Set("txtPanNo", "ABCDE1234F").Set("txtTanNo", "CHEN01234A").Click("btnSaveValues");
        // The TAN is checked in the table here, while the PAN is only checked on screen after
        // reloading.
        Assert.Equal("CHEN01234A", Scalar("select LinkValue from New_InsSettings where LinkName='IT Calculation TAN' and college_code=13"));
        var page = SignIn().Click("btnHRSettings_9");
        Assert.Equal("ABCDE1234F", page.Text("txtPanNo"));
        Assert.Equal("CHEN01234A", page.Text("txtTanNo"));
        // Second College is expected to show an empty TAN, so these values are held per college.
        Assert.Equal("", page.Select("ddlcollege", "Second College").Change("ddlcollege").Text("txtTanNo"));
    }

    [Fact]
    public void R4_ItSlabsAreCheckedAddedEditedDeletedAndSaved()
    {
        // Mode 0 is shown as Amount and mode 1 as Percent, and a percent amount gets a % suffix,
        // as the two Slab asserts below expect.
        Sql("insert into HR_ITCalculationSettings(FromRange,ToRange,Mode,Amount,sex,collegeCode) values(0,250000,0,'0','Male',13)");
        Sql("insert into HR_ITCalculationSettings(FromRange,ToRange,Mode,Amount,sex,collegeCode) values(250001,500000,1,'5','Male',13)");
        var page = SignIn().Click("btnHRSettings_9");
        Assert.Equal(new[] { "0", "250000", "Amount", "0", "Male" }, Slab(page, 0));
        Assert.Equal(new[] { "250001", "500000", "Percent", "5%", "Male" }, Slab(page, 1));

        // 100000-300000 overlaps the 0-250000 slab, so changing the to-field must raise the exists
        // alert and clear the from-field.
        page = page.Set("txtfrmsecamnt", "100000").Set("txttosecamnt", "300000").Change("txttosecamnt");
        Assert.Equal("Amount Range Already Exists!", page.Alert);
        Assert.Equal("", page.Text("txtfrmsecamnt"));

        // The alert is closed first. The range 500001-1000000 overlaps neither seeded slab, so no
        // alert follows.
        page = page.Click("btn_alertclose").Select("ddlamntorpersec", "Percent").Change("ddlamntorpersec").Set("txtfrmsecamnt", "500001").Set("txttosecamnt", "1000000").Change("txttosecamnt");
        Assert.Null(page.Alert);
        page = page.Set("txtuptosec", "10").Click("btnadditset");
        Assert.Equal("Added Successfully!", page.Alert);
        // The new slab shows up as grid row 2 straight after the add; the table itself is only
        // checked after btnsaveallitset.
        Assert.Equal(new[] { "500001", "1000000", "Percent", "10%", "Male" }, Slab(page, 2));
        page = page.Click("btnsaveallitset");
        Assert.Equal("Saved Successfully!", page.Alert);
        // || is SQL string concatenation; the saved row is expected to hold mode 1 and amount 10.
        Assert.Equal("1|10", Scalar("select Mode||'|'||Amount from HR_ITCalculationSettings where FromRange=500001"));

        // The key is read first so that the edit below can be checked against the same row.
        string firstKey = Scalar("select ITCalculationPK from HR_ITCalculationSettings where FromRange=0");
        // Posting Index$0 to the grid loads row 0 into the form and its key into txtItCalPk.
        page = page.PostBack("grditset", "Index$0");
        Assert.Equal("0", page.Text("txtfrmsecamnt"));
        Assert.Equal(firstKey, page.Text("txtItCalPk"));
        // With a key present, the add is expected to update that row's amount to 1000 instead of
        // inserting a new row, and then to clear the key.
        page = page.Set("txtuptosec", "1000").Click("btnadditset");
        Assert.Equal("1000", Scalar("select Amount from HR_ITCalculationSettings where ITCalculationPK=" + firstKey));
        Assert.Equal("", page.Text("txtItCalPk"));

        // RowButton finds row 1's button by its caption. Update fills the form with that slab,
        // including its Percent mode.
        page = page.Click(RowButton(page, 1, "Update"));
        Assert.Equal("250001", page.Text("txtfrmsecamnt"));
        Assert.Equal("Percent", page.Selected("ddlamntorpersec"));
        page = page.Click("btn_clear");
        Assert.Equal("", page.Text("txtfrmsecamnt"));
        // Deleting row 1 removes the 250001 slab from the table and moves the 500001 slab up to
        // row 1.
        page = page.Click(RowButton(page, 1, "DELETE"));
        Assert.Equal("0", Scalar("select count(*) from HR_ITCalculationSettings where FromRange=250001"));
        Assert.Equal("500001", Slab(page, 1)[0]);
        // The grid is expected to be hidden for Second College, which has no seeded slabs.
        Assert.False(page.Select("ddlcollege", "Second College").Change("ddlcollege").Shown("grditset"));
        // A Female slab with the same range is expected to raise no overlap alert when that range
        // is typed into a fresh form.
        Sql("insert into HR_ITCalculationSettings(FromRange,ToRange,Mode,Amount,sex,collegeCode) values(2000000,3000000,0,'0','Female',13)");
        page = SignIn().Click("btnHRSettings_9").Set("txtfrmsecamnt", "2000000").Set("txttosecamnt", "3000000").Change("txttosecamnt");
        Assert.Null(page.Alert);
    }

    [Fact]
    public void R5_ProfessionalTaxMonthsAreSavedPerUser()
    {
        var page = SignIn().Click("btnHRSettings_9");
        Assert.Equal("Please Select PF Year!", page.Click("btnsavept").Alert);
        // The from-year picker is expected to offer 16 years.
        Assert.Equal(16, page.Options("ddlfromyearpt").Count);
        page = page.Tick("ddluser", "clerk").Set("ddlfrommonthpt", "4").Set("ddltomonthpt", "3");
        // The years are taken by index from the pickers themselves, so the test does not depend on
        // which years they offer.
        page = page.Set("ddlfromyearpt", page.Options("ddlfromyearpt")[3]).Set("ddltoyearpt", page.Options("ddltoyearpt")[2]).Click("btnsavept");
        Assert.Equal("Saved Successfully!", page.Alert);
        // The value is stored as month-year;month-year under the ticked user's code, 2 for clerk
        // here.
        Assert.Equal("4-" + page.Options("ddlfromyearpt")[3] + ";3-" + page.Options("ddltoyearpt")[2], Scalar("select LinkValue from New_InsSettings where LinkName='Professional Tax Calculation Month' and User_code=2"));
    }

    [Fact]
    public void R6_RetireAgeFollowsTheStaffType()
    {
        Sql("insert into stafftrans values('Teaching'); insert into stafftrans values('Non Teaching')");
        // The retire age sits in the template column of a setting whose value names the staff
        // type.
        Sql("insert into Master_Settings(settings,value,template,usercode) values('Retire_Age_Settings','Teaching','58',1)");
        var page = SignIn().Click("btnHRSettings_9").Tick("ddluser", "admin").Change("ddluser");
        // Select comes first, followed by the staff types in insert order.
        Assert.Equal(new[] { "Select", "Teaching", "Non Teaching" }, page.Options("ddlStfType"));
        Assert.Equal("58", page.Select("ddlStfType", "Teaching").Change("ddlStfType").Text("txtRetireAge"));
        // A staff type with no setting row leaves the age empty.
        Assert.Equal("", page.Select("ddlStfType", "Non Teaching").Change("ddlStfType").Text("txtRetireAge"));
    }

    [Fact]
    public void W1_OnlinePaymentLedgersAreSavedPerFinancialYear()
    {
        Sql("insert into FM_FinYearMaster values(3,'2026','2026-04-01','2027-03-31',13)");
        Sql("insert into FM_HeaderMaster values(1,'Tuition',13); insert into FM_HeaderMaster values(2,'Exam',13)");
        Sql("insert into FM_LedgerMaster values(10,'Term Fee',1,0,13); insert into FM_LedgerMaster values(20,'Exam Fee',2,0,13)");
        var page = SignIn().Click("btnWebsitePayment_11");
        // The financial year is shown as its start and end dates in day/month/year form.
        Assert.Equal(new[] { "01/04/2026-31/03/2027" }, page.Options("ddlfinOnline"));
        // Both seeded headers start ticked, so the caption counts 2.
        Assert.Equal("Header(2)", page.Text("txthdOnline"));
        page = page.Tick("cblhdOnline", "Exam").Change("cblhdOnline");
        // With only the Exam header left in play, only its ledger, Exam Fee, is expected to be
        // ticked.
        Assert.Equal(new[] { "Exam Fee" }, page.TickedTexts("cbledgOnline"));
        page = page.Click("btnsaveOnline");
        // This confirmation is read from the raw markup as a script string, not from Alert.
        Assert.Contains("alert('Saved Successfully')", page.Html.DocumentNode.OuterHtml);
        page.Click("btnsaveOnline");
        // The save runs twice above. group_concat joins every row for the college, so the single
        // result 3|2|20 shows that the second save adds no duplicate.
        Assert.Equal("3|2|20", Scalar("select group_concat(onlineSetting_FinYearFk||'|'||onlineSetting_HeaderFK||'|'||onlineSetting_LedgerFK) from tbl_OnlineSettings where onlineSetting_CollegeCode=13"));
    }

    [Fact]
    public void W2_WebsitePaymentSettingsAreSavedBySaveAndShownAgain()
    {
        var page = SignIn().Click("btnWebsitePayment_11").Tick("rblOnlineAppLoginMode", "Email ID").Check("rblPaymentGateway_1").Check("Dob").Check("chkAppLogRestrict").Set("txtAppLogRestrict", "30").Click("btnsave");
        // The restrict period is stored under its own link name for the college.
        Assert.Equal("30", Scalar("select LinkValue from New_InsSettings where LinkName='OnlineApplicationLoginRestrict' and college_code=13"));
        page = SignIn().Click("btnWebsitePayment_11");
        Assert.Equal(new[] { "Email ID" }, page.TickedTexts("rblOnlineAppLoginMode"));
        Assert.True(page.Checked("rblPaymentGateway_1") && page.Checked("Dob") && page.Checked("chkAppLogRestrict"));
        Assert.Equal("30", page.Text("txtAppLogRestrict"));
        page.Check("chkAppLogRestrict", false).Click("btnsave");
        // Unticking the restrict box and saving must delete the row, not store an empty value. The
        // query has no college filter, so any leftover row would fail it.
        Assert.Null(Scalar("select LinkValue from New_InsSettings where LinkName='OnlineApplicationLoginRestrict'"));
    }

    [Fact]
    public void I1_CycleTestsStartTickedAndAreCounted()
    {
        Sql("insert into Registration values(3,2020,1,13,0,0,''); insert into syllabus_master values(1,3,2020,1)");
        // Two criteria are seeded with matching exam type rows.
        Sql("insert into CriteriaForInternal values(10,'Cycle Test 1',1); insert into CriteriaForInternal values(11,'Cycle Test 2',1); insert into Exam_type values(10); insert into Exam_type values(11)");
        var page = SignIn().Click("btninvigilation_12");
        // All cycle tests start ticked, so the caption shows the count.
        Assert.Equal("cycletest(2)", page.Text("txt_cycletest"));
        page = page.Tick("cbl_cycletest", "Cycle Test 2").Change("cbl_cycletest");
        // With one test left ticked, the caption shows its name instead of a count.
        Assert.Equal("Cycle Test 2", page.Text("txt_cycletest"));
        Assert.False(page.Checked("cb_cycletest"));
    }

    /// <summary>A slab row of grditset: from, to, mode, amount or percent, gender.</summary>
    private static string[] Slab(FormPage page, int row)
    {
        // ElementAt(row + 1) skips the header row. Of the first six cells, Skip(1) drops the
        // first, leaving the five slab values in display order.
        var cells = page.Html.GetElementbyId("grditset").Descendants("tr").ElementAt(row + 1).Descendants("td").Take(6).Select(td => td.InnerText.Trim()).ToArray();
        return cells.Skip(1).ToArray();
    }

    /// <summary>
    /// Returns the id of the input in the given grid row whose value equals text, so that Click can
    /// target it; First throws if no such button exists.
    /// </summary>
    private static string RowButton(FormPage page, int row, string text)
    {
        return page.Html.GetElementbyId("grditset").Descendants("tr").ElementAt(row + 1).Descendants("input").First(i => i.GetAttributeValue("value", "") == text).Id;
    }
}

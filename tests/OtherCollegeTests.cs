/*
 * Checks the finance panel's rights for another college and for transfer-certificate ledgers,
 * opened through btnFinancePrint_3. The constructor seeds every test with college 14 data: a
 * financial year, headers 5 to 7 and their ledgers, a 2023 batch with degree 41, and a Commerce
 * department. It also adds one Tuition header and ledger under college 13; header 7 has no
 * ledgers. Tests pick a user, tick rights and save, then check the privilege and settings rows, or
 * reload and check that the ticks come back. Deleting the collinfo row for college 14 shows how
 * the page behaves once no other college is available.
 */
using System.Linq;
using Xunit;

/// <summary>Section 4, finance: other-college rights and TC rights, jobs P7-P10.</summary>
public class OtherCollegeTests : PageTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this seeding runs before every one of them.
    /// </summary>
    public OtherCollegeTests()
    {
        Sql("insert into FM_FinYearMaster values(3,'2026','2026-04-01','2027-03-31',14)");
        Sql("insert into FM_HeaderMaster values(1,'Tuition',13); insert into FM_HeaderMaster values(5,'Hostel',14); insert into FM_HeaderMaster values(6,'Bus',14); insert into FM_HeaderMaster values(7,'Empty',14)");
        Sql("insert into FM_LedgerMaster values(10,'Term Fee',1,0,13); insert into FM_LedgerMaster values(50,'Room',5,0,14); insert into FM_LedgerMaster values(51,'Mess',5,0,14); insert into FM_LedgerMaster values(60,'Route',6,0,14)");
        Sql("insert into Registration values(41,2023,1,14,0,0,''); insert into Course values(4,'B.Com','UG',1,'Day',14); insert into Department values(4,'Commerce',14)");
        Sql("insert into Degree values(41,4,4,14); insert into DeptPrivilages values(1,'',41)");
    }

    [Fact]
    public void P7_TheOtherCollegeFillsItsOwnPickers()
    {
        var page = SignIn().Click("btnFinancePrint_3");
        Assert.Equal(new[] { "SC" }, page.Options("ddl_otColleges"));
        Assert.Equal(new[] { "01/04/2026-31/03/2027" }, page.ItemTexts("chkl_finOt"));
        // All three headers are listed, including Empty, which has no ledgers.
        Assert.Equal(new[] { "Hostel", "Bus", "Empty" }, page.ItemTexts("chkl_headOt"));
        Assert.Equal(new[] { "Hostel", "Bus", "Empty" }, page.Options("ddlreadmhdsnd"));
        // The readmission and fine ledger pickers start with the first header's ledgers, Hostel's
        // Room and Mess.
        Assert.Equal(new[] { "Room", "Mess" }, page.Options("ddlreadmldsnd"));
        Assert.Equal(new[] { "Room", "Mess" }, page.Options("ddl_otFineLedger"));
        Assert.Equal(new[] { "2023" }, page.ItemTexts("cblObatch"));
        Assert.Equal(new[] { "Commerce" }, page.ItemTexts("cblORdept"));
        // Ticking Hostel is expected to tick all of its ledgers and count them in the caption.
        page = page.Tick("chkl_headOt", "Hostel").Change("chkl_headOt");
        Assert.Equal(new[] { "Room", "Mess" }, page.TickedTexts("chkl_ledgOt"));
        Assert.Equal("Ledger(2)", page.Text("txt_OtColLdg"));

        // With the ledger select-all set, ticking Empty, a header with no ledgers, hides the
        // ledger list while the box stays checked.
        page = page.Check("chk_ledg").Change("chk_ledg").Tick("chkl_headOt", "Empty").Change("chkl_headOt");
        Assert.False(page.Shown("chkl_ledgOt"));
        Assert.True(page.Checked("chk_ledg"));

        // Without the college 14 info row, the readmission header list falls back to Tuition.
        Sql("delete from collinfo where college_code=14");
        Assert.Equal(new[] { "Tuition" }, SignIn().Click("btnFinancePrint_3").Options("ddlreadmhdsnd"));
    }

    [Fact]
    public void P8_PickingAUserRestoresTheirOtherCollegeRights()
    {
        // User 1's privileges in college 14 cover year 3, header 5 and ledger 51, which is why
        // only Hostel and Mess come back ticked.
        Sql("insert into FS_FinYearPrivilage values(1,3,14); insert into FS_HeaderPrivilage values(1,5,14); insert into FS_LedgerPrivilage values(1,5,51,14)");
        // The keys read batch-degree-name and the values batch~degree~header~ledger. Traced
        // against the seed, these pick Hostel and Mess for fines, and Bus and Route for
        // readmission.
        Sql("insert into New_InsSettings values('2023-41-FineLedgerValue','2023~41~5~51',1,14); insert into New_InsSettings values('2023-41-ReAdmissionFessSettings','2023~41~6~60',1,14)");
        Sql("insert into New_InsSettings values('Cash Deposit Cumulative','1',1,14)");
        var page = SignIn().Click("btnFinancePrint_3").Tick("ddluser", "admin").Change("ddluser");
        Assert.Equal(new[] { "01/04/2026-31/03/2027" }, page.TickedTexts("chkl_finOt"));
        Assert.Equal(new[] { "Hostel" }, page.TickedTexts("chkl_headOt"));
        Assert.Equal(new[] { "Mess" }, page.TickedTexts("chkl_ledgOt"));
        Assert.Equal("Ledger(1)", page.Text("txt_OtColLdg"));
        Assert.True(page.Checked("cbcontra"));
        Assert.Equal("Hostel", page.Selected("ddl_otFineHeader"));
        Assert.Equal("Mess", page.Selected("ddl_otFineLedger"));
        Assert.Equal(new[] { "2023" }, page.TickedTexts("cblObatch"));
        Assert.Equal("Bus", page.Selected("ddlreadmhdsnd"));
        Assert.Equal("Route", page.Selected("ddlreadmldsnd"));
        Assert.Equal(new[] { "Commerce" }, page.TickedTexts("cblORdept"));
        // Switching to clerk, who has no privilege rows, must clear the ticks and hide the ledger
        // list.
        page = page.Tick("ddluser", "clerk").Change("ddluser");
        Assert.Empty(page.TickedTexts("chkl_finOt").Concat(page.TickedTexts("chkl_headOt")));
        Assert.False(page.Shown("chkl_ledgOt"));
    }

    [Fact]
    public void P9_OtherCollegeRightsAreSavedForEachPickedUser()
    {
        // The guards run in order: Allow Other Colleges must be checked first, and a save with no
        // user picked then reports Not Saved.
        var page = SignIn().Click("btnFinancePrint_3").Click("btnOtCollSave");
        Assert.Equal("Please Check Allow Other Colleges", page.Alert);
        page = page.Check("cb_AllowOtCol").Click("btnOtCollSave");
        Assert.Equal("Not Saved", page.Alert);

        page = page.Tick("ddluser", "admin").Change("ddluser").Tick("chkl_finOt", "01/04/2026-31/03/2027").Tick("chkl_headOt", "Hostel").Change("chkl_headOt");
        page = page.Tick("cblObatch", "2023").Tick("cblOdept", "Commerce").Check("cbinclpay").Tick("cblpaymode", "Cash", "DD").Check("chkreciept").Click("btnOtCollSave");
        Assert.Equal("Saved Successfully", page.Alert);
        Assert.Equal("3", Scalar("select FinYearFK from FS_FinYearPrivilage where UserCode=1 and CollegeCode=14"));
        Assert.Equal("5", Scalar("select group_concat(HeaderFK) from FS_HeaderPrivilage where UserCode=1 and CollegeCode=14"));
        // Ticking Hostel saves both of its ledgers, 50 and 51. The inner query sorts them so the
        // joined string is stable.
        Assert.Equal("50,51", Scalar("select group_concat(LedgerFK) from (select LedgerFK from FS_LedgerPrivilage where UserCode=1 and CollegeCode=14 order by LedgerFK)"));
        // Ticking Cash and DD is expected to store 1,3.
        Assert.Equal("1,3", Scalar("select LinkValue from New_InsSettings where LinkName='IncludePaymodeSettingsValue' and user_code=1 and college_code=14"));
        // No fine ledger was picked, so the saved value is expected to name Room (50) under
        // Hostel.
        Assert.Equal("2023~41~5~50", Scalar("select LinkValue from New_InsSettings where LinkName='2023-41-FineLedgerValue' and user_code=1 and college_code=14"));
        Assert.Equal("1", Scalar("select count(*) from inssettings where LinkName='Transport Link' and college_code=14"));
        Assert.Equal("1", Scalar("select value from Master_Settings where settings='Reciept/Challan No Rights' and usercode=1"));

        Sql("delete from collinfo where college_code=14");
        // With no other college left, the same save reports that none is available instead of
        // saving.
        page = SignIn().Click("btnFinancePrint_3").Check("cb_AllowOtCol").Click("btnOtCollSave");
        Assert.Equal("No Other Colleges Available", page.Alert);
    }

    [Fact]
    public void P10_TcHeaderAndLedgerRightsPerUser()
    {
        Sql("insert into collegeprivilages values(1,13); insert into collegeprivilages values(1,14)");
        var page = SignIn().Click("btnFinancePrint_3").Tick("ddluser", "admin").Change("ddluser");
        // Both colleges are expected because the admin holds collegeprivilages rows for 13 and 14.
        Assert.Equal(new[] { "Main College", "Second College" }, page.Options("ddlTcCollege"));
        Assert.Equal(new[] { "Tuition" }, page.ItemTexts("cblTcHeader"));
        page = page.Select("ddlTcCollege", "Second College").Change("ddlTcCollege").Tick("cblTcHeader", "Hostel", "Bus").Change("cblTcHeader");
        // The ledger list holds the ledgers of every ticked header: Room and Mess from Hostel, and
        // Route from Bus.
        Assert.Equal(new[] { "Room", "Mess", "Route" }, page.ItemTexts("cblTcLedger"));
        page = page.Tick("cblTcLedger", "Route").Change("cblTcLedger").Click("btnTcSave");
        Assert.Equal("Saved successfully", page.Alert);
        // The value is stored as the ticked header ids joined by commas, then #, then the ticked
        // ledger ids.
        Assert.Equal("5,6#60", Scalar("select LinkValue from New_InsSettings where LinkName='TCLedgersForUser' and user_code=1 and college_code=14"));

        page = SignIn().Click("btnFinancePrint_3").Tick("ddluser", "admin").Change("ddluser").Select("ddlTcCollege", "Second College").Change("ddlTcCollege");
        Assert.Equal(new[] { "Hostel", "Bus" }, page.TickedTexts("cblTcHeader"));
        Assert.Equal(new[] { "Route" }, page.TickedTexts("cblTcLedger"));
        // This caption has a space before the count, unlike the other captions.
        Assert.Equal("Ledger (1)", page.Text("txtTcLedger"));
    }
}

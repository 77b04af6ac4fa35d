/*
 * Runs the general and fine-amount settings page through the page object returned by SignIn, and
 * checks both the rendered controls and the stored rows. Each test seeds tables with Sql, signs
 * in, and chains control actions; the page returned by one step feeds the next. It then checks
 * control values, captions and alerts, or reads saved values back with Scalar. The fine tests open
 * the panel with btnFineAmt_2 before touching its controls. The seeded rows show which records the
 * page is expected to list and which it is expected to leave out.
 */
using System.Linq;
using Xunit;

/// <summary>Sections 1 and 3: jobs G1-G2 and F1-F9.</summary>
public class GeneralAndFineTests : PageTest
{
    [Fact]
    public void G1_AbsenteeModeEnablesTheNumberOptionsAndGeneralClearsThem()
    {
        // Absentee mode is expected to enable all three number options together; the assert below
        // fails if any one stays disabled.
        var page = SignIn().Check("rbabsentees").Change("rbabsentees");
        Assert.True(page.Enabled("rbadmno") && page.Enabled("rbregno") && page.Enabled("rbrollno"));
        // regno is ticked before switching back to general mode, so the last assert can check that
        // the switch clears the tick as well as disabling the options.
        page = page.Check("rbregno").Check("rbgeneral").Change("rbgeneral");
        Assert.False(page.Enabled("rbadmno") || page.Enabled("rbregno") || page.Enabled("rbrollno"));
        Assert.False(page.Checked("rbregno"));
    }

    [Fact]
    public void G2_GroupModeListsTheGroupsUsersTickedWhenLocked()
    {
        // Only hod and tutor are expected in the list, so the user row whose third value is 14
        // must be left out.
        Sql("insert into usermaster values(4,'hod',13,'7;1'); insert into usermaster values(5,'tutor',13,'7;2'); insert into usermaster values(6,'other',14,'7;3')");
        // The lock setting is stored for usercode 4 alone, which is why only hod starts ticked,
        // the caption counts 1 and the lock box is checked.
        Sql("insert into Master_Settings(settings,value,usercode) values('CAM Calculation Lock','1',4)");
        var page = SignIn().Check("rdb_grp").Change("rdb_grp").Tick("ddluser", "Office").Change("ddluser");
        Assert.Equal(new[] { "hod", "tutor" }, page.ItemTexts("cblcamuserlock"));
        Assert.Equal(new[] { "hod" }, page.TickedTexts("cblcamuserlock"));
        Assert.Equal("User Name(1)", page.Text("txt_camlockusername"));
        Assert.True(page.Checked("Cbcamcalculationlock"));
        // The select-all box lifts the caption to both listed users, User Name(2).
        page = page.Check("cbcamlockuser").Change("cbcamlockuser");
        Assert.Equal("User Name(2)", page.Text("txt_camlockusername"));
        // Ticking the list with no names given is expected to leave the caption at ---Select---
        // rather than showing a count.
        page = page.Tick("cblcamuserlock").Change("cblcamuserlock");
        Assert.Equal("---Select---", page.Text("txt_camlockusername"));
    }

    [Fact]
    public void F1_TheFineGridShowsSavesEachDayAndDeletes()
    {
        Sql("insert into PeriodAttndSchedule values(3,1)");
        // Tuesday is inserted before Monday, yet row 0 shows Monday's 10 and row 1 shows Tuesday's
        // 7, so the grid orders rows by weekday, not by insert order. Cell ids read row_column:
        // column 0 is the day name and column n is hour n.
        Sql("insert into absent_fine_amt(day_value,hr1,hr2,hr3) values('Tuesday',7,0,0); insert into absent_fine_amt(day_value,hr1,hr2,hr3) values('Monday',10,0,0)");
        var page = SignIn().Click("btnFineAmt_2");
        Assert.Equal("10", page.Value("fine_spread$0_1"));
        Assert.Equal("7", page.Value("fine_spread$1_1"));
        // Monday's hr2 holds 0, but its cell is expected to be blank.
        Assert.Equal("", page.Value("fine_spread$0_2"));
        Assert.Equal("Tuesday", page.Value("fine_spread$1_0"));

        // Row 2 is Wednesday and row 3 is Thursday. The non-numeric x in Thursday's hour 2 is
        // expected to be stored as 0. The Monday edit must update its single row, not add a second
        // one.
        page = page.Set("fine_spread$0_1", "12").Set("fine_spread$2_3", "5").Set("fine_spread$3_2", "x").Click("save_btn");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("1", Scalar("select count(*) from absent_fine_amt where day_value='Monday'"));
        Assert.Equal("12", Scalar("select hr1 from absent_fine_amt where day_value='Monday'"));
        Assert.Equal("5", Scalar("select hr3 from absent_fine_amt where day_value='Wednesday'"));
        Assert.Equal("0", Scalar("select hr2 from absent_fine_amt where day_value='Thursday'"));
        // Six rows after the save means one row is written for each grid day, including days left
        // untouched.
        Assert.Equal("6", Scalar("select count(*) from absent_fine_amt"));

        // Delete empties the table and the grid, so the Monday cell goes back to blank.
        page = page.Click("delete_btn");
        Assert.Equal("Deleted successfully", page.Alert);
        Assert.Equal("0", Scalar("select count(*) from absent_fine_amt"));
        Assert.Equal("", page.Value("fine_spread$0_1"));
    }

    [Fact]
    public void F2_HalfDayFinesAreSaved()
    {
        // An empty second-half fine is expected to write no setting row at all (the Null below)
        // rather than an empty value, and the ticked leave box is stored as 1.
        var page = SignIn().Click("btnFineAmt_2").Set("txtflabfine", "50").Set("txtslabfine", "").Check("chkfinelesslave").Click("btnabfine");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("50", Scalar("select value from Master_Settings where settings='I Half Absent Fine'"));
        Assert.Null(Scalar("select value from Master_Settings where settings='II Half Absent Fine'"));
        Assert.Equal("1", Scalar("select value from Master_Settings where settings='Fine Amount Not For Leave'"));
    }

    [Fact]
    public void F3_TapalHeaderListsItsLedgers()
    {
        Sql("insert into FM_HeaderMaster values(1,'Tapal',13); insert into FM_HeaderMaster values(2,'Post',13)");
        // The third value links each ledger to a header id. Fee shares header 2 with Courier but
        // has 0 as its fourth value, and it is expected to be missing from the tapal ledger list.
        Sql("insert into FM_LedgerMaster values(10,'Stamps',1,1,13); insert into FM_LedgerMaster values(11,'Courier',2,1,13); insert into FM_LedgerMaster values(12,'Fee',2,0,13)");
        var page = SignIn().Click("btnFineAmt_2");
        Assert.Equal(new[] { "Tapal", "Post" }, page.Options("ddl_tapal_header"));
        // When the panel opens, the ledger list follows the first header, so only Stamps appears.
        Assert.Equal(new[] { "Stamps" }, page.Options("ddl_tapal_ledger"));
        page = page.Select("ddl_tapal_header", "Post").Change("ddl_tapal_header");
        Assert.Equal(new[] { "Courier" }, page.Options("ddl_tapal_ledger"));
    }

    [Fact]
    public void F4_StoresAreListedAndCounted()
    {
        Sql("insert into IM_StoreMaster values(1,'Stationery'); insert into IM_StoreMaster values(2,'Books')");
        var page = SignIn().Click("btnFineAmt_2");
        // The stores were inserted as Stationery then Books, but they come back in alphabetical
        // order.
        Assert.Equal(new[] { "Books", "Stationery" }, page.ItemTexts("cbl_store"));
        page = page.Check("cb_store").Change("cb_store");
        Assert.Equal("Store Name(2)", page.Text("txt_Store"));
        // After select-all, Tick on Books is expected to leave one store counted and the
        // select-all box cleared, since not every store stays ticked.
        page = page.Tick("cbl_store", "Books").Change("cbl_store");
        Assert.Equal("Store Name(1)", page.Text("txt_Store"));
        Assert.False(page.Checked("cb_store"));
    }

    [Fact]
    public void F5_MessesAreListedAndCounted()
    {
        Sql("insert into HM_MessMaster values(1,'North','N'); insert into HM_MessMaster values(2,'South','S')");
        var page = SignIn().Click("btnFineAmt_2");
        Assert.Equal(new[] { "North", "South" }, page.ItemTexts("cbl_hos"));
        // Ticking every mess by name is expected to set the select-all box as well, the reverse of
        // what F4 checks.
        page = page.Tick("cbl_hos", "North", "South").Change("cbl_hos");
        Assert.Equal("Mess Name(2)", page.Text("txt_messname"));
        Assert.True(page.Checked("cb_hos"));
    }

    [Fact]
    public void F6_AlternateSubjectsAreCountedWithoutTouchingTheStoreCaption()
    {
        Sql("insert into sub_sem values('Theory'); insert into sub_sem values('Practical'); insert into IM_StoreMaster values(1,'Books')");
        var page = SignIn().Click("btnFineAmt_2").Tick("cbl_store", "Books").Change("cbl_store");
        // Subjects keep their insert order, Theory then Practical, unlike the stores, which are
        // sorted by name.
        Assert.Equal(new[] { "Theory", "Practical" }, page.ItemTexts("cblaltsub"));
        // The subject select-all must change only its own caption; the store caption set by the
        // earlier tick has to stay Store Name(1).
        page = page.Check("cbaltsub").Change("cbaltsub");
        Assert.Equal("Subject(2)", page.Text("txtaltsub"));
        Assert.Equal("Store Name(1)", page.Text("txt_Store"));
        page = page.Tick("cblaltsub", "Practical").Change("cblaltsub");
        Assert.Equal("Subject(1)", page.Text("txtaltsub"));
    }

    [Fact]
    public void F7_HostelAdmissionHeaderListsItsLedgers()
    {
        Sql("insert into FM_HeaderMaster values(1,'Hostel',13); insert into FM_HeaderMaster values(2,'Tuition',13); insert into FM_HeaderMaster values(3,'Other',14)");
        Sql("insert into FM_LedgerMaster values(10,'Admission Fee',1,0,13); insert into FM_LedgerMaster values(11,'Term Fee',2,0,13)");
        var page = SignIn().Click("btnFineAmt_2");
        Assert.Equal(new[] { "Hostel", "Tuition" }, page.Options("ddl_admissionH"));
        Assert.Equal(new[] { "Admission Fee" }, page.Options("ddl_admissionL"));
        page = page.Select("ddl_admissionH", "Tuition").Change("ddl_admissionH");
        Assert.Equal(new[] { "Term Fee" }, page.Options("ddl_admissionL"));
    }

    [Fact]
    public void F8_CertificateGridSelectsTheSavedFormat()
    {
        Sql("insert into CertificateNameDetail values(1,'Transfer','',13); insert into CertificateNameDetail values(2,'Conduct','',13)");
        Sql("insert into Master_Settings(settings,value) values('CertificateFormatSetting','2$3')");
        var page = SignIn().Click("btnFineAmt_2");
        var grid = page.Html.GetElementbyId("certificateformat_grid");
        // The grid is read straight from the HTML: the header row is skipped and the first cell of
        // each remaining row holds the certificate name.
        Assert.Equal(new[] { "Transfer", "Conduct" }, grid.Descendants("tr").Skip(1).Select(r => r.Descendants("td").First().InnerText.Trim()));
        var formats = grid.Descendants("select").Select(s => s.Id).ToList();
        // Every format picker offers nine entries. With the saved value 2$3, the expected picks
        // are Format 1 for Transfer and Format 4 for Conduct.
        Assert.Equal(9, page.Options(formats[0]).Count);
        Assert.Equal("Format 1", page.Selected(formats[0]));
        Assert.Equal("Format 4", page.Selected(formats[1]));
    }

    [Fact]
    public void F9_RequestTypesAreListedOnce()
    {
        // The extra btnabfine click adds another round trip after the panel loads, so the count of
        // nine checks that the request types are not added a second time.
        var page = SignIn().Click("btnFineAmt_2").Click("btnabfine");
        Assert.Equal(9, page.Options("ddl_requesttype").Count);
        // Index 4 is the fifth entry in the list.
        Assert.Equal("Leave Request", page.Options("ddl_requesttype")[4]);
    }
}

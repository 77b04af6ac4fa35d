/*
 * Drives three pages: attendance settings (btnAttendance_5), transport reminders
 * (btnTransRemind_6) and SMS templates (btnSMSTemp_7), with one fact per job. Each fact seeds rows
 * with Sql and chains page actions, whose returned page later assertions read. It then checks the
 * lists and texts shown, or the values read back through Scalar. The private Cells helper pulls
 * the serial number, purpose and text from one row of the template grid. M1 and M2 use it to check
 * what the grid lists after a save, a filter or a delete.
 */
using System.Linq;
using Xunit;

/// <summary>Sections 6, 7 and 8: jobs A1-A3, T1 and M1-M2.</summary>
public class AttendanceAndSmsTests : PageTest
{
    [Fact]
    public void A1_AttendanceSmsOptionsAreSavedPerUser()
    {
        // The row (4,1) gives four hours, listed 1 to 4.
        Sql("insert into PeriodAttndSchedule values(4,1)");
        var page = SignIn().Click("btnAttendance_5").Tick("ddluser", "admin").Change("ddluser");
        Assert.Equal(new[] { "1", "2", "3", "4" }, page.ItemTexts("Chkselecthours"));
        // The hours are ticked out of order but joined in list order, 2 then 4.
        page = page.Tick("Chkselecthours", "4", "2").Change("Chkselecthours");
        Assert.Equal("2,4", page.Text("txtselect"));
        // The parent options are shown only while Attendance SMS is ticked.
        page = page.Check("chbAttendanceSms").Change("chbAttendanceSms");
        Assert.True(page.Shown("chbFather"));
        page = page.Check("chbFather").Check("rbhour").Set("txtsms", "2").Click("btnAtSave");
        // Each option is a row of its own, picked out by TextName for user 1 in college 13.
        string saved = "select TextVal from AttendanceSetting where UserId=1 and College_Code=13 and TextName=";
        Assert.Equal("1", Scalar(saved + "'Attendance SMS'"));
        Assert.Equal("1", Scalar(saved + "'Father'"));
        // Mother was never ticked and no minimum days were set, so both save as 0, while Period
        // takes the 2 typed with the hour option.
        Assert.Equal("0", Scalar(saved + "'Mother'"));
        Assert.Equal("2", Scalar(saved + "'Period'"));
        Assert.Equal("0", Scalar(saved + "'Minimun Days'"));
        page = page.Check("chbAttendanceSms", false).Change("chbAttendanceSms");
        Assert.False(page.Shown("chbFather"));
        page.Click("btnAtSave");
        // With the SMS option off and the father box hidden, Father keeps its earlier 1. The count
        // of one row shows that the save updated the rows rather than adding new ones.
        Assert.Equal("0", Scalar(saved + "'Attendance SMS'"));
        Assert.Equal("1", Scalar(saved + "'Father'"));
        Assert.Equal("1", Scalar("select count(*) from AttendanceSetting where TextName='Attendance SMS'"));
        // Saving for admin together with the new guest user, code 40000 with an empty fourth
        // column, is refused with Not Saved.
        Sql("insert into usermaster values(40000,'guest',13,'')");
        page = SignIn().Click("btnAttendance_5").Tick("ddluser", "admin", "guest").Change("ddluser").Click("btnAtSave");
        Assert.Equal("Not Saved", page.Alert);
    }

    [Fact]
    public void A2_StaffLeaveTypesAreListedAndCounted()
    {
        // The OD row belongs to college 14 and is left out.
        Sql("insert into leave_category values('CL',13); insert into leave_category values('ML',13); insert into leave_category values('OD',14)");
        var page = SignIn().Click("btnAttendance_5");
        Assert.Equal(new[] { "CL", "ML" }, page.ItemTexts("cblstaffleavetype"));
        page = page.Check("cbstaffleavetype").Change("cbstaffleavetype");
        Assert.Equal("Leave Type(2)", page.Text("txt_staffleavetype"));
        // Tick leaves only ML ticked, so the count drops from 2 to 1.
        page = page.Tick("cblstaffleavetype", "ML").Change("cblstaffleavetype");
        Assert.Equal("Leave Type(1)", page.Text("txt_staffleavetype"));
    }

    [Fact]
    public void A3_AttendanceHoursAreListedAndJoined()
    {
        Sql("insert into PeriodAttndSchedule values(3,1)");
        var page = SignIn().Click("btnAttendance_5");
        Assert.Equal(new[] { "1", "2", "3" }, page.ItemTexts("cbl_attn_hour"));
        page = page.Tick("cbl_attn_hour", "1", "3").Change("cbl_attn_hour");
        Assert.Equal("1,3", page.Text("txt_attn_hour"));
        // The select-all box ticks every hour, so the text grows from 1,3 to 1,2,3.
        page = page.Check("cb_attn_hour").Change("cb_attn_hour");
        Assert.Equal("1,2,3", page.Text("txt_attn_hour"));
    }

    [Fact]
    public void T1_MonthWiseReminderUsesTheMonthPicker()
    {
        // The month option lists twelve months and enables the year list.
        var page = SignIn().Click("btnTransRemind_6").Check("rdo_transmoth").Change("rdo_transmoth");
        Assert.Equal(12, page.ItemTexts("cbl_monthtrans").Count);
        Assert.True(page.Enabled("ddl_transyear"));
        page = page.Tick("cbl_monthtrans", "JUN", "DEC").Change("cbl_monthtrans");
        Assert.Equal("Month(2)", page.Text("txt_monthtrans"));
        // Switching to the semester option clears the month ticks and disables the year list, but
        // it keeps all twelve months listed.
        page = page.Check("rdo_transsem").Change("rdo_transsem");
        Assert.Empty(page.TickedTexts("cbl_monthtrans"));
        Assert.False(page.Enabled("ddl_transyear"));
        Assert.Equal(12, page.ItemTexts("cbl_monthtrans").Count);
    }

    [Fact]
    public void M1_ATemplateIsComposedWithYourTextAndSavedTwice()
    {
        var page = SignIn().Click("btnSMSTemp_7");
        // Saving before a purpose is picked is refused.
        Assert.Equal("Select Any One Purpose", page.Click("btnsavetemplete").Alert);
        page = page.Select("purposeddl", "Attendance").Change("purposeddl");
        Assert.Contains("Absent hours", page.Options("list1"));
        // Adding Your Text puts that placeholder in the value box, and saving the box replaces the
        // placeholder in the chosen list with the typed text.
        page = page.Select("list1", "Student Name").Click("btnSingleAdd").Select("list1", "Your Text").Click("btnSingleAdd");
        Assert.Equal("Your Text", page.Text("txt_temple_value"));
        page = page.Set("txt_temple_value", "is absent today").Click("btnsavetemple");
        Assert.Equal(new[] { "Student Name", "is absent today" }, page.Options("list2"));
        page = page.Click("btnsavetemplete");
        Assert.Equal("Saved successfully", page.Alert);
        // The chosen items are stored joined by '$', and an Attendance template is saved with
        // istemplate 0.
        Assert.Equal("0", Scalar("select istemplate from sms_template where Template='Student Name$is absent today' and college_code=13"));
        Assert.Equal(new[] { "1", "Attendance", "Student Name$is absent today" }, Cells(page, 0));

        // The remove-all button empties the chosen list first, so the Finance template holds only
        // Balance Due and is saved with istemplate 2.
        page = page.Click("btnSMSTemp_7").Select("purposeddl", "Finance").Change("purposeddl").Click("btnMulitpleRemove").Select("list1", "Balance Due").Click("btnSingleAdd").Click("btnsavetemplete");
        Assert.Equal("Saved successfully", page.Alert);
        Assert.Equal("2", Scalar("select istemplate from sms_template where Template='Balance Due'"));
    }

    [Fact]
    public void M2_TemplatesAreFilteredByPurposeAndDeleted()
    {
        // The test expects rows with istemplate 3 under University Result and rows with 2 under
        // Finance; Other belongs to college 14.
        Sql("insert into sms_template values('Dear parent','0',13); insert into sms_template values('Fee due','2',13); insert into sms_template values('Other','2',14); insert into sms_template values('Passed','3',13)");
        var page = SignIn().Click("btnSMSTemp_7");
        Assert.Equal(new[] { "1", "University Result", "Passed" }, Cells(page.Select("ddlmainpurpose", "University Result").Change("ddlmainpurpose"), 0));
        Assert.Equal("Please Select Any One Template", page.Click("Delete_Templete").Alert);
        page = page.Select("ddlmainpurpose", "Finance").Change("ddlmainpurpose");
        Assert.Equal(new[] { "1", "Finance", "Fee due" }, Cells(page, 0));
        // With no purpose picked, all three college-13 templates are listed, so Fee due is the
        // second row, after Dear parent.
        page = page.Select("ddlmainpurpose", "---Select---").Change("ddlmainpurpose");
        Assert.Equal(new[] { "2", "Finance", "Fee due" }, Cells(page, 1));
        // Ticking row 0, Dear parent, deletes it and leaves the other three rows in the table.
        page = page.Set("FpSpreadsms$0_1", "1").Click("Delete_Templete");
        Assert.Equal("Deleted successfully", page.Alert);
        Assert.Equal("Fee due,Other,Passed", Scalar("select group_concat(Template) from sms_template"));
        Assert.Equal(new[] { "1", "Finance", "Fee due" }, Cells(page, 0));
        // Second College lists only its own template.
        Assert.Equal(new[] { "1", "Finance", "Other" }, Cells(page.Select("ddlcollege", "Second College").Change("ddlcollege"), 0));
    }

    /// <summary>A template grid row's serial number, purpose and text.</summary>
    private static string[] Cells(FormPage page, int row)
    {
        // ElementAt(row + 1) skips the grid's header row, and cells 0, 2 and 3 give the serial
        // number, purpose and text. Column 1 is skipped; it is the column that M2 ticks through
        // FpSpreadsms$0_1. A row past the last one makes ElementAt throw.
        var cells = page.Html.GetElementbyId("FpSpreadsms").Descendants("tr").ElementAt(row + 1).Descendants("td").ToArray();
        return new[] { cells[0].InnerText, cells[2].InnerText, cells[3].InnerText };
    }
}

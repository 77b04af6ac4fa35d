// Stand-in for AjaxControlToolkit, which is not served here: the four extender types that the page
// declares. Nothing calls their members and the page's markup holds no extender, so each is a plain
// control that renders nothing.
namespace AjaxControlToolkit
{
    public class PopupControlExtender : System.Web.UI.Control { }

    public class CalendarExtender : System.Web.UI.Control { }

    public class FilteredTextBoxExtender : System.Web.UI.Control { }

    public class DropDownExtender : System.Web.UI.Control { }
}

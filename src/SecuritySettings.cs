using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Web.Spread;
using System.Data.SqlClient;
using System.Data.OleDb;
using DravanoDataAccess;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.IO.Compression;
using System.Net.Mime;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;

using Control = System.Web.UI.Control;
using ListItem = System.Web.UI.WebControls.ListItem;
using ListBox = System.Web.UI.WebControls.ListBox;
using TextBox = System.Web.UI.WebControls.TextBox;
using Button = System.Web.UI.WebControls.Button;
using CheckBox = System.Web.UI.WebControls.CheckBox;
using Panel = System.Web.UI.WebControls.Panel;
using Label = System.Web.UI.WebControls.Label;
using WebControl = System.Web.UI.WebControls.WebControl;
using Image = System.Web.UI.WebControls.Image;
using HyperLink = System.Web.UI.WebControls.HyperLink;
using LinkButton = System.Web.UI.WebControls.LinkButton;


#pragma warning disable 1591

public partial class SecuritySettings : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// ASP.NET assigns this field, like each protected control field below, the control whose ID
    /// equals its name; rename the field and the control ID together, or the field stays null at
    /// run time.
    /// </summary>
    protected System.Web.UI.WebControls.Label Label2;
    
    protected System.Web.UI.WebControls.Panel Panel1;
    
    /// <summary>
    /// rdb_ind and rdb_grp are separate RadioButton controls; the browser clears one when the other
    /// is picked only if both share the same GroupName, so each Checked value must be read on its
    /// own.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton rdb_ind;
    
    protected System.Web.UI.WebControls.RadioButton rdb_grp;
    
    protected System.Web.UI.WebControls.Label Label3;
    
    /// <summary>
    /// ddlcollege is a different control from ddl_college, ddlTcCollege and ddltypecollege declared
    /// further down; each keeps its own Items and its own selection.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlcollege;
    
    protected System.Web.UI.WebControls.Label Label1;
    
    /// <summary>
    /// TextBox.Text returns an empty string, not null, when nothing was entered, so a check for
    /// null alone does not catch a blank txtuser.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtuser;
    
    /// <summary>
    /// chk_alluser.Checked is independent of the items in ddluser; ticking it changes no item's
    /// Selected flag on the server unless code copies the value across.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chk_alluser;
    
    /// <summary>
    /// Despite its prefix, ddluser is a CheckBoxList, so several items can be selected at once;
    /// SelectedValue and SelectedIndex report only the first selected item (an empty string and -1
    /// when none), so gathering every choice means looping over Items and testing Selected.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList ddluser;
    
    protected System.Web.UI.WebControls.Panel puser;
    
    /// <summary>
    /// This AJAX Control Toolkit extender shows a panel as a popup anchored to another control;
    /// which panel and which anchor come from its PopupControlID and TargetControlID properties,
    /// not from this field.
    /// </summary>
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
    
    /// <summary>
    /// During an asynchronous postback only the content of the UpdatePanels being refreshed goes
    /// back to the browser, so changes made in that request to controls outside the refreshed
    /// panels do not show until a later full render.
    /// </summary>
    protected System.Web.UI.UpdatePanel UPDuser;
    
    /// <summary>
    /// LinkButton posts back through a generated JavaScript link, so btnGo and linkuser raise their
    /// server Click events only when script runs in the browser.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton btnGo;
    
    protected System.Web.UI.WebControls.LinkButton linkuser;
    
    protected System.Web.UI.WebControls.Panel Panel2;
    
    /// <summary>
    /// Label.Text is written into the page as-is, without HTML encoding, so text containing
    /// characters such as &lt; or &amp; is rendered as markup unless it is encoded before
    /// assignment.
    /// </summary>
    protected System.Web.UI.WebControls.Label errmsg;

    /// <summary>
    /// The section buttons run from btnWebRights_0 to btnWebsitePayment_11 here, plus
    /// btninvigilation_12 two lines down, giving thirteen buttons with suffixes 0 to 12; the
    /// HtmlGenericControl section fields further down are numbered 1 to 13, from div1WebFormRights
    /// to div13Invigilation.
    /// </summary>
    protected System.Web.UI.WebControls.Button btnWebRights_0;
    protected System.Web.UI.WebControls.Button btnSettings_1;
    protected System.Web.UI.WebControls.Button btnFineAmt_2;
    protected System.Web.UI.WebControls.Button btnFinancePrint_3;
    protected System.Web.UI.WebControls.Button btnCOE_4;
    protected System.Web.UI.WebControls.Button btnAttendance_5;
    protected System.Web.UI.WebControls.Button btnTransRemind_6;
    protected System.Web.UI.WebControls.Button btnSMSTemp_7;
    protected System.Web.UI.WebControls.Button btnAdmissionProc_8;
    protected System.Web.UI.WebControls.Button btnHRSettings_9;
    protected System.Web.UI.WebControls.Button btnUserDegRights_10;
    protected System.Web.UI.WebControls.Button btnWebsitePayment_11;

    /// <summary>
    /// Unlike the other twelve suffixed buttons, this name continues in lowercase after btn; C#
    /// identifiers are case-sensitive, so references must spell btninvigilation_12 exactly.
    /// </summary>
    protected System.Web.UI.WebControls.Button btninvigilation_12;
    
    protected System.Web.UI.WebControls.Button btnsave;
    
    /// <summary>
    /// btnsave and btnsave_coe are two separate Button controls, each raising its own Click event.
    /// </summary>
    protected System.Web.UI.WebControls.Button btnsave_coe;
    
    /// <summary>
    /// Although named like a tab container, TabContainer1 is declared as a DropDownList, so code
    /// sees Items, SelectedIndex and SelectedValue on it; a control of an incompatible type under
    /// this ID makes the page fail to build.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList TabContainer1;
    
    protected System.Web.UI.WebControls.RadioButton rb_clg;
    
    protected System.Web.UI.WebControls.RadioButton rb_sch;
    
    /// <summary>
    /// Casing differs between these check boxes (Chkrollno against chkregno and chkadmno), and the
    /// casing is part of each identifier.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox Chkrollno;
    
    protected System.Web.UI.WebControls.CheckBox chkregno;
    
    protected System.Web.UI.WebControls.CheckBox chkadmno;
    
    protected System.Web.UI.WebControls.CheckBox chkstud;
    
    protected System.Web.UI.WebControls.CheckBox chkApplicationNo;
    
    protected System.Web.UI.WebControls.RadioButton rbgeneral;
    
    /// <summary>
    /// daywise and hourwise are CheckBoxes, not radio buttons, so both, either or neither can be
    /// Checked in the same postback.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox daywise;
    
    protected System.Web.UI.WebControls.CheckBox hourwise;
    
    /// <summary>
    /// The radio buttons from rbabsentees to rptgen are declared one by one; which of them exclude
    /// each other depends on their GroupName values, and each Checked must be tested separately.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton rbabsentees;
    
    protected System.Web.UI.WebControls.RadioButton rbadmno;
    
    protected System.Web.UI.WebControls.RadioButton rbrollno;
    
    protected System.Web.UI.WebControls.RadioButton rbregno;
    
    protected System.Web.UI.WebControls.RadioButton rblesson;
    
    protected System.Web.UI.WebControls.RadioButton rbgeneralstaff;
    
    protected System.Web.UI.WebControls.RadioButton rptind;
    
    protected System.Web.UI.WebControls.RadioButton rptgen;
    
    /// <summary>
    /// Each CheckBox from chkdayssch to Chkhostel yields one independent true or false value
    /// through Checked; an unticked box posts nothing, and ASP.NET reads that absence as false.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chkdayssch;
    
    protected System.Web.UI.WebControls.CheckBox chkregular;
    
    protected System.Web.UI.WebControls.CheckBox chklateral;
    
    protected System.Web.UI.WebControls.CheckBox chktrans;
    
    protected System.Web.UI.WebControls.CheckBox chkmale;
    
    protected System.Web.UI.WebControls.CheckBox Chkfemale;
    
    protected System.Web.UI.WebControls.CheckBox Chkhostel;
    
    /// <summary>
    /// CalendarExtender only adds a date picker in the browser; the chosen date still arrives as a
    /// string in the target text box's Text, in the extender's Format, and has to be parsed on the
    /// server.
    /// </summary>
    protected AjaxControlToolkit.CalendarExtender CalendarExtender3;
    
    /// <summary>
    /// startdate and enddate are Labels, not date values; the entered text lives in starttext.Text
    /// and endtext.Text.
    /// </summary>
    protected System.Web.UI.WebControls.Label startdate;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    
    protected System.Web.UI.WebControls.TextBox starttext;
    
    protected System.Web.UI.WebControls.Label enddate;
    
    protected System.Web.UI.WebControls.TextBox endtext;
    
    protected System.Web.UI.WebControls.Label lbldummy;
    
    protected System.Web.UI.WebControls.TextBox txtdummy;
    
    /// <summary>
    /// FilteredTextBoxExtender limits keystrokes in the browser only; the Text posted back is not
    /// restricted by it, so numeric parsing on the server has to cope with empty or non-digit
    /// input.
    /// </summary>
    protected AjaxControlToolkit.FilteredTextBoxExtender filter1;
    
    protected System.Web.UI.WebControls.CheckBox chklock;
    
    protected System.Web.UI.WebControls.CheckBox chkbx_printmaster;
    
    protected System.Web.UI.WebControls.Label lblacefromyear;
    
    /// <summary>
    /// ddlacefromyear and ddlacetoyear hold their items as strings; comparing SelectedValue strings
    /// ordinally matches numeric order only while the values have equal length, for example "9"
    /// sorts after "10".
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlacefromyear;
    
    protected System.Web.UI.WebControls.Label lblacetoyear;
    
    protected System.Web.UI.WebControls.DropDownList ddlacetoyear;
    
    protected System.Web.UI.WebControls.Label lblfromyearerror;
    
    protected System.Web.UI.WebControls.CheckBox chkpassword;
    
    protected System.Web.UI.WebControls.Label lblsmsdays;
    
    /// <summary>
    /// txtminimumabsentdays, txtrollsuffixlength and txtbankdegit each have a
    /// FilteredTextBoxExtender declared beside them; as with filter1, that filtering does not
    /// guarantee digits in the posted Text.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtminimumabsentdays;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender5;
    
    protected System.Web.UI.WebControls.Label lblrolllenth;
    
    protected System.Web.UI.WebControls.TextBox txtrollsuffixlength;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender6;
    
    protected System.Web.UI.WebControls.CheckBox chkcaldateentry;
    
    protected System.Web.UI.WebControls.CheckBox chkcamattendance;
    
    protected System.Web.UI.WebControls.Label lblsubjectchooser;
    
    /// <summary>
    /// txtsubjecttype, chksubjecttype, chklssubjecttype, psubjecttype and pcesubjecttype are
    /// declared as a consecutive text box, check box, check box list, panel and popup extender; the
    /// same sequence of types recurs around cblcamuserlock, cbl_hos, cbl_store and cblaltsub.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtsubjecttype;
    
    protected System.Web.UI.WebControls.CheckBox chksubjecttype;
    
    protected System.Web.UI.WebControls.CheckBoxList chklssubjecttype;
    
    protected System.Web.UI.WebControls.Panel psubjecttype;
    
    protected AjaxControlToolkit.PopupControlExtender pcesubjecttype;
    
    protected System.Web.UI.WebControls.CheckBox chkstaustaffreport;
    
    protected System.Web.UI.WebControls.DropDownList ddlsetbatch;
    
    protected System.Web.UI.WebControls.CheckBox chkaltenateleaveapply;
    
    /// <summary>
    /// rblalterPeriod is a RadioButtonList, so at most one item is selected; with none selected,
    /// SelectedIndex is -1 and SelectedValue is an empty string.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rblalterPeriod;
    
    protected System.Web.UI.WebControls.Label lbluserlist;
    
    /// <summary>
    /// Cbcamcalculationlock starts with a capital C, unlike cbcamlockuser two fields below; the
    /// spelling must match exactly.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox Cbcamcalculationlock;
    
    protected System.Web.UI.WebControls.TextBox txt_camlockusername;
    
    protected System.Web.UI.WebControls.CheckBox cbcamlockuser;
    
    protected System.Web.UI.WebControls.CheckBoxList cblcamuserlock;
    
    protected System.Web.UI.WebControls.Panel Panel3;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender4;
    
    protected System.Web.UI.WebControls.CheckBox chkstaffleavereport;
    
    protected System.Web.UI.WebControls.CheckBox chkblackboxacademic;
    
    protected System.Web.UI.WebControls.CheckBox Chkcamstaff;
    
    protected System.Web.UI.WebControls.CheckBox chkelevonlyvisible;
    
    protected System.Web.UI.WebControls.CheckBox CheckBoxschool;
    
    protected System.Web.UI.WebControls.Label Label33;
    
    protected System.Web.UI.WebControls.TextBox txtbankdegit;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender13;
    
    /// <summary>
    /// cbDayOrder, cbRetestSettings and chkShowGradeInCamCalulationDetails (spelled as declared)
    /// are independent switches read through Checked.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbDayOrder;
    
    protected System.Web.UI.WebControls.CheckBox cbRetestSettings;
    
    protected System.Web.UI.WebControls.CheckBox chkShowGradeInCamCalulationDetails;
    
    /// <summary>
    /// rblSmsIndividualCommon is a RadioButtonList and follows the same single-selection rules as
    /// rblalterPeriod.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rblSmsIndividualCommon;
    
    /// <summary>
    /// ddlHour and ddlMin are two separate DropDownLists, each with its own Items and selection.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlHour;
    
    protected System.Web.UI.WebControls.DropDownList ddlMin;
    
    protected System.Web.UI.WebControls.TextBox txt_common_collegename;
    
    protected System.Web.UI.WebControls.CheckBox chkUseCommonCol;
    
    protected System.Web.UI.WebControls.CheckBox CbNewStaffAttendance;
    
    /// <summary>
    /// HtmlGenericControl gives server code a handle on a plain HTML element; setting Visible to
    /// false drops the element and everything inside it from the response, while its child controls
    /// still exist on the server and keep their view state.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl div1WebFormRights;
    
    /// <summary>
    /// TVset and TVStudentlog are TreeViews; when node check boxes are shown, the ticked nodes are
    /// available through CheckedNodes after a postback.
    /// </summary>
    protected System.Web.UI.WebControls.TreeView TVset;
    
    protected System.Web.UI.WebControls.Panel Paneltree;
    
    protected System.Web.UI.WebControls.TreeView TVStudentlog;
    
    protected System.Web.UI.WebControls.Panel divtree;
    
    /// <summary>
    /// chkStaffAppTabRights and chkStudentAppTabRights are CheckBoxLists, even though the chk
    /// prefix marks single CheckBoxes elsewhere in this class.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList chkStaffAppTabRights;
    
    protected System.Web.UI.WebControls.CheckBoxList chkStudentAppTabRights;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div2Settings;

    /// <summary>
    /// fine_spread is a FarPoint Spread grid; its cells are reached through its sheets, and row and
    /// column indexes there start at 0.
    /// </summary>
    protected FarPoint.Web.Spread.FpSpread fine_spread;
    
    /// <summary>
    /// save_btn and delete_btn are LinkButtons, so, like btnGo, they post back only when script
    /// runs.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton save_btn;
    
    protected System.Web.UI.WebControls.LinkButton delete_btn;
    
    protected System.Web.UI.WebControls.Label lblflabfine;
    
    protected System.Web.UI.WebControls.TextBox txtflabfine;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender17;
    
    protected System.Web.UI.WebControls.Label lblslabfine;
    
    protected System.Web.UI.WebControls.TextBox txtslabfine;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender16;
    
    protected System.Web.UI.WebControls.CheckBox chkfinelesslave;
    
    protected System.Web.UI.WebControls.Button btnabfine;
    
    /// <summary>
    /// Cb_hostelitem, Cb_otheritems and Cb_Allowadditional start with a capital C, while
    /// cballowretunitem does not.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox Cb_hostelitem;
    
    protected System.Web.UI.WebControls.CheckBox Cb_otheritems;
    
    protected System.Web.UI.WebControls.CheckBox Cb_Allowadditional;
    
    protected System.Web.UI.WebControls.CheckBox cballowretunitem;
    
    /// <summary>
    /// cbletter is a CheckBoxList, so its choices are read item by item rather than through one
    /// Checked value.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cbletter;
    
    protected System.Web.UI.WebControls.Label lbl_tapal_Header;
    
    /// <summary>
    /// ddl_tapal_header and ddl_tapal_ledger are independent lists; changing the selection in one
    /// does not repopulate the other unless a handler does so.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_tapal_header;
    
    protected System.Web.UI.WebControls.Label lbl_tapal_ledger;
    
    protected System.Web.UI.WebControls.DropDownList ddl_tapal_ledger;
    
    protected System.Web.UI.UpdatePanel uup;
    
    /// <summary>
    /// cbl_gatepass is a CheckBoxList; cb_gatepass_hostler and cb_gatepass_DayScholar after it are
    /// single CheckBoxes.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cbl_gatepass;
    
    protected System.Web.UI.WebControls.CheckBox cb_gatepass_hostler;
    
    protected System.Web.UI.WebControls.CheckBox cb_gatepass_DayScholar;
    
    protected System.Web.UI.WebControls.DropDownList ddl_requesttype;
    
    /// <summary>
    /// cb_request through cb_student are seven independent CheckBoxes; any combination, including
    /// none, can come back on a postback.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_request;
    
    protected System.Web.UI.WebControls.CheckBox cb_approval;
    
    protected System.Web.UI.WebControls.CheckBox cb_exit;
    
    protected System.Web.UI.WebControls.CheckBox cb_reject;
    
    protected System.Web.UI.WebControls.CheckBox cb_mother;
    
    protected System.Web.UI.WebControls.CheckBox cb_father;
    
    protected System.Web.UI.WebControls.CheckBox cb_student;
    
    /// <summary>
    /// cbl_request is a CheckBoxList and a different control from the single cb_request above.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cbl_request;
    
    protected System.Web.UI.WebControls.RadioButton rdb_gatepass_staff;
    
    protected System.Web.UI.WebControls.RadioButton rdb_gatepass_dept;
    
    /// <summary>
    /// txt_staff_per_count is followed by a FilteredTextBoxExtender named ftext_cname.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_staff_per_count;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender ftext_cname;
    
    /// <summary>
    /// The radio pairs rdb_withreq and rdb_withoutreq, and the trio from rdo_leaveindiv to
    /// rdo_leavewithout, are individual RadioButtons; their exclusivity depends on shared GroupName
    /// values.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton rdb_withreq;
    
    protected System.Web.UI.WebControls.RadioButton rdb_withoutreq;
    
    protected System.Web.UI.WebControls.RadioButton rdo_leaveindiv;
    
    protected System.Web.UI.WebControls.RadioButton rdo_leavedirect;
    
    protected System.Web.UI.WebControls.RadioButton rdo_leavewithout;
    
    /// <summary>
    /// cb_reqHierarchy is a CheckBoxList, although neighbouring cb_ fields such as cb_request are
    /// single CheckBoxes.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cb_reqHierarchy;
    
    protected System.Web.UI.WebControls.RadioButton rdb_serviceplan;
    
    protected System.Web.UI.WebControls.RadioButton rdb_serviceallitem;
    
    protected System.Web.UI.WebControls.CheckBox cb_reconsumption;
    
    protected System.Web.UI.WebControls.TextBox txt_messname;
    
    protected System.Web.UI.WebControls.CheckBox cb_hos;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_hos;
    
    protected System.Web.UI.WebControls.Panel p1;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender5;
    
    protected System.Web.UI.UpdatePanel upp1;
    
    /// <summary>
    /// cb_hrscodesetting is also a CheckBoxList despite its cb_ prefix.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cb_hrscodesetting;
    
    protected System.Web.UI.WebControls.CheckBox cb_messaffectedfinance;
    
    /// <summary>
    /// smtabrights is a CheckBoxList; each item's Selected flag is an independent choice.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList smtabrights;
    
    protected System.Web.UI.WebControls.RadioButton rdo_rpu;
    
    protected System.Web.UI.WebControls.RadioButton rdo_sailing;
    
    protected System.Web.UI.WebControls.TextBox txt_Store;
    
    protected System.Web.UI.WebControls.CheckBox cb_store;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_store;

    protected System.Web.UI.WebControls.Panel Panel12;
            
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender7;
    
    protected System.Web.UI.UpdatePanel UpdatePanel3;
    
    protected System.Web.UI.WebControls.TextBox txtaltsub;
    
    protected System.Web.UI.WebControls.CheckBox cbaltsub;
    
    protected System.Web.UI.WebControls.CheckBoxList cblaltsub;
    
    protected System.Web.UI.WebControls.Panel Panel11;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender6;
    
    protected System.Web.UI.UpdatePanel UpdatePanel2;
    
    protected System.Web.UI.WebControls.CheckBox cb_hostelsms;
    
    protected System.Web.UI.WebControls.CheckBox cb_hostelvacatedsms;
    
    /// <summary>
    /// cbl_excelpdf is a CheckBoxList, so both, one or neither of its items can be selected.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cbl_excelpdf;
    
    protected System.Web.UI.WebControls.CheckBox cb_hosteladmissionformfee;
    
    protected System.Web.UI.WebControls.Label Label45;
    
    /// <summary>
    /// ddl_admissionH, ddl_admissionL and txt_admissionfee are separate controls; the fee arrives
    /// as a string in Text and is filtered only in the browser by the extender declared beside it.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_admissionH;
    
    protected System.Web.UI.WebControls.Label Label46;
    
    protected System.Web.UI.WebControls.DropDownList ddl_admissionL;
    
    protected System.Web.UI.WebControls.Label Label47;
    
    protected System.Web.UI.WebControls.TextBox txt_admissionfee;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender20;
    
    /// <summary>
    /// certificateformat_grid is a GridView; its rows come from DataSource only when DataBind runs,
    /// and on postbacks without a rebind they are recreated from view state.
    /// </summary>
    protected System.Web.UI.WebControls.GridView certificateformat_grid;
    
    protected System.Web.UI.WebControls.CheckBox cbApprovalLeave;
    
    protected System.Web.UI.WebControls.CheckBox cb_allowfuture;
    
    protected System.Web.UI.WebControls.Label lblerror;

    /// <summary>
    /// div3FineAmount is another HtmlGenericControl section handle; see div1WebFormRights for how
    /// Visible affects its children.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl div3FineAmount;
    
    protected System.Web.UI.WebControls.Label lbl_finname;
    
    /// <summary>
    /// txt_finname, txt_head and txt_ledg each head a text box, check box, check box list and panel
    /// sequence; the three sequences are independent controls.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_finname;
    
    protected System.Web.UI.WebControls.CheckBox chk_fin;
    
    protected System.Web.UI.WebControls.CheckBoxList chkl_fin;
    
    protected System.Web.UI.WebControls.Panel pnl_str;
    
    protected System.Web.UI.WebControls.Label Label39;
    
    protected System.Web.UI.WebControls.TextBox txt_head;
    
    protected System.Web.UI.WebControls.CheckBox chk_head;
    
    protected System.Web.UI.WebControls.CheckBoxList chkl_head;
    
    protected System.Web.UI.WebControls.Panel Panel4;
    
    protected System.Web.UI.WebControls.Label Label40;
    
    protected System.Web.UI.WebControls.TextBox txt_ledg;
    
    protected System.Web.UI.WebControls.CheckBox chk_ledg;
    
    protected System.Web.UI.WebControls.CheckBoxList chkl_ledg;
    
    protected System.Web.UI.WebControls.Panel Panel5;
    
    protected System.Web.UI.WebControls.CheckBox cb_AllowOtCol;
    
    protected System.Web.UI.WebControls.DropDownList ddl_otColleges;
    
    /// <summary>
    /// txt_OtColfin, txt_OtColhdr and txt_OtColLdg, with their Ot-suffixed check boxes and lists,
    /// are separate controls from the finname, head and ledg sets above; changes to one set do not
    /// touch the other.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_OtColfin;
    
    protected System.Web.UI.WebControls.CheckBox chk_finOt;
    
    protected System.Web.UI.WebControls.CheckBoxList chkl_finOt;
    
    protected System.Web.UI.WebControls.Panel Panel6;
    
    protected System.Web.UI.WebControls.TextBox txt_OtColhdr;
    
    protected System.Web.UI.WebControls.CheckBox chk_headOt;
    
    protected System.Web.UI.WebControls.CheckBoxList chkl_headOt;
    
    protected System.Web.UI.WebControls.Panel Panel7;
    
    protected System.Web.UI.WebControls.TextBox txt_OtColLdg;
    
    protected System.Web.UI.WebControls.CheckBox chk_ledgOt;
    
    protected System.Web.UI.WebControls.CheckBoxList chkl_ledgOt;
    
    protected System.Web.UI.WebControls.Panel Panel9;
    
    protected System.Web.UI.WebControls.Label Label59;
    
    /// <summary>
    /// Label59 to UpdatePanel7 form a seven-field sequence (Label, TextBox, CheckBox, CheckBoxList,
    /// Panel, PopupControlExtender, UpdatePanel); the Odegree and Odept sequences below repeat it.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtObatch;
    
    protected System.Web.UI.WebControls.CheckBox cbObatch;
    
    protected System.Web.UI.WebControls.CheckBoxList cblObatch;
    
    protected System.Web.UI.WebControls.Panel panel16;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender13;
    
    protected System.Web.UI.UpdatePanel UpdatePanel7;
    
    protected System.Web.UI.WebControls.Label Label60;
    
    protected System.Web.UI.WebControls.TextBox txtOdegree;
    
    protected System.Web.UI.WebControls.CheckBox cbOdegree;
    
    protected System.Web.UI.WebControls.CheckBoxList cblOdegree;
    
    protected System.Web.UI.WebControls.Panel panel17;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender14;
    
    protected System.Web.UI.UpdatePanel UpdatePanel8;
    
    protected System.Web.UI.WebControls.Label Label61;
    
    protected System.Web.UI.WebControls.TextBox txtOdept;
    
    protected System.Web.UI.WebControls.CheckBox cbOdept;
    
    protected System.Web.UI.WebControls.CheckBoxList cblOdept;
    
    protected System.Web.UI.WebControls.Panel panel18;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender15;
    
    protected System.Web.UI.UpdatePanel UpdatePanel11;
    
    protected System.Web.UI.WebControls.Label lblhd;
    
    protected System.Web.UI.WebControls.DropDownList ddl_otFineHeader;
    
    protected System.Web.UI.WebControls.Label Label62;
    
    protected System.Web.UI.WebControls.DropDownList ddl_otFineLedger;
    
    protected System.Web.UI.WebControls.DropDownList ddl_otTransHeader;
    
    protected System.Web.UI.WebControls.DropDownList ddl_otTransLedger;
    
    protected System.Web.UI.WebControls.Label Label63;
    
    /// <summary>
    /// The ORbatch, ORdegree and ORdept sequences repeat the seven-field layout and are distinct
    /// from the Obatch, Odegree and Odept controls above.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtORbatch;
    
    protected System.Web.UI.WebControls.CheckBox cbORbatch;
    
    protected System.Web.UI.WebControls.CheckBoxList cblORbatch;
    
    protected System.Web.UI.WebControls.Panel panel19;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender16;
    
    protected System.Web.UI.UpdatePanel UpdatePanel12;
    
    protected System.Web.UI.WebControls.Label Label64;
    
    protected System.Web.UI.WebControls.TextBox txtORdegree;
    
    protected System.Web.UI.WebControls.CheckBox cbORdegree;
    
    protected System.Web.UI.WebControls.CheckBoxList cblORdegree;
    
    protected System.Web.UI.WebControls.Panel panel20;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender17;
    
    protected System.Web.UI.UpdatePanel UpdatePanel13;
    
    protected System.Web.UI.WebControls.Label Label65;
    
    protected System.Web.UI.WebControls.TextBox txtORdept;
    
    /// <summary>
    /// cbORDept has a capital D, unlike txtORdept and cblORdept around it.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbORDept;
    
    protected System.Web.UI.WebControls.CheckBoxList cblORdept;
    
    protected System.Web.UI.WebControls.Panel panel21;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender18;
    
    protected System.Web.UI.UpdatePanel UpdatePanel14;
    
    protected System.Web.UI.WebControls.Label lblhdr;
    
    protected System.Web.UI.WebControls.DropDownList ddlreadmhdsnd;
    
    protected System.Web.UI.WebControls.Label Label66;
    
    protected System.Web.UI.WebControls.DropDownList ddlreadmldsnd;
    
    protected System.Web.UI.WebControls.Button btnOtCollSave;
    
    /// <summary>
    /// ddlOtherJrHed and ddlOtherJrLed are distinct from ddlMainJrHed and ddlMainJrLed declared
    /// further down.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlOtherJrHed;
    
    protected System.Web.UI.WebControls.DropDownList ddlOtherJrLed;
    
    /// <summary>
    /// cbl_transferrefund is a CheckBoxList read item by item.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cbl_transferrefund;
    
    /// <summary>
    /// The single CheckBoxes from chk_yr to cbdeduct each give one independent true or false value;
    /// an unticked box posts nothing, and ASP.NET reads that absence as false.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chk_yr;
    
    protected System.Web.UI.WebControls.CheckBox chk_stud;
    
    protected System.Web.UI.WebControls.CheckBox chk_duplicate;
    
    protected System.Web.UI.WebControls.CheckBox chk_print;
    
    protected System.Web.UI.WebControls.CheckBox chk_editrpt;
    
    protected System.Web.UI.WebControls.CheckBox chk_delRcpt;
    
    protected System.Web.UI.WebControls.CheckBox chk_canrpt;
    
    protected System.Web.UI.WebControls.CheckBox chk_lsdate;
    
    protected System.Web.UI.WebControls.CheckBox chk_fees;
    
    protected System.Web.UI.WebControls.CheckBox chk_paid;
    
    /// <summary>
    /// chk_bank is a different control from chkbank declared further down.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chk_bank;
    
    protected System.Web.UI.WebControls.CheckBox chk_chall;
    
    protected System.Web.UI.WebControls.CheckBox chk_challhed;
    
    protected System.Web.UI.WebControls.CheckBox chk_transfee;
    
    protected System.Web.UI.WebControls.CheckBox chk_semyear;
    
    protected System.Web.UI.WebControls.CheckBox chk_dd;
    
    protected System.Web.UI.WebControls.CheckBox cb_autoClrCheque;
    
    protected System.Web.UI.WebControls.CheckBox cballledger;
    
    protected System.Web.UI.WebControls.CheckBox cbcontra;
    
    protected System.Web.UI.WebControls.CheckBox cbclrddcnl;
    
    protected System.Web.UI.WebControls.CheckBox cbchlrcpt;
    
    protected System.Web.UI.WebControls.CheckBox cbeditrcptno;
    
    protected System.Web.UI.WebControls.CheckBox cbincDueAmt;
    
    protected System.Web.UI.WebControls.CheckBox cbdeduct;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_Feecategory;
    
    /// <summary>
    /// cbFineTypeSnd is separate from chkFineType, declared later.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbFineTypeSnd;
    
    /// <summary>
    /// cbRcptStudO through cbPayOtherO are eight CheckBoxes ending in O; they are different
    /// controls from the eight without the O (cbRcptStud to cbPayOther) declared further down.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbRcptStudO;
    
    protected System.Web.UI.WebControls.CheckBox cbRcptStaffO;
    
    protected System.Web.UI.WebControls.CheckBox cbRcptVendorO;
    
    protected System.Web.UI.WebControls.CheckBox cbRcptOtherO;
    
    protected System.Web.UI.WebControls.CheckBox cbPayStudO;
    
    protected System.Web.UI.WebControls.CheckBox cbPayStaffO;
    
    protected System.Web.UI.WebControls.CheckBox cbPayVendorO;
    
    protected System.Web.UI.WebControls.CheckBox cbPayOtherO;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_RcptChln;
    
    /// <summary>
    /// rbl_ChlRcptPriority is a RadioButtonList; with nothing chosen its SelectedValue is an empty
    /// string.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_ChlRcptPriority;
    
    /// <summary>
    /// cbl_typeOfHdr, cbl_HdrwiseChlnRcpt, cbl_RollRegAdmNo and cbl_excessType are four independent
    /// CheckBoxLists.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cbl_typeOfHdr;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_HdrwiseChlnRcpt;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_RollRegAdmNo;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_excessType;
    
    /// <summary>
    /// chkmacadd and chkrhtsmac are CheckBoxes and txtmac is a TextBox; each is read independently.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chkmacadd;
    
    protected System.Web.UI.WebControls.CheckBox chkrhtsmac;
    
    protected System.Web.UI.WebControls.TextBox txtmac;

    /// <summary>
    /// fieldrights is an HtmlGenericControl handle on a plain HTML element, not a Panel.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl fieldrights;

    
    /// <summary>
    /// lblbatch through UP_batch form another seven-field Label, TextBox, CheckBox, CheckBoxList,
    /// Panel, PopupControlExtender and UpdatePanel sequence; the degree and dept sequences follow
    /// it.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblbatch;
    
    protected System.Web.UI.WebControls.TextBox txt_batch;
    
    protected System.Web.UI.WebControls.CheckBox cb_batch;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_batch;
    
    protected System.Web.UI.WebControls.Panel panel_batch;
    
    protected AjaxControlToolkit.PopupControlExtender pce_batch;
    
    protected System.Web.UI.UpdatePanel UP_batch;
    
    protected System.Web.UI.WebControls.Label lbldeg;
    
    /// <summary>
    /// txt_degree and cb_degree are different controls from txtDegree, chkDegree and chk_degree
    /// declared later, even though the names differ only in underscores, prefix or case.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_degree;
    
    protected System.Web.UI.WebControls.CheckBox cb_degree;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_degree;
    
    protected System.Web.UI.WebControls.Panel panel_degree;
    
    protected AjaxControlToolkit.PopupControlExtender pce_degree;
    
    protected System.Web.UI.UpdatePanel UP_degree;
    
    protected System.Web.UI.WebControls.Label lbldept;
    
    protected System.Web.UI.WebControls.TextBox txt_dept;
    
    protected System.Web.UI.WebControls.CheckBox cb_dept;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_dept;
    
    protected System.Web.UI.WebControls.Panel panel_dept;
    
    protected AjaxControlToolkit.PopupControlExtender pce_dept;
    
    protected System.Web.UI.UpdatePanel Up_dept;
    
    protected System.Web.UI.WebControls.Label Label52;
    
    /// <summary>
    /// ddl_hdrFine, ddl_lgrFine, ddlhdrtrans and ddllgrtrans are four independent DropDownLists.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_hdrFine;
    
    protected System.Web.UI.WebControls.Label Label53;
    
    protected System.Web.UI.WebControls.DropDownList ddl_lgrFine;
    
    protected System.Web.UI.WebControls.DropDownList ddlhdrtrans;
    
    protected System.Web.UI.WebControls.DropDownList ddllgrtrans;
    
    protected System.Web.UI.WebControls.CheckBox chkreciept;
    
    protected System.Web.UI.WebControls.CheckBox chkchallan;
    
    protected System.Web.UI.WebControls.Label Label54;
    
    /// <summary>
    /// The readm batch, degree and dept controls repeat the seven-field sequence and are distinct
    /// from the O and OR sequences.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtreadmbatch;
    
    protected System.Web.UI.WebControls.CheckBox cbreadmbatch;
    
    protected System.Web.UI.WebControls.CheckBoxList cblreadmbatch;
    
    protected System.Web.UI.WebControls.Panel panel13;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender8;
    
    protected System.Web.UI.UpdatePanel UpdatePanel4;
    
    protected System.Web.UI.WebControls.Label Label55;
    
    protected System.Web.UI.WebControls.TextBox txtreadmdegree;
    
    protected System.Web.UI.WebControls.CheckBox cbreadmdegree;
    
    protected System.Web.UI.WebControls.CheckBoxList cblreadmdegree;
    
    protected System.Web.UI.WebControls.Panel panel14;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender9;
    
    protected System.Web.UI.UpdatePanel UpdatePanel5;
    
    protected System.Web.UI.WebControls.Label Label56;
    
    protected System.Web.UI.WebControls.TextBox txtreadmdept;
    
    protected System.Web.UI.WebControls.CheckBox cbreadmdept;
    
    protected System.Web.UI.WebControls.CheckBoxList cblreadmdept;
    
    protected System.Web.UI.WebControls.Panel panel15;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender12;
    
    protected System.Web.UI.UpdatePanel UpdatePanel6;
    
    protected System.Web.UI.WebControls.Label Label57;
    
    protected System.Web.UI.WebControls.DropDownList ddlreadmfinehed;
    
    protected System.Web.UI.WebControls.Label Label58;
    
    protected System.Web.UI.WebControls.DropDownList ddlreadmfineled;
    
    /// <summary>
    /// ddlMainJrHed and ddlMainJrLed are separate from ddlOtherJrHed and ddlOtherJrLed declared
    /// earlier.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlMainJrHed;
    
    protected System.Web.UI.WebControls.DropDownList ddlMainJrLed;
    
    protected System.Web.UI.WebControls.CheckBox chkpety;
    
    protected System.Web.UI.WebControls.CheckBox chkbank;
    
    /// <summary>
    /// rb_stream and rb_shift are individual RadioButtons, and cb_StreamShift is a separate
    /// CheckBox.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton rb_stream;
    
    protected System.Web.UI.WebControls.RadioButton rb_shift;
    
    protected System.Web.UI.WebControls.CheckBox cb_StreamShift;
    
    protected System.Web.UI.WebControls.CheckBoxList cblScholarship;
    
    protected System.Web.UI.WebControls.RadioButton rbwithdept;
    
    protected System.Web.UI.WebControls.RadioButton rbwithoutdept;
    
    protected System.Web.UI.WebControls.RadioButton rb_detl;
    
    protected System.Web.UI.WebControls.RadioButton rb_withledger;
    
    protected System.Web.UI.WebControls.RadioButton rb_withoutledger;
    
    /// <summary>
    /// rblShowBal and rbfeesmode are both RadioButtonLists, although rbfeesmode's prefix matches
    /// single radio buttons such as rb_stream.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rblShowBal;
    
    protected System.Web.UI.WebControls.RadioButtonList rbfeesmode;
    
    protected System.Web.UI.WebControls.DropDownList ddlstream;
    
    protected System.Web.UI.WebControls.DropDownList ddledlevel;
    
    protected System.Web.UI.WebControls.DropDownList ddlledger;
    
    /// <summary>
    /// txtamt.Text is a string; parsing it with the server culture is lenient about group
    /// separators, so "1,5" becomes 15 under en-US rules but 1.5 under cultures that use a decimal
    /// comma.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtamt;
    
    protected System.Web.UI.WebControls.Button btnappsave;
    
    protected System.Web.UI.WebControls.Label lbloutput;
    
    protected System.Web.UI.WebControls.DropDownList ddlAdmissionBank;
    
    /// <summary>
    /// cbsmsrights is a single CheckBox and cblsmsrights, one letter longer, is a CheckBoxList.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbsmsrights;
    
    protected System.Web.UI.WebControls.CheckBoxList cblsmsrights;
    
    protected System.Web.UI.WebControls.CheckBox cbAllowDupRcptBnkImpt;
    
    protected System.Web.UI.WebControls.DropDownList ddlStudAppAdmShort;
    
    /// <summary>
    /// ddl_studmessheader and ddl_studmessledger are independent lists; txt_messAmount has the
    /// extender fteMeAmt declared beside it.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_studmessheader;
    
    protected System.Web.UI.WebControls.DropDownList ddl_studmessheader;
    
    protected System.Web.UI.WebControls.Label lbl_studmessledger;
    
    protected System.Web.UI.WebControls.DropDownList ddl_studmessledger;
    
    protected System.Web.UI.WebControls.Label lblmessAmt;
    
    protected System.Web.UI.WebControls.TextBox txt_messAmount;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender fteMeAmt;
    
    protected System.Web.UI.WebControls.CheckBox cbdeptacr;
    
    protected System.Web.UI.WebControls.CheckBox cbuserrpt;
    
    protected System.Web.UI.WebControls.CheckBox chkFineType;
    
    protected System.Web.UI.WebControls.CheckBox chkShowSchemeSettings;
    
    protected System.Web.UI.WebControls.CheckBox chkStudDispPosJour;
    
    protected System.Web.UI.WebControls.CheckBox chkIncFinLeaveRequest;
    
    protected System.Web.UI.WebControls.CheckBox chkJourDisc;
    
    protected System.Web.UI.WebControls.CheckBox chkJourCc;
    
    /// <summary>
    /// cbinclpay is a CheckBox and cblpaymode is a CheckBoxList.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbinclpay;
    
    protected System.Web.UI.WebControls.CheckBoxList cblpaymode;
    
    /// <summary>
    /// ddlTcCollege, the Tc header and ledger text box, check box, check box list and panel sets,
    /// and btnTcSave are declared together; they have no PopupControlExtender field of their own.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlTcCollege;
    
    protected System.Web.UI.WebControls.TextBox txtTcHeader;
    
    protected System.Web.UI.WebControls.CheckBox cbTcHeader;
    
    protected System.Web.UI.WebControls.CheckBoxList cblTcHeader;
    
    protected System.Web.UI.WebControls.Panel pnlTcHeader;
    
    protected System.Web.UI.WebControls.TextBox txtTcLedger;
    
    protected System.Web.UI.WebControls.CheckBox cbTcLedger;
    
    protected System.Web.UI.WebControls.CheckBoxList cblTcLedger;
    
    protected System.Web.UI.WebControls.Panel pnlTcLedger;
    
    protected System.Web.UI.WebControls.Button btnTcSave;
    
    /// <summary>
    /// cbRcptStud through cbPayOther are the eight CheckBoxes without the O suffix, distinct from
    /// cbRcptStudO and its siblings.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbRcptStud;
    
    protected System.Web.UI.WebControls.CheckBox cbRcptStaff;
    
    protected System.Web.UI.WebControls.CheckBox cbRcptVendor;
    
    protected System.Web.UI.WebControls.CheckBox cbRcptOther;
    
    protected System.Web.UI.WebControls.CheckBox cbPayStud;
    
    protected System.Web.UI.WebControls.CheckBox cbPayStaff;
    
    protected System.Web.UI.WebControls.CheckBox cbPayVendor;
    
    protected System.Web.UI.WebControls.CheckBox cbPayOther;
    
    /// <summary>
    /// cbSms and cbMail are separate from chbSMS and chbAttendanceSms declared later.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbSms;
    
    protected System.Web.UI.WebControls.CheckBox cbMail;
    
    /// <summary>
    /// The single CheckBoxes from Chk_header to chk_countername mix Chk_ and chk_ prefixes; each is
    /// an independent Checked value, and the casing must match in code.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox Chk_header;
    
    protected System.Web.UI.WebControls.CheckBox Chk_priority;
    
    protected System.Web.UI.WebControls.CheckBox Chk_cursem;
    
    protected System.Web.UI.WebControls.CheckBox Chk_prevmonth;
    
    protected System.Web.UI.WebControls.CheckBox chk_allot;
    
    protected System.Web.UI.WebControls.CheckBox chk_fine;
    
    protected System.Web.UI.WebControls.CheckBox chk_bal;
    
    protected System.Web.UI.WebControls.CheckBox chk_bsem;
    
    protected System.Web.UI.WebControls.CheckBox chk_prev_paid;
    
    protected System.Web.UI.WebControls.CheckBox chk_shw_mnt_name;
    
    protected System.Web.UI.WebControls.CheckBox chk_singlepage;
    
    protected System.Web.UI.WebControls.CheckBox chk_studcopy;
    
    protected System.Web.UI.WebControls.CheckBox chk_officecopy;
    
    protected System.Web.UI.WebControls.CheckBox chk_clgname;
    
    protected System.Web.UI.WebControls.CheckBox chk_Narration;
    
    protected System.Web.UI.WebControls.CheckBox chk_authorised_sign;
    
    /// <summary>
    /// txtauthor_name and txt_cash are TextBoxes placed among the check boxes; each has its own
    /// Text.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtauthor_name;
    
    protected System.Web.UI.WebControls.CheckBox chk_cash;
    
    protected System.Web.UI.WebControls.TextBox txt_cash;
    
    protected System.Web.UI.WebControls.CheckBox chk_clg;
    
    protected System.Web.UI.WebControls.CheckBox chk_city;
    
    protected System.Web.UI.WebControls.CheckBox chk_time;
    
    protected System.Web.UI.WebControls.CheckBox chk_degree;
    
    protected System.Web.UI.WebControls.CheckBox chk_year;
    
    protected System.Web.UI.WebControls.CheckBox chk_hsem;
    
    protected System.Web.UI.WebControls.CheckBox chk_regno;
    
    protected System.Web.UI.WebControls.CheckBox chk_fathername;
    
    protected System.Web.UI.WebControls.CheckBox chk_setrollno;
    
    protected System.Web.UI.WebControls.CheckBox chk_counterno;
    
    protected System.Web.UI.WebControls.CheckBox chk_countername;
    
    protected System.Web.UI.WebControls.Label Label4;
    
    protected System.Web.UI.WebControls.TextBox txtrcpt_valid;
    
    protected System.Web.UI.WebControls.CheckBox chk_fine_allot;
    
    protected System.Web.UI.WebControls.TextBox txt_duplicate_Fine;
    
    protected System.Web.UI.WebControls.CheckBox chk_onlydue;
    
    protected System.Web.UI.WebControls.CheckBox chk_preprint;
    
    protected System.Web.UI.WebControls.Label Label5;
    
    /// <summary>
    /// txt_advdate has RangeValidator1 and FilteredTextBoxExtender1 declared right after it.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_advdate;
    
    /// <summary>
    /// A RangeValidator, like the other built-in validators except RequiredFieldValidator, treats
    /// an empty input as valid, and its server result counts only after Page.Validate runs, through
    /// Page.IsValid or its own IsValid.
    /// </summary>
    protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1;
    
    protected System.Web.UI.WebControls.Label Label6;
    
    /// <summary>
    /// ddlfeetype is a CheckBoxList, not a DropDownList; txtmonfee, DropDownExtender3,
    /// chkbat_selectall and pmonfee are declared around it.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtmonfee;
    
    /// <summary>
    /// DropDownExtender attaches a drop-down arrow and panel to a control in the browser; the panel
    /// it opens is set by its DropDownControlID.
    /// </summary>
    protected AjaxControlToolkit.DropDownExtender DropDownExtender3;
    
    protected System.Web.UI.WebControls.CheckBox chkbat_selectall;
    
    protected System.Web.UI.WebControls.CheckBoxList ddlfeetype;
    
    protected System.Web.UI.WebControls.Panel pmonfee;
    
    protected System.Web.UI.WebControls.Label Label8;
    
    /// <summary>
    /// txtgenfee, DropDownExtender1, chkbat_selectall1, ddlfeetype1 (also a CheckBoxList) and
    /// pgenfee repeat the layout above with their own controls.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtgenfee;
    
    protected AjaxControlToolkit.DropDownExtender DropDownExtender1;
    
    protected System.Web.UI.WebControls.CheckBox chkbat_selectall1;
    
    protected System.Web.UI.WebControls.CheckBoxList ddlfeetype1;

    protected System.Web.UI.WebControls.Panel pgenfee;

    protected System.Web.UI.HtmlControls.HtmlGenericControl mindiv;

    /// <summary>
    /// rbpay is a RadioButtonList, so it holds at most one selected item.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbpay;
    
    /// <summary>
    /// btnfin_save is a LinkButton and needs script in the browser to post back.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton btnfin_save;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div4FinPrintSet;
    
    /// <summary>
    /// btn_originalmark and btn_convertmark are RadioButtons, not buttons; they raise
    /// CheckedChanged, not Click.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton btn_originalmark;
    
    protected System.Web.UI.WebControls.RadioButton btn_convertmark;
    
    protected System.Web.UI.WebControls.Label lblmark;
    
    protected System.Web.UI.WebControls.TextBox txtmark;
    
    /// <summary>
    /// datefilter is a FilteredTextBoxExtender despite its name; it filters keystrokes rather than
    /// handling dates.
    /// </summary>
    protected AjaxControlToolkit.FilteredTextBoxExtender datefilter;
    
    protected System.Web.UI.WebControls.Label errlbl_cor;
    
    /// <summary>
    /// The theory and practical internal and external text boxes each come with their own label and
    /// filter extender; their Text values still need checking when parsed.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbltheoryinternal;
    
    protected System.Web.UI.WebControls.TextBox txttheoryinternal;
    
    protected System.Web.UI.WebControls.Label lbltheorypractical;
    
    protected System.Web.UI.WebControls.TextBox txttheorypractical;
    
    protected System.Web.UI.WebControls.Label lbltheory;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filtertheoryint;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filtertheoryext;
    
    protected System.Web.UI.WebControls.Label lblpracticalinternal;
    
    protected System.Web.UI.WebControls.TextBox txtpracticalinternal;
    
    protected System.Web.UI.WebControls.Label lblpracticalexternal;
    
    protected System.Web.UI.WebControls.TextBox txtpracticalexternal;
    
    protected System.Web.UI.WebControls.Label lblpractical;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterpracticalint;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterpracticalext;
    
    protected System.Web.UI.WebControls.Label Label7;
    
    /// <summary>
    /// txt_grade, txtattempts and txtmaxmarkv are separate TextBoxes, followed by two filter
    /// extenders.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_grade;
    
    protected System.Web.UI.WebControls.Label Label9;
    
    protected System.Web.UI.WebControls.TextBox txtattempts;
    
    protected System.Web.UI.WebControls.Label Label10;
    
    protected System.Web.UI.WebControls.TextBox txtmaxmarkv;
    
    protected System.Web.UI.WebControls.Label Label11;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender2;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender3;
    
    protected System.Web.UI.WebControls.Button Button1;
    
    protected System.Web.UI.WebControls.Label Label15;
    
    /// <summary>
    /// drp_edulevel is a different control from drp_edu, ddledlevel and ddleduction_level.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList drp_edulevel;
    
    protected System.Web.UI.WebControls.Label lblBatchYear;
    
    protected System.Web.UI.WebControls.DropDownList ddlBatchYear;
    
    protected System.Web.UI.WebControls.Label lblerrvel;
    
    /// <summary>
    /// FpSpread1 is a FarPoint Spread grid separate from fine_spread, Fpmarksheetform, fsstaff,
    /// FpSpreadsms and FpCollRight.
    /// </summary>
    protected FarPoint.Web.Spread.FpSpread FpSpread1;
    
    protected System.Web.UI.WebControls.Label Label12;
    
    protected System.Web.UI.WebControls.DropDownList drp_edu;
    
    protected System.Web.UI.WebControls.Label Label13;
    
    protected System.Web.UI.WebControls.TextBox txt_cgpa;
    
    protected System.Web.UI.WebControls.Label Label14;
    
    protected System.Web.UI.WebControls.TextBox txt_clasfi;
    
    protected System.Web.UI.WebControls.Label lblCourseName;
    
    /// <summary>
    /// txtDegree through upnlDegree repeat the text box, check box, check box list, panel, popup
    /// extender and UpdatePanel layout, with extender and panel names that differ from the other
    /// sets.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtDegree;
    
    protected System.Web.UI.WebControls.CheckBox chkDegree;
    
    protected System.Web.UI.WebControls.CheckBoxList cblDegree;
    
    protected System.Web.UI.WebControls.Panel pnlDegree;
    
    protected AjaxControlToolkit.PopupControlExtender popExtDegree;
    
    protected System.Web.UI.UpdatePanel upnlDegree;
    
    /// <summary>
    /// rbdApplication and rbdMarkEntry are individual RadioButtons.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton rbdApplication;
    
    protected System.Web.UI.WebControls.RadioButton rbdMarkEntry;
    
    protected System.Web.UI.WebControls.Label Label29;
    
    /// <summary>
    /// ddlemyear and ddlemmonth form one year-month pair, and ddlExamYearResult and
    /// ddlExamMonthResult another; their selections are independent.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlemyear;
    
    protected System.Web.UI.WebControls.Label Label30;
    
    protected System.Web.UI.WebControls.DropDownList ddlemmonth;
    
    protected System.Web.UI.WebControls.Label lblExamYearResult;
    
    protected System.Web.UI.WebControls.DropDownList ddlExamYearResult;
    
    protected System.Web.UI.WebControls.Label lblExamMonthResult;
    
    protected System.Web.UI.WebControls.DropDownList ddlExamMonthResult;
    
    protected System.Web.UI.WebControls.Button btnexamsave;
    
    /// <summary>
    /// txt_ev has RangeValidator3 and FilteredTextBoxExtender9 declared after it; the empty-input
    /// rule noted for RangeValidator1 applies here too.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_ev;
    
    protected System.Web.UI.WebControls.RangeValidator RangeValidator3;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender9;
    
    protected System.Web.UI.WebControls.Label Label23;
    
    protected System.Web.UI.WebControls.Label Label24;
    
    protected System.Web.UI.WebControls.TextBox txt_difmark;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender8;
    
    protected System.Web.UI.WebControls.Label Label27;
    
    protected System.Web.UI.WebControls.TextBox txtmoder;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender7;
    
    /// <summary>
    /// chkModerApplicable is followed by three drop-downs and txtModerMaxMark; each keeps its own
    /// value.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chkModerApplicable;
    
    protected System.Web.UI.WebControls.Label Label51;
    
    protected System.Web.UI.WebControls.DropDownList ddlModerApplicableEduLevel;
    
    protected System.Web.UI.WebControls.Label Label48;
    
    protected System.Web.UI.WebControls.DropDownList ddlModerApplicableBatch;
    
    protected System.Web.UI.WebControls.Label Label49;
    
    protected System.Web.UI.WebControls.DropDownList ddlModerApplicableSem;
    
    protected System.Web.UI.WebControls.Label Label50;
    
    protected System.Web.UI.WebControls.TextBox txtModerMaxMark;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender23;
    
    protected System.Web.UI.WebControls.Label Label28;
    
    /// <summary>
    /// DropDownList1 and TextBox1 keep their default-style IDs, which the field names must continue
    /// to match.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList DropDownList1;
    
    protected System.Web.UI.WebControls.TextBox TextBox1;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender10;
    
    /// <summary>
    /// ddlexamapptype, txtappfee, ddleappheader, ddleappledger, btnexamfeessave and lblexamhearerr
    /// are declared together; txtappfee has its own filter extender.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlexamapptype;
    
    protected System.Web.UI.WebControls.TextBox txtappfee;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender11;
    
    protected System.Web.UI.WebControls.Label Label31;
    
    protected System.Web.UI.WebControls.DropDownList ddleappheader;
    
    protected System.Web.UI.WebControls.Label Label32;
    
    protected System.Web.UI.WebControls.DropDownList ddleappledger;
    
    protected System.Web.UI.WebControls.Button btnexamfeessave;
    
    protected System.Web.UI.WebControls.Label lblexamhearerr;
    
    protected System.Web.UI.WebControls.CheckBox cbthirdevaluation;
    
    /// <summary>
    /// txt_bundnumber is followed by FilteredTextBoxExtender1452, and txt_prestudentbundle by
    /// FilteredTextBoxExtender12.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_bundnumber;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1452;
    
    protected System.Web.UI.WebControls.TextBox txt_prestudentbundle;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender12;
    
    protected System.Web.UI.WebControls.CheckBox chkattmark;
    
    protected System.Web.UI.WebControls.CheckBox chkresultcurr;
    
    protected System.Web.UI.WebControls.Label Label42;
    
    protected System.Web.UI.WebControls.TextBox txtmarkentryround;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender18;
    
    protected System.Web.UI.WebControls.DropDownList dropFolio;
    
    protected System.Web.UI.WebControls.Label Ibl_prefix;
    
    protected System.Web.UI.WebControls.TextBox txt_prefix;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender13333;
    
    protected System.Web.UI.WebControls.Label Ibl_suffix;
    
    protected System.Web.UI.WebControls.TextBox txt_suffix;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender122aa233;
    
    /// <summary>
    /// Btn_save is a different control from btnsave; only the case of the first letter and the
    /// underscore set them apart.
    /// </summary>
    protected System.Web.UI.WebControls.Button Btn_save;
    
    protected System.Web.UI.WebControls.Label lblpay1;
    
    /// <summary>
    /// txtpaydate1from, txtpaydate1to, txtpaydate2from and txtpaydate2to are TextBoxes with
    /// calendar extenders nearby; their dates arrive as strings.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtpaydate1from;
    
    protected System.Web.UI.WebControls.TextBox txtpaydate1to;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender8;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender10;
    
    protected System.Web.UI.WebControls.Label lblpay2;
    
    protected System.Web.UI.WebControls.TextBox txtpaydate2from;
    
    protected System.Web.UI.WebControls.TextBox txtpaydate2to;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender9;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender11;
    
    protected System.Web.UI.WebControls.Button btnsavepaydate;
    
    protected System.Web.UI.WebControls.CheckBox chk_onlycia;
    
    protected System.Web.UI.WebControls.CheckBox chk_secuirty;
    
    protected System.Web.UI.WebControls.Label Label34;
    
    /// <summary>
    /// ddlminicamode, txtminicamode, FilteredTextBoxExtender14 and btnminicamoderation are declared
    /// as one run of controls.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlminicamode;
    
    protected System.Web.UI.WebControls.TextBox txtminicamode;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender14;
    
    protected System.Web.UI.WebControls.Button btnminicamoderation;
    
    protected System.Web.UI.WebControls.CheckBox chkmoderationupdate;
    
    /// <summary>
    /// btnaddrowmark, ddlmarksheetadd, the Fpmarksheetform grid, btnmarkshsave, btnmarkshdelete and
    /// coemrksheeterror are declared together.
    /// </summary>
    protected System.Web.UI.WebControls.Button btnaddrowmark;
    
    protected System.Web.UI.WebControls.Label Label35;
    
    protected System.Web.UI.WebControls.DropDownList ddlmarksheetadd;
    
    protected FarPoint.Web.Spread.FpSpread Fpmarksheetform;
    
    protected System.Web.UI.WebControls.Button btnmarkshsave;
    
    protected System.Web.UI.WebControls.Button btnmarkshdelete;
    
    protected System.Web.UI.WebControls.Label coemrksheeterror;
    
    protected System.Web.UI.WebControls.Label lblmobatch;
    
    protected System.Web.UI.WebControls.DropDownList ddlmodbatch;
    
    protected System.Web.UI.WebControls.Label lbl;
    
    protected System.Web.UI.WebControls.DropDownList ddlmodedu;
    
    protected System.Web.UI.WebControls.Label lblmodmark;
    
    protected System.Web.UI.WebControls.TextBox txtmodmark;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender15;
    
    protected System.Web.UI.WebControls.Button btnmodsave;
    
    protected System.Web.UI.WebControls.Label Label36;
    
    /// <summary>
    /// ddlfialedu is spelled so and is distinct from ddlmodedu and ddlfailbatch.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlfailbatch;
    
    protected System.Web.UI.WebControls.Label Label37;
    
    protected System.Web.UI.WebControls.DropDownList ddlfialedu;
    
    protected System.Web.UI.WebControls.Label Label38;
    
    protected System.Web.UI.WebControls.TextBox txtfailgrade;
    
    protected System.Web.UI.WebControls.Button btnfailsave;
    
    protected System.Web.UI.WebControls.Label lblCompCOurse;
    
    protected System.Web.UI.WebControls.DropDownList ddlCOmpCOurse;
    
    protected System.Web.UI.WebControls.Label lblCompType;
    
    protected System.Web.UI.WebControls.DropDownList ddlCOmpType;
    
    protected System.Web.UI.WebControls.Button btnCOmpType;
    
    /// <summary>
    /// cblStudExApp is a CheckBoxList followed by its own Button, btnStudExAppSave.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cblStudExApp;
    
    protected System.Web.UI.WebControls.Button btnStudExAppSave;
    
    protected System.Web.UI.WebControls.CheckBox chkIncludeCondoUnpaid;
    
    protected System.Web.UI.WebControls.CheckBox chkIncMarkEntBatchRights;
    
    protected System.Web.UI.WebControls.CheckBox chkShowDummy;
    
    /// <summary>
    /// rblDummyCommonSub and rblDummyMode are RadioButtonLists, each with at most one selection.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rblDummyCommonSub;
    
    protected System.Web.UI.WebControls.RadioButtonList rblDummyMode;
    
    protected System.Web.UI.WebControls.CheckBox chkCIALock;
    
    protected System.Web.UI.WebControls.CheckBox chkCoeSeatingArrangementLock;
    
    protected System.Web.UI.WebControls.CheckBox chkSerial;
    
    protected System.Web.UI.WebControls.CheckBox chkQpapertype;
    
    /// <summary>
    /// chkNRNEMaxSubject and chkOnlinePaymentMaxSubject each precede a TextBox with its own filter
    /// extender.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chkNRNEMaxSubject;
    
    protected System.Web.UI.WebControls.TextBox txtNRNEMaxSubject;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterNRNEMaxSubject;
    
    protected System.Web.UI.WebControls.CheckBox chkOnlinePaymentMaxSubject;
    
    protected System.Web.UI.WebControls.TextBox txtOnPayMaxSubject;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterOnPayMaxSubject;
    
    /// <summary>
    /// The check-list group uses the spelling Fiance (txt_FianceTypeCOE, chk_FianceTypeCOE,
    /// cbl_FianceTypeCOE), while the drop-downs after Panel24 use Finance; both spellings are part
    /// of the identifiers.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_FianceTypeCOE;
    
    protected System.Web.UI.WebControls.CheckBox chk_FianceTypeCOE;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_FianceTypeCOE;
    
    protected System.Web.UI.WebControls.Panel Panel24;
    
    protected System.Web.UI.WebControls.DropDownList ddl_FinanceYearCOE;
    
    protected System.Web.UI.WebControls.DropDownList ddl_FinanceHeaderCOE;
    
    protected System.Web.UI.WebControls.DropDownList ddl_FinanceLedgerCOE;
    
    protected System.Web.UI.WebControls.Button Button2;
    
    protected System.Web.UI.WebControls.DropDownList ddlRevalExamYear;
    
    protected System.Web.UI.WebControls.DropDownList ddlRevalExamMonth;
    
    protected System.Web.UI.WebControls.DropDownList ddlMaxSubjectsXerox;
    
    protected System.Web.UI.WebControls.DropDownList ddlMaxSubjectsReval;
    
    protected System.Web.UI.WebControls.TextBox txtXeroxAppStartDate;
    
    protected AjaxControlToolkit.CalendarExtender cldXeroxAppStartDate;
    
    protected System.Web.UI.WebControls.TextBox txtXeroxAppEndDate;
    
    protected AjaxControlToolkit.CalendarExtender cldXeroxAppEndDate;
    
    /// <summary>
    /// A CompareValidator checks input against another control or a constant using its Operator and
    /// Type; like RangeValidator it passes empty input, and with Type set to Date the text is
    /// parsed by the validator's date rules.
    /// </summary>
    protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
    
    protected System.Web.UI.WebControls.TextBox txtRevalAppStartDate;
    
    protected AjaxControlToolkit.CalendarExtender cldRevalAppStartDate;
    
    protected System.Web.UI.WebControls.TextBox txtRevalAppEndDate;
    
    protected AjaxControlToolkit.CalendarExtender cldRevalAppEndDate;
    
    protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
    
    protected System.Web.UI.WebControls.Button btnRevaluationSubmit;
    
    protected System.Web.UI.WebControls.Label lblRevalError;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div5COE;
    
    /// <summary>
    /// The chb-prefixed CheckBoxes from chbSMS to chbStudent are six independent switches.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chbSMS;
    
    protected System.Web.UI.WebControls.CheckBox chbAttendanceSms;
    
    protected System.Web.UI.WebControls.CheckBox chbvoicecall;
    
    protected System.Web.UI.WebControls.CheckBox chbFather;
    
    protected System.Web.UI.WebControls.CheckBox chbMother;
    
    protected System.Web.UI.WebControls.CheckBox chbStudent;
    
    /// <summary>
    /// btnAtSave is a LinkButton and posts back through script.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton btnAtSave;
    
    protected System.Web.UI.WebControls.Label Label22;
    
    protected System.Web.UI.WebControls.RadioButton rbhour;
    
    protected System.Web.UI.WebControls.RadioButton rbday;
    
    protected System.Web.UI.WebControls.CheckBox chkminimumabsent;
    
    /// <summary>
    /// txtsms, chksms, chklistsms, psms and pceAt1 repeat the five-type text box, check box, check
    /// box list, panel and popup extender sequence.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtsms;
    
    protected System.Web.UI.WebControls.CheckBox chksms;
    
    protected System.Web.UI.WebControls.CheckBoxList chklistsms;
    
    protected System.Web.UI.WebControls.Panel psms;
    
    protected AjaxControlToolkit.PopupControlExtender pceAt1;
    
    protected System.Web.UI.WebControls.Label lblsmsday;
    
    protected System.Web.UI.WebControls.TextBox txt_smsday;
    
    protected System.Web.UI.WebControls.Label lblselect;
    
    /// <summary>
    /// ddlselect is a DropDownExtender, not a DropDownList; Chkselecthours is a CheckBoxList inside
    /// panelselecthours.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtselect;
    
    protected AjaxControlToolkit.DropDownExtender ddlselect;
    
    protected System.Web.UI.WebControls.CheckBoxList Chkselecthours;
    
    protected System.Web.UI.WebControls.Panel panelselecthours;
    
    /// <summary>
    /// chkrollorder, chkregorder and chknameorder are CheckBoxes, so all three can be ticked at
    /// once.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox chkrollorder;
    
    protected System.Web.UI.WebControls.CheckBox chkregorder;
    
    protected System.Web.UI.WebControls.CheckBox chknameorder;
    
    protected System.Web.UI.WebControls.Label Label25;
    
    protected System.Web.UI.WebControls.DropDownList ddlattbatch;
    
    protected System.Web.UI.WebControls.Label Label26;
    
    protected System.Web.UI.WebControls.TextBox txtattsec;
    
    protected System.Web.UI.WebControls.CheckBox chksecall;
    
    /// <summary>
    /// chkattsec is a CheckBoxList despite its chk prefix, while chksecall is a single CheckBox.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList chkattsec;
    
    protected System.Web.UI.WebControls.Panel pattsec;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender3;
    
    protected System.Web.UI.WebControls.Button btnattsave;
    
    protected System.Web.UI.WebControls.CheckBox chkCAMBasedBatchRights;
    
    protected System.Web.UI.WebControls.CheckBox chkaltnatesms;
    
    protected System.Web.UI.WebControls.CheckBox splhr_check;
    
    protected System.Web.UI.WebControls.Label lblleavetypestaff;
    
    /// <summary>
    /// txt_staffleavetype through PopupControlExtender2 repeat the five-type popup sequence for the
    /// staff leave list.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_staffleavetype;
    
    protected System.Web.UI.WebControls.CheckBox cbstaffleavetype;
    
    protected System.Web.UI.WebControls.CheckBoxList cblstaffleavetype;
    
    protected System.Web.UI.WebControls.Panel panelstaffleavetype;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
    
    protected System.Web.UI.WebControls.TextBox txt_focus;
    
    protected System.Web.UI.WebControls.CheckBox cbIndualAttendance;
    
    protected System.Web.UI.WebControls.CheckBox chckcopy;
    
    protected System.Web.UI.WebControls.CheckBox chkpersem;
    
    protected System.Web.UI.WebControls.CheckBox cbprintedit;
    
    protected System.Web.UI.WebControls.CheckBox chkdiscon;
    
    protected System.Web.UI.WebControls.CheckBox chkdebar;
    
    protected System.Web.UI.WebControls.CheckBox chkattday;
    
    protected System.Web.UI.WebControls.CheckBox chkwottable;
    
    protected System.Web.UI.WebControls.CheckBox cb_studentattendance;
    
    protected System.Web.UI.WebControls.Label Label41;
    
    protected System.Web.UI.WebControls.TextBox txtatwebaddress;
    
    protected System.Web.UI.WebControls.Label Label43;
    
    /// <summary>
    /// txtattlock has FilteredTextBoxExtender19 declared after it; its Text still needs checking
    /// when parsed.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtattlock;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender19;
    
    protected System.Web.UI.WebControls.CheckBox chksubatt;
    
    protected System.Web.UI.WebControls.CheckBox cblCombinedClsAlrt;
    
    protected System.Web.UI.WebControls.CheckBox chkPresentAbsent;
    
    protected System.Web.UI.WebControls.CheckBox chkNeedReson;
    
    protected System.Web.UI.WebControls.CheckBox chkAttendanceCount;
    
    /// <summary>
    /// cbOdEnteryCheck precedes txtODCount and its filter extender filterODCheck.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbOdEnteryCheck;
    
    protected System.Web.UI.WebControls.TextBox txtODCount;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterODCheck;
    
    protected System.Web.UI.WebControls.Label lbl_att_hour;
    
    /// <summary>
    /// txt_attn_hour through PopupControlExtender19 repeat the popup sequence once more.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_attn_hour;
    
    protected System.Web.UI.WebControls.CheckBox cb_attn_hour;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_attn_hour;
    
    protected System.Web.UI.WebControls.Panel pnl_attn_hour;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender19;
    
    protected System.Web.UI.WebControls.CheckBox chk_AlertMsgForAttendance;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div6Attendance;
    
    protected System.Web.UI.WebControls.Label Label16;
    
    protected System.Web.UI.WebControls.TextBox txt_remainder;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender4;
    
    protected System.Web.UI.WebControls.Label Label17;
    
    /// <summary>
    /// txt_stfone with Btn_stfone and txt_stftwo with Btn_stftwo are declared as two text box and
    /// button pairs.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_stfone;
    
    protected System.Web.UI.WebControls.Button Btn_stfone;
    
    protected System.Web.UI.WebControls.Label Label18;
    
    protected System.Web.UI.WebControls.TextBox txt_stftwo;
    
    protected System.Web.UI.WebControls.Button Btn_stftwo;
    
    /// <summary>
    /// cbtransfees is a CheckBox; the four radios after it mix rdo_ and rb_ prefixes (rb_transterm)
    /// and must be spelled as declared.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbtransfees;
    
    protected System.Web.UI.WebControls.RadioButton rdo_transsem;
    
    protected System.Web.UI.WebControls.RadioButton rdo_transyear;
    
    protected System.Web.UI.WebControls.RadioButton rb_transterm;
    
    protected System.Web.UI.WebControls.RadioButton rdo_transmoth;
    
    protected System.Web.UI.WebControls.Label Label44;
    
    /// <summary>
    /// Label44 through UpdatePanel10 repeat the seven-field popup sequence.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_monthtrans;
    
    protected System.Web.UI.WebControls.CheckBox cb_monthtrans;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_monthtrans;
    
    protected System.Web.UI.WebControls.Panel Panel10;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender10;
    
    protected System.Web.UI.UpdatePanel UpdatePanel10;
    
    protected System.Web.UI.WebControls.Label lbl_transyr;
    
    protected System.Web.UI.WebControls.DropDownList ddl_transyear;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div7TransRemind;
    
    protected System.Web.UI.WebControls.Label Label19;
    
    protected System.Web.UI.WebControls.Label lblcollege;
    
    /// <summary>
    /// ddl_college, ddldepratstaff, ddl_stftype, ddl_design, ddlstaff, txt_search and the fsstaff
    /// grid are declared as one run of controls.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_college;
    
    protected System.Web.UI.WebControls.Label lblDepartment;
    
    protected System.Web.UI.WebControls.DropDownList ddldepratstaff;
    
    protected System.Web.UI.WebControls.Label Label20;
    
    protected System.Web.UI.WebControls.DropDownList ddl_stftype;
    
    protected System.Web.UI.WebControls.Label Label21;
    
    protected System.Web.UI.WebControls.DropDownList ddl_design;
    
    protected System.Web.UI.WebControls.Label lblsearchby;
    
    protected System.Web.UI.WebControls.DropDownList ddlstaff;
    
    protected System.Web.UI.WebControls.TextBox txt_search;
    
    protected FarPoint.Web.Spread.FpSpread fsstaff;
    
    /// <summary>
    /// btnstaffadd, btnexitpop, UpdatePanel1 and panel8 are declared after the staff grid.
    /// </summary>
    protected System.Web.UI.WebControls.Button btnstaffadd;
    
    protected System.Web.UI.WebControls.Button btnexitpop;
    
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    
    protected System.Web.UI.WebControls.Panel panel8;
    
    protected System.Web.UI.WebControls.Label lablmainpurpose;
    
    /// <summary>
    /// ddlmainpurpose, the FpSpreadsms grid, Add_Templete and Delete_Templete are declared
    /// together.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlmainpurpose;
    
    protected FarPoint.Web.Spread.FpSpread FpSpreadsms;
    
    protected System.Web.UI.WebControls.Button Add_Templete;
    
    protected System.Web.UI.WebControls.Button Delete_Templete;
    
    protected System.Web.UI.WebControls.Label lblpurposesms;
    
    protected System.Web.UI.WebControls.DropDownList purposeddl;
    
    /// <summary>
    /// list1 and list2 are ListBoxes; a ListBox allows one selection unless SelectionMode is
    /// Multiple, GetSelectedIndices returns every selected index, and items added or removed on the
    /// server persist across postbacks through view state.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox list1;
    
    protected System.Web.UI.WebControls.Panel panelsubtype;
    
    protected System.Web.UI.WebControls.Button btnSingleAdd;
    
    protected System.Web.UI.WebControls.Button btnMultipleAdd;
    
    protected System.Web.UI.WebControls.Button btnSingleRemove;
    
    protected System.Web.UI.WebControls.Button btnMulitpleRemove;
    
    protected System.Web.UI.WebControls.Panel actionpanel;
    
    protected System.Web.UI.WebControls.ListBox list2;
    
    protected System.Web.UI.WebControls.Panel templetepanel;
    
    protected System.Web.UI.WebControls.Button btnsavetemplete;
    
    protected System.Web.UI.WebControls.Button btnexittemplete;
    
    protected System.Web.UI.WebControls.Panel myPnlSMS;

    /// <summary>
    /// panelsms is an HtmlGenericControl, not a Panel, so Panel members are not available on it.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl panelsms;
    
    protected System.Web.UI.WebControls.TextBox txt_edittextbox;
    
    protected System.Web.UI.WebControls.Button btn_save_text;
    
    protected System.Web.UI.WebControls.Button btn_Cancel_text;
    
    protected System.Web.UI.WebControls.Panel paneledit;
    
    /// <summary>
    /// txt_CopySmsMobNo has filterExt_txtSms declared after it, and spnSmsError and spnEmailError
    /// are Labels despite their span-like prefix.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_CopySmsMobNo;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterExt_txtSms;
    
    protected System.Web.UI.WebControls.Label spnSmsError;
    
    protected System.Web.UI.WebControls.TextBox txt_CopyEmailid;
    
    protected System.Web.UI.WebControls.Label spnEmailError;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div8SMS;
    
    protected System.Web.UI.WebControls.TextBox txt_temple_value;
    
    protected System.Web.UI.WebControls.Button btnsavetemple;
    
    protected System.Web.UI.WebControls.Button btncanceltemple;
    
    protected System.Web.UI.WebControls.Panel myPanel;
    
    /// <summary>
    /// panel_show is an HtmlGenericControl, not a Panel.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl panel_show;
    
    protected System.Web.UI.WebControls.DropDownList ddltypecollege;
    
    protected System.Web.UI.WebControls.DropDownList ddleduction_level;
    
    /// <summary>
    /// fromdate and todate, like fromdatecode, todatecode, fromdateapplication and
    /// todateapplication, are TextBoxes whose dates arrive as strings.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox fromdate;
    
    protected AjaxControlToolkit.CalendarExtender calender1;
    
    protected System.Web.UI.WebControls.TextBox todate;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    
    protected System.Web.UI.WebControls.Button btntypesave;
    
    protected System.Web.UI.WebControls.DropDownList ddlapplicationcode_colltype;
    
    protected System.Web.UI.WebControls.DropDownList ddlapplicationcode_edulevel;
    
    protected System.Web.UI.WebControls.TextBox fromdatecode;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender4;
    
    protected System.Web.UI.WebControls.TextBox todatecode;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender5;
    
    protected System.Web.UI.WebControls.Button btncodegensave;
    
    /// <summary>
    /// ddlapplicatonno_colltype and ddlapplicatonno_edulevel are spelled without the second i, and
    /// code must match that spelling.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlapplicatonno_colltype;
    
    protected System.Web.UI.WebControls.DropDownList ddlapplicatonno_edulevel;
    
    protected System.Web.UI.WebControls.TextBox fromdateapplication;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender6;
    
    protected System.Web.UI.WebControls.TextBox todateapplication;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender7;
    
    protected System.Web.UI.WebControls.Button btnapplnosave;
    
    /// <summary>
    /// chcklist is a CheckBoxList; cbconfirm after it is a single CheckBox.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList chcklist;
    
    protected System.Web.UI.WebControls.CheckBox cbconfirm;
    
    /// <summary>
    /// rblAdmConf is a RadioButtonList with at most one selection.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rblAdmConf;
    
    protected System.Web.UI.WebControls.CheckBox chkappno;
    
    protected System.Web.UI.WebControls.CheckBox chkadmino;
    
    protected System.Web.UI.WebControls.CheckBox chkappacr;
    
    protected System.Web.UI.WebControls.CheckBox cbAdmFeeStuct;
    
    protected System.Web.UI.WebControls.CheckBox orderbymarks;
    
    protected System.Web.UI.WebControls.CheckBoxList cblenroll;
    
    protected System.Web.UI.WebControls.RadioButton rdb_formate1;
    
    protected System.Web.UI.WebControls.RadioButton rdb_formate2;
    
    protected System.Web.UI.WebControls.CheckBox cbMovetoReg;
    
    protected System.Web.UI.WebControls.DropDownList ddlCallLetter;
    
    protected System.Web.UI.WebControls.CheckBox cb_acadamicdetails;
    
    protected System.Web.UI.WebControls.CheckBox cb_Equalnthsc;
    
    protected System.Web.UI.WebControls.CheckBox cb_cutofmark;
    
    protected System.Web.UI.WebControls.RadioButton rdb_pdfFormat1;
    
    protected System.Web.UI.WebControls.CheckBox cb_generalfee;
    
    protected System.Web.UI.WebControls.CheckBox cb_hostelfee;
    
    protected System.Web.UI.WebControls.CheckBox cb_transport;
    
    protected System.Web.UI.WebControls.CheckBox cbIncFinLink;
    
    protected System.Web.UI.WebControls.CheckBox cbapplfee;
    
    protected System.Web.UI.WebControls.RadioButton rdb_staticreg;
    
    protected System.Web.UI.WebControls.RadioButton rdb_dynamicreg;
    
    protected System.Web.UI.WebControls.CheckBox chkAdmSms;
    
    protected System.Web.UI.WebControls.RadioButtonList rbfeesstr;
    
    protected System.Web.UI.WebControls.CheckBox cbclgappl;
    
    protected System.Web.UI.WebControls.CheckBox cbclgadm;
    
    protected System.Web.UI.WebControls.CheckBox cb_edulevelappl;
    
    protected System.Web.UI.WebControls.CheckBox cb_eduleveladm;
    
    protected System.Web.UI.WebControls.CheckBox cb_DegSeatModeApp;
    
    protected System.Web.UI.WebControls.CheckBox cb_DegSeatModeAdm;
    
    protected System.Web.UI.WebControls.CheckBox cbeditable;
    
    /// <summary>
    /// cbl_Feepaidconfirmation is a single CheckBox despite the cbl prefix used for lists
    /// elsewhere.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbl_Feepaidconfirmation;
    
    protected System.Web.UI.WebControls.CheckBox cbNewAppNumber;
    
    protected System.Web.UI.WebControls.CheckBox cbincmulterm;
    
    protected System.Web.UI.WebControls.Label lblmulterm;
    
    protected System.Web.UI.WebControls.Label lbl_sem;
    
    /// <summary>
    /// cblmulterm is a CheckBoxList, while cbincmulterm is a single CheckBox.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList cblmulterm;
    
    protected System.Web.UI.WebControls.TextBox txtMerchKey;
    
    protected System.Web.UI.WebControls.TextBox txtMerchantSalt;
    
    protected System.Web.UI.WebControls.Button btnSaveOnlineMerchant;
    
    protected System.Web.UI.WebControls.CheckBox chkAdmGenOnRcpt;
    
    protected System.Web.UI.WebControls.DropDownList ddlAdmGenOnRcpt;
    
    protected System.Web.UI.WebControls.Button btnSaveAdmGenOnRcpt;
    
    protected System.Web.UI.WebControls.DropDownList ddl_genderset;
    
    /// <summary>
    /// rdb_genderset is a CheckBoxList despite its radio-like prefix, so more than one item can be
    /// selected.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList rdb_genderset;
    
    protected System.Web.UI.WebControls.Button btn_GendersetSave;
    
    /// <summary>
    /// rdo_appprintformate is a RadioButtonList rather than a single RadioButton.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rdo_appprintformate;
    
    protected System.Web.UI.WebControls.CheckBox cb_EnquiryRights;
    
    protected System.Web.UI.WebControls.RadioButton Radio_formate1;
    
    protected System.Web.UI.WebControls.RadioButton Radio_formate2;
    
    protected System.Web.UI.WebControls.RadioButton Radio_both;
    
    protected System.Web.UI.WebControls.RadioButton rbVocation;
    
    protected System.Web.UI.WebControls.RadioButton rbVocation1;
    
    /// <summary>
    /// txtsubj, cbsubj, cblsubj, pnlmem, PopupControlExtender11 and UpdatePanel9 repeat the popup
    /// sequence without a leading Label.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtsubj;
    
    protected System.Web.UI.WebControls.CheckBox cbsubj;
    
    protected System.Web.UI.WebControls.CheckBoxList cblsubj;
    
    protected System.Web.UI.WebControls.Panel pnlmem;
    
    protected AjaxControlToolkit.PopupControlExtender PopupControlExtender11;
    
    protected System.Web.UI.UpdatePanel UpdatePanel9;
    
    protected System.Web.UI.WebControls.CheckBox cbShowVerRegNo;
    
    protected System.Web.UI.WebControls.CheckBox chkDispGhorHead;
    
    protected System.Web.UI.WebControls.RadioButton rdb_viewformat1;
    
    protected System.Web.UI.WebControls.RadioButton rdb_viewformat2;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div9Admission;

    /// <summary>
    /// lblhrdept through pnlhrdept form a text box, check box, check box list and panel set, and
    /// cblhrset after it is a separate CheckBoxList.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblhrdept;
    
    protected System.Web.UI.WebControls.TextBox txthrdept;
    
    protected System.Web.UI.WebControls.CheckBox cbhrdept;
    
    protected System.Web.UI.WebControls.CheckBoxList cblhrdept;
    
    protected System.Web.UI.WebControls.Panel pnlhrdept;
    
    protected System.Web.UI.WebControls.CheckBoxList cblhrset;
    
    protected System.Web.UI.WebControls.CheckBox chkfingerid;
    
    protected System.Web.UI.WebControls.CheckBox chkupdstfcode;
    
    /// <summary>
    /// ddlStfType is a different control from ddl_stftype declared earlier.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlStfType;
    
    protected System.Web.UI.WebControls.TextBox txtRetireAge;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterage;
    
    /// <summary>
    /// ddlfrmmon, ddlfrmyear, ddltomon and ddltoyear are four independent lists; cb_AllMonth is a
    /// separate CheckBox.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlfrmmon;
    
    protected System.Web.UI.WebControls.DropDownList ddlfrmyear;
    
    protected System.Web.UI.WebControls.DropDownList ddltomon;
    
    protected System.Web.UI.WebControls.DropDownList ddltoyear;
    
    protected System.Web.UI.WebControls.Button btnAccessYear;
    
    protected System.Web.UI.WebControls.CheckBox cb_AllMonth;
    
    protected System.Web.UI.WebControls.TextBox txtPanNo;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender fl;
    
    protected System.Web.UI.WebControls.TextBox txtTanNo;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender21;
    
    protected System.Web.UI.WebControls.Button btnSaveValues;
    
    protected System.Web.UI.WebControls.TextBox txtgradepay;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender22;
    
    protected System.Web.UI.WebControls.TextBox txtbasicpay;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender24;
    
    protected System.Web.UI.WebControls.TextBox txtRebateAmt;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender25;
    
    protected System.Web.UI.WebControls.TextBox txtRebateDeductAmt;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender26;
    
    /// <summary>
    /// txtfrmsecamnt, txttosecamnt and txtuptosec each have their own filter extender;
    /// ddlamntorpersec sits between them.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtfrmsecamnt;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filterfrmsecamnt;
    
    protected System.Web.UI.WebControls.TextBox txttosecamnt;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filtertosecamnt;
    
    protected System.Web.UI.WebControls.DropDownList ddlamntorpersec;
    
    protected System.Web.UI.WebControls.TextBox txtuptosec;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender filtersec;
    
    protected System.Web.UI.WebControls.Button btnadditset;
    
    /// <summary>
    /// ddlgender is distinct from ddl_genderset.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlgender;
    
    protected System.Web.UI.WebControls.Button btn_clear;
    
    protected System.Web.UI.WebControls.TextBox txtItCalPk;
    
    protected System.Web.UI.WebControls.Button btnview;
    
    /// <summary>
    /// grditset is a GridView; as with certificateformat_grid, its rows are rebuilt from view state
    /// unless DataBind runs again.
    /// </summary>
    protected System.Web.UI.WebControls.GridView grditset;
    
    protected System.Web.UI.WebControls.Button btnsaveallitset;

    protected System.Web.UI.HtmlControls.HtmlGenericControl divgrditset;

    protected System.Web.UI.WebControls.DropDownList ddlfrommonthpt;
    
    protected System.Web.UI.WebControls.DropDownList ddlfromyearpt;
    
    protected System.Web.UI.WebControls.DropDownList ddltomonthpt;
    
    protected System.Web.UI.WebControls.DropDownList ddltoyearpt;
    
    protected System.Web.UI.WebControls.Button btnsavept;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div10Hr;

    /// <summary>
    /// FpCollRight is a FarPoint grid, and TVDegreeRight is a TreeView inside Pdegreeright.
    /// </summary>
    protected FarPoint.Web.Spread.FpSpread FpCollRight;
    
    protected System.Web.UI.WebControls.TreeView TVDegreeRight;
    
    protected System.Web.UI.WebControls.Panel Pdegreeright;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div11UserDeg;
    
    /// <summary>
    /// rblOnlineAppLoginMode is a CheckBoxList despite its rbl prefix, so several items can be
    /// selected.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBoxList rblOnlineAppLoginMode;
    
    /// <summary>
    /// Dob is a CheckBox, so it holds only a Checked value and no date.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox Dob;
    
    protected System.Web.UI.WebControls.RadioButtonList rblPaymentGateway;
    
    protected System.Web.UI.WebControls.CheckBox chkWorldline;
    
    protected System.Web.UI.WebControls.CheckBox chkAppLogRestrict;
    
    protected System.Web.UI.WebControls.TextBox txtAppLogRestrict;
    
    protected AjaxControlToolkit.FilteredTextBoxExtender fteAppLogRestrict;
    
    /// <summary>
    /// cbedgOnline is a single CheckBox and cbledgOnline a CheckBoxList; the names differ by one
    /// letter.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddlfinOnline;
    
    protected System.Web.UI.WebControls.TextBox txthdOnline;
    
    protected System.Web.UI.WebControls.CheckBox cbhdOnline;
    
    protected System.Web.UI.WebControls.CheckBoxList cblhdOnline;
    
    protected System.Web.UI.WebControls.Panel Panel22;
    
    protected System.Web.UI.WebControls.TextBox txtldOnline;
    
    protected System.Web.UI.WebControls.CheckBox cbedgOnline;
    
    protected System.Web.UI.WebControls.CheckBoxList cbledgOnline;
    
    protected System.Web.UI.WebControls.Panel Panel23;
    
    protected System.Web.UI.WebControls.Button btnsaveOnline;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div12WebPay;
    
    protected System.Web.UI.WebControls.Label Lblallowed;
    
    protected System.Web.UI.WebControls.TextBox txt_allowed;
    
    /// <summary>
    /// allow_vaildater (spelled so) is a RangeValidator and, like the other range checks, passes
    /// empty input.
    /// </summary>
    protected System.Web.UI.WebControls.RangeValidator allow_vaildater;
    
    /// <summary>
    /// lbl_cycletest through UP_cycletest repeat the seven-field popup sequence.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_cycletest;
    
    protected System.Web.UI.WebControls.TextBox txt_cycletest;
    
    protected System.Web.UI.WebControls.CheckBox cb_cycletest;
    
    protected System.Web.UI.WebControls.CheckBoxList cbl_cycletest;
    
    protected System.Web.UI.WebControls.Panel panel_cycletest;
    
    protected AjaxControlToolkit.PopupControlExtender pce_cycletest;
    
    protected System.Web.UI.UpdatePanel UP_cycletest;
    
    /// <summary>
    /// CalendarExtender12 and CalendarExtender13 are declared beside txt_from and txt_to, whose
    /// dates arrive as strings.
    /// </summary>
    protected AjaxControlToolkit.CalendarExtender CalendarExtender12;
    
    protected System.Web.UI.WebControls.Label Lblfrom;
    
    protected AjaxControlToolkit.CalendarExtender CalendarExtender13;
    
    protected System.Web.UI.WebControls.TextBox txt_from;
    
    protected System.Web.UI.WebControls.Label Lblto;
    
    protected System.Web.UI.WebControls.TextBox txt_to;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div13Invigilation;

    /// <summary>
    /// lbl_alert and btn_alertclose are web controls, while pnl2 and imgAlert are
    /// HtmlGenericControl handles on plain HTML elements.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_alert;
    
    protected System.Web.UI.WebControls.Button btn_alertclose;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl2;

    protected System.Web.UI.HtmlControls.HtmlGenericControl imgAlert;

    /// <summary>
    /// A new page object is created for each request, so these private fields start at their
    /// defaults (0, null or false) on every postback unless they are assigned during that request.
    /// </summary>
    private int loop_val_col;

    private int loop_val_row;

    private int hours_val;

    private int count;

    /// <summary>
    /// user_code is a string while selected_usercode is an int; they are separate fields and are
    /// not converted into each other here.
    /// </summary>
    private string user_code;

    private int selected_usercode;

    private int insupdvalue;

    private bool Cellclick;
}

#pragma warning restore 1591

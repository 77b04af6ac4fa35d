<%@ Page Language="C#" AutoEventWireup="true" Inherits="SecuritySettings" EnableEventValidation="false" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Security Settings</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="header">
            <asp:RadioButton ID="rdb_ind" runat="server" GroupName="usermode" Text="Individual" Checked="true" AutoPostBack="true" OnCheckedChanged="rdb_ind_CheckedChanged" />
            <asp:RadioButton ID="rdb_grp" runat="server" GroupName="usermode" Text="Group" AutoPostBack="true" OnCheckedChanged="rdb_grp_CheckedChanged" />
            <asp:DropDownList ID="ddlcollege" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlcollege_SelectedIndexChanged"></asp:DropDownList>
            <asp:TextBox ID="txtuser" runat="server" AutoPostBack="true" OnTextChanged="txtuser_TextChanged" />
            <asp:CheckBox ID="chk_alluser" runat="server" Text="chk_alluser" AutoPostBack="true" OnCheckedChanged="chk_alluser_CheckedChanged" />
            <asp:CheckBoxList ID="ddluser" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddluser_SelectedIndexChanged"></asp:CheckBoxList>
            <asp:Button ID="btnWebRights_0" runat="server" Text="Web Form Rights" OnClick="btnWebRights_0_Click" />
            <asp:Button ID="btnSettings_1" runat="server" Text="Settings" OnClick="btnSettings_1_Click" />
            <asp:Button ID="btnFineAmt_2" runat="server" Text="Fine Amount" OnClick="btnFineAmt_2_Click" />
            <asp:Button ID="btnFinancePrint_3" runat="server" Text="Finance Print" OnClick="btnFinancePrint_3_Click" />
            <asp:Button ID="btnCOE_4" runat="server" Text="COE" OnClick="btnCOE_4_Click" />
            <asp:Button ID="btnAttendance_5" runat="server" Text="Attendance" OnClick="btnAttendance_5_Click" />
            <asp:Button ID="btnTransRemind_6" runat="server" Text="Transport Reminder" OnClick="btnTransRemind_6_Click" />
            <asp:Button ID="btnSMSTemp_7" runat="server" Text="SMS Template" OnClick="btnSMSTemp_7_Click" />
            <asp:Button ID="btnAdmissionProc_8" runat="server" Text="Admission" OnClick="btnAdmissionProc_8_Click" />
            <asp:Button ID="btnHRSettings_9" runat="server" Text="HR" OnClick="btnHRSettings_9_Click" />
            <asp:Button ID="btnUserDegRights_10" runat="server" Text="User Degree Rights" OnClick="btnUserDegRights_10_Click" />
            <asp:Button ID="btnWebsitePayment_11" runat="server" Text="Website Payment" OnClick="btnWebsitePayment_11_Click" />
            <asp:Button ID="btninvigilation_12" runat="server" Text="Invigilation" OnClick="btninvigilation_12_Click" />
            <asp:Button ID="btnsave" runat="server" Text="btnsave" OnClick="btnsave_Click" />
            <asp:Button ID="btnsave_coe" runat="server" Text="btnsave_coe" />
            <asp:DropDownList ID="TabContainer1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="TabContainer1_ActiveTabChanged"><asp:ListItem Value="0">Web Form Rights</asp:ListItem><asp:ListItem Value="1">Settings</asp:ListItem><asp:ListItem Value="2">Fine Amount</asp:ListItem><asp:ListItem Value="3">Finance Print Settings</asp:ListItem><asp:ListItem Value="4">COE</asp:ListItem><asp:ListItem Value="5">Attendance</asp:ListItem><asp:ListItem Value="6">Transport Reminder</asp:ListItem><asp:ListItem Value="7">SMS Template</asp:ListItem><asp:ListItem Value="8">Admission Process</asp:ListItem><asp:ListItem Value="9">HR Settings</asp:ListItem><asp:ListItem Value="10">User Degree Rights</asp:ListItem><asp:ListItem Value="11">Website Payment</asp:ListItem><asp:ListItem Value="12">Invigilation</asp:ListItem></asp:DropDownList>
        </div>
        <div id="div1WebFormRights" runat="server">
            <asp:RadioButton ID="rbgeneral" runat="server" GroupName="absentees" Text="rbgeneral" AutoPostBack="true" OnCheckedChanged="rbgeneral_CheckedChanged" />
            <asp:RadioButton ID="rbabsentees" runat="server" GroupName="absentees" Text="rbabsentees" AutoPostBack="true" OnCheckedChanged="rbabsentees_CheckedChanged" />
            <asp:RadioButton ID="rbadmno" runat="server" GroupName="absnumber" Text="rbadmno" />
            <asp:RadioButton ID="rbrollno" runat="server" GroupName="absnumber" Text="rbrollno" />
            <asp:RadioButton ID="rbregno" runat="server" GroupName="absnumber" Text="rbregno" />
            <asp:CheckBox ID="Cbcamcalculationlock" runat="server" Text="Cbcamcalculationlock" />
            <asp:TextBox ID="txt_camlockusername" runat="server" />
            <asp:CheckBox ID="cbcamlockuser" runat="server" Text="cbcamlockuser" AutoPostBack="true" OnCheckedChanged="cbcamlockuser_CheckedChanged" />
            <asp:CheckBoxList ID="cblcamuserlock" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblcamuserlock_SelectedIndexChanged"></asp:CheckBoxList>
        </div>
        <div id="div2Settings" runat="server">
        </div>
        <div id="div3FineAmount" runat="server">
            <FarPoint:FpSpread ID="fine_spread" runat="server" />
            <asp:LinkButton ID="save_btn" runat="server" Text="save_btn" OnClick="save_btn_Click" />
            <asp:LinkButton ID="delete_btn" runat="server" Text="delete_btn" OnClick="delete_btn_Click" />
            <asp:TextBox ID="txtflabfine" runat="server" />
            <asp:TextBox ID="txtslabfine" runat="server" />
            <asp:CheckBox ID="chkfinelesslave" runat="server" Text="chkfinelesslave" />
            <asp:Button ID="btnabfine" runat="server" Text="btnabfine" OnClick="btnabfine_Click" />
            <asp:DropDownList ID="ddl_tapal_header" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_tapal_header_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_tapal_ledger" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_tapal_ledger_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_requesttype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_requesttype_SelectedIndexChanged"></asp:DropDownList>
            <asp:TextBox ID="txt_messname" runat="server" />
            <asp:CheckBox ID="cb_hos" runat="server" Text="cb_hos" AutoPostBack="true" OnCheckedChanged="cb_mess_CheckedChange" />
            <asp:CheckBoxList ID="cbl_hos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_mess_SelectedIndexChange"></asp:CheckBoxList>
            <asp:TextBox ID="txt_Store" runat="server" />
            <asp:CheckBox ID="cb_store" runat="server" Text="cb_store" AutoPostBack="true" OnCheckedChanged="cb_store_all_CheckedChange" />
            <asp:CheckBoxList ID="cbl_store" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_store_SelectedIndexChange"></asp:CheckBoxList>
            <asp:TextBox ID="txtaltsub" runat="server" />
            <asp:CheckBox ID="cbaltsub" runat="server" Text="cbaltsub" AutoPostBack="true" OnCheckedChanged="cbaltsub_CheckedChange" />
            <asp:CheckBoxList ID="cblaltsub" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblaltsub_SelectedIndexChange"></asp:CheckBoxList>
            <asp:DropDownList ID="ddl_admissionH" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_admissionH_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_admissionL" runat="server"></asp:DropDownList>
            <asp:GridView ID="certificateformat_grid" runat="server" AutoGenerateColumns="false">
                <Columns>
                    <asp:BoundField DataField="CertificateName" HeaderText="Certificate" />
                    <asp:TemplateField HeaderText="Format">
                        <ItemTemplate>
                            <asp:DropDownList ID="ddlFormattype" runat="server"></asp:DropDownList>
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:Label ID="lblerror" runat="server" Text="" />
        </div>
        <div id="div4FinPrintSet" runat="server">
            <asp:TextBox ID="txt_finname" runat="server" />
            <asp:CheckBox ID="chk_fin" runat="server" Text="chk_fin" AutoPostBack="true" OnCheckedChanged="chk_fin_OnCheckedChanged" />
            <asp:CheckBoxList ID="chkl_fin" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chkl_fin_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txt_head" runat="server" />
            <asp:CheckBox ID="chk_head" runat="server" Text="chk_head" AutoPostBack="true" OnCheckedChanged="chk_head_OnCheckedChanged" />
            <asp:CheckBoxList ID="chkl_head" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chkl_head_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txt_ledg" runat="server" />
            <asp:CheckBox ID="chk_ledg" runat="server" Text="chk_ledg" AutoPostBack="true" OnCheckedChanged="chk_ledg_OnCheckedChanged" />
            <asp:CheckBoxList ID="chkl_ledg" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chkl_ledg_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:CheckBox ID="cb_AllowOtCol" runat="server" Text="cb_AllowOtCol" />
            <asp:DropDownList ID="ddl_otColleges" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_otCol_CheckedChanged"></asp:DropDownList>
            <asp:TextBox ID="txt_OtColfin" runat="server" />
            <asp:CheckBox ID="chk_finOt" runat="server" Text="chk_finOt" AutoPostBack="true" OnCheckedChanged="chk_finOt_OnCheckedChanged" />
            <asp:CheckBoxList ID="chkl_finOt" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chkl_finOt_OnIndexChange"></asp:CheckBoxList>
            <asp:TextBox ID="txt_OtColhdr" runat="server" />
            <asp:CheckBox ID="chk_headOt" runat="server" Text="chk_headOt" AutoPostBack="true" OnCheckedChanged="chk_headOt_OnCheckedChanged" />
            <asp:CheckBoxList ID="chkl_headOt" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chkl_headOt_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txt_OtColLdg" runat="server" />
            <asp:CheckBox ID="chk_ledgOt" runat="server" Text="chk_ledgOt" AutoPostBack="true" OnCheckedChanged="chk_ledgOt_OnCheckedChanged" />
            <asp:CheckBoxList ID="chkl_ledgOt" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chkl_ledgOt_Indexchanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtObatch" runat="server" />
            <asp:CheckBox ID="cbObatch" runat="server" Text="cbObatch" AutoPostBack="true" OnCheckedChanged="cbObatch_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblObatch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblObatch_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtOdegree" runat="server" />
            <asp:CheckBox ID="cbOdegree" runat="server" Text="cbOdegree" AutoPostBack="true" OnCheckedChanged="cbOdegree_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblOdegree" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblOdegree_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtOdept" runat="server" />
            <asp:CheckBox ID="cbOdept" runat="server" Text="cbOdept" AutoPostBack="true" OnCheckedChanged="cbOdept_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblOdept" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblOdept_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:DropDownList ID="ddl_otFineHeader" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_otFineHeader_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_otFineLedger" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_otTransHeader" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_otTransHeader_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_otTransLedger" runat="server"></asp:DropDownList>
            <asp:TextBox ID="txtORbatch" runat="server" />
            <asp:CheckBox ID="cbORbatch" runat="server" Text="cbORbatch" AutoPostBack="true" OnCheckedChanged="cbORbatch_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblORbatch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblORbatch_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtORdegree" runat="server" />
            <asp:CheckBox ID="cbORdegree" runat="server" Text="cbORdegree" AutoPostBack="true" OnCheckedChanged="cbORdegree_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblORdegree" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblORdegree_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtORdept" runat="server" />
            <asp:CheckBox ID="cbORDept" runat="server" Text="cbORDept" AutoPostBack="true" OnCheckedChanged="cbORDept_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblORdept" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblORdept_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:DropDownList ID="ddlreadmhdsnd" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlreadmhdsnd_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddlreadmldsnd" runat="server"></asp:DropDownList>
            <asp:Button ID="btnOtCollSave" runat="server" Text="btnOtCollSave" OnClick="btnOtCollSave_OnClick" />
            <asp:DropDownList ID="ddlOtherJrHed" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOtherJrHed_OnSelected"></asp:DropDownList>
            <asp:DropDownList ID="ddlOtherJrLed" runat="server"></asp:DropDownList>
            <asp:CheckBoxList ID="cbl_transferrefund" runat="server"><asp:ListItem Value="1">Transfer</asp:ListItem><asp:ListItem Value="2">Refund</asp:ListItem><asp:ListItem Value="3">Discontinue</asp:ListItem><asp:ListItem Value="4">Cancel</asp:ListItem><asp:ListItem Value="5">Excess Refund</asp:ListItem></asp:CheckBoxList>
            <asp:CheckBox ID="chk_yr" runat="server" Text="chk_yr" />
            <asp:CheckBox ID="chk_stud" runat="server" Text="chk_stud" />
            <asp:CheckBox ID="chk_duplicate" runat="server" Text="chk_duplicate" />
            <asp:CheckBox ID="chk_print" runat="server" Text="chk_print" />
            <asp:CheckBox ID="chk_editrpt" runat="server" Text="chk_editrpt" />
            <asp:CheckBox ID="chk_delRcpt" runat="server" Text="chk_delRcpt" />
            <asp:CheckBox ID="chk_canrpt" runat="server" Text="chk_canrpt" />
            <asp:CheckBox ID="chk_lsdate" runat="server" Text="chk_lsdate" />
            <asp:CheckBox ID="chk_paid" runat="server" Text="chk_paid" />
            <asp:CheckBox ID="chk_bank" runat="server" Text="chk_bank" />
            <asp:CheckBox ID="chk_chall" runat="server" Text="chk_chall" />
            <asp:CheckBox ID="chk_challhed" runat="server" Text="chk_challhed" />
            <asp:CheckBox ID="chk_transfee" runat="server" Text="chk_transfee" />
            <asp:CheckBox ID="chk_semyear" runat="server" Text="chk_semyear" />
            <asp:CheckBox ID="chk_dd" runat="server" Text="chk_dd" />
            <asp:CheckBox ID="cbcontra" runat="server" Text="cbcontra" />
            <asp:CheckBox ID="cbeditrcptno" runat="server" Text="cbeditrcptno" />
            <asp:CheckBox ID="cbdeduct" runat="server" Text="cbdeduct" />
            <asp:CheckBoxList ID="cbl_Feecategory" runat="server"></asp:CheckBoxList>
            <asp:CheckBox ID="cbFineTypeSnd" runat="server" Text="cbFineTypeSnd" />
            <asp:CheckBox ID="cbRcptStudO" runat="server" Text="cbRcptStudO" />
            <asp:CheckBox ID="cbRcptStaffO" runat="server" Text="cbRcptStaffO" />
            <asp:CheckBox ID="cbRcptVendorO" runat="server" Text="cbRcptVendorO" />
            <asp:CheckBox ID="cbRcptOtherO" runat="server" Text="cbRcptOtherO" />
            <asp:CheckBox ID="cbPayStudO" runat="server" Text="cbPayStudO" />
            <asp:CheckBox ID="cbPayStaffO" runat="server" Text="cbPayStaffO" />
            <asp:CheckBox ID="cbPayVendorO" runat="server" Text="cbPayVendorO" />
            <asp:CheckBox ID="cbPayOtherO" runat="server" Text="cbPayOtherO" />
            <asp:CheckBoxList ID="cbl_RcptChln" runat="server"><asp:ListItem Value="Receipt">Receipt</asp:ListItem><asp:ListItem Value="Challan">Challan</asp:ListItem></asp:CheckBoxList>
            <asp:RadioButtonList ID="rbl_ChlRcptPriority" runat="server"><asp:ListItem Value="Receipt">Receipt</asp:ListItem><asp:ListItem Value="Challan">Challan</asp:ListItem></asp:RadioButtonList>
            <asp:CheckBoxList ID="cbl_typeOfHdr" runat="server"><asp:ListItem Value="Group Header">Group Header</asp:ListItem><asp:ListItem Value="Header">Header</asp:ListItem><asp:ListItem Value="Ledger">Ledger</asp:ListItem></asp:CheckBoxList>
            <asp:CheckBoxList ID="cbl_HdrwiseChlnRcpt" runat="server"><asp:ListItem Value="Challan">Challan</asp:ListItem><asp:ListItem Value="Receipt">Receipt</asp:ListItem></asp:CheckBoxList>
            <asp:CheckBoxList ID="cbl_RollRegAdmNo" runat="server"><asp:ListItem Value="Roll No">Roll No</asp:ListItem><asp:ListItem Value="Reg No">Reg No</asp:ListItem><asp:ListItem Value="Admission No">Admission No</asp:ListItem><asp:ListItem Value="Application No">Application No</asp:ListItem><asp:ListItem Value="Smart Card No">Smart Card No</asp:ListItem></asp:CheckBoxList>
            <asp:CheckBoxList ID="cbl_excessType" runat="server"><asp:ListItem Value="Common">Common</asp:ListItem><asp:ListItem Value="Ledgerwise">Ledgerwise</asp:ListItem></asp:CheckBoxList>
            <asp:CheckBox ID="chkmacadd" runat="server" Text="chkmacadd" AutoPostBack="true" OnCheckedChanged="chkmacadd_OnCheckedChanged" />
            <div id="fieldrights" runat="server" Visible="false">
                <asp:CheckBox ID="chkrhtsmac" runat="server" Text="chkrhtsmac" AutoPostBack="true" OnCheckedChanged="chkrhtsmac_OnCheckedChanged" />
                <asp:TextBox ID="txtmac" runat="server" />
            </div>
            <asp:Label ID="lblbatch" runat="server" Text="Batch" />
            <asp:TextBox ID="txt_batch" runat="server" />
            <asp:CheckBox ID="cb_batch" runat="server" Text="cb_batch" AutoPostBack="true" OnCheckedChanged="cb_batch_OnCheckedChanged" />
            <asp:CheckBoxList ID="cbl_batch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_batch_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:Label ID="lbldeg" runat="server" Text="Degree" />
            <asp:TextBox ID="txt_degree" runat="server" />
            <asp:CheckBox ID="cb_degree" runat="server" Text="cb_degree" AutoPostBack="true" OnCheckedChanged="cb_degree_OnCheckedChanged" />
            <asp:CheckBoxList ID="cbl_degree" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_degree_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:Label ID="lbldept" runat="server" Text="Department" />
            <asp:TextBox ID="txt_dept" runat="server" />
            <asp:CheckBox ID="cb_dept" runat="server" Text="cb_dept" AutoPostBack="true" OnCheckedChanged="cb_dept_OnCheckedChanged" />
            <asp:CheckBoxList ID="cbl_dept" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_dept_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:DropDownList ID="ddl_hdrFine" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_hdrFine_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_lgrFine" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddlhdrtrans" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlhdrtrans_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddllgrtrans" runat="server"></asp:DropDownList>
            <asp:CheckBox ID="chkreciept" runat="server" Text="chkreciept" />
            <asp:CheckBox ID="chkchallan" runat="server" Text="chkchallan" />
            <asp:TextBox ID="txtreadmbatch" runat="server" />
            <asp:CheckBox ID="cbreadmbatch" runat="server" Text="cbreadmbatch" AutoPostBack="true" OnCheckedChanged="cbreadmbatch_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblreadmbatch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblreadmbatch_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtreadmdegree" runat="server" />
            <asp:CheckBox ID="cbreadmdegree" runat="server" Text="cbreadmdegree" AutoPostBack="true" OnCheckedChanged="cbreadmdegree_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblreadmdegree" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblreadmdegree_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtreadmdept" runat="server" />
            <asp:CheckBox ID="cbreadmdept" runat="server" Text="cbreadmdept" AutoPostBack="true" OnCheckedChanged="cbreadmdept_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblreadmdept" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblreadmdept_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:DropDownList ID="ddlreadmfinehed" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlreadmfinehed_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddlreadmfineled" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddlMainJrHed" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMainJrHed_OnSelected"></asp:DropDownList>
            <asp:DropDownList ID="ddlMainJrLed" runat="server"></asp:DropDownList>
            <asp:CheckBox ID="chkpety" runat="server" Text="chkpety" />
            <asp:CheckBox ID="chkbank" runat="server" Text="chkbank" />
            <asp:RadioButton ID="rb_stream" runat="server" GroupName="streamshift" Text="rb_stream" />
            <asp:RadioButton ID="rb_shift" runat="server" GroupName="streamshift" Text="rb_shift" />
            <asp:CheckBoxList ID="cblScholarship" runat="server"><asp:ListItem Value="Common">Common</asp:ListItem><asp:ListItem Value="Headerwise">Headerwise</asp:ListItem></asp:CheckBoxList>
            <asp:RadioButton ID="rbwithdept" runat="server" GroupName="withdept" Text="rbwithdept" />
            <asp:RadioButton ID="rbwithoutdept" runat="server" GroupName="withdept" Text="rbwithoutdept" />
            <asp:RadioButton ID="rb_detl" runat="server" GroupName="ledgerdetail" Text="rb_detl" />
            <asp:RadioButton ID="rb_withledger" runat="server" GroupName="ledgerdetail" Text="rb_withledger" />
            <asp:RadioButton ID="rb_withoutledger" runat="server" GroupName="ledgerdetail" Text="rb_withoutledger" />
            <asp:RadioButtonList ID="rbfeesmode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbfeesmode_Selected"><asp:ListItem Value="Online Application Fees">Online Application Fees</asp:ListItem><asp:ListItem Value="Registration Fees">Registration Fees</asp:ListItem></asp:RadioButtonList>
            <asp:DropDownList ID="ddlstream" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlstream_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddledlevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddledlevel_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddlledger" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlledger_SelectedIndexChanged"></asp:DropDownList>
            <asp:TextBox ID="txtamt" runat="server" />
            <asp:Button ID="btnappsave" runat="server" Text="btnappsave" OnClick="btnappsave_OnClick" />
            <asp:DropDownList ID="ddlAdmissionBank" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_studmessheader" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_studmessheader_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddl_studmessledger" runat="server"></asp:DropDownList>
            <asp:CheckBox ID="chkFineType" runat="server" Text="chkFineType" />
            <asp:CheckBox ID="cbinclpay" runat="server" Text="cbinclpay" />
            <asp:CheckBoxList ID="cblpaymode" runat="server"></asp:CheckBoxList>
            <asp:DropDownList ID="ddlTcCollege" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTcCollege_OnIndexChange"></asp:DropDownList>
            <asp:TextBox ID="txtTcHeader" runat="server" />
            <asp:CheckBox ID="cbTcHeader" runat="server" Text="cbTcHeader" AutoPostBack="true" OnCheckedChanged="cbTcHeader_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblTcHeader" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblTcHeader_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtTcLedger" runat="server" />
            <asp:CheckBox ID="cbTcLedger" runat="server" Text="cbTcLedger" AutoPostBack="true" OnCheckedChanged="cbTcLedger_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblTcLedger" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblTcLedger_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:Button ID="btnTcSave" runat="server" Text="btnTcSave" OnClick="btnTcSave_OnClick" />
            <asp:CheckBox ID="Chk_header" runat="server" Text="Chk_header" />
            <asp:CheckBox ID="Chk_priority" runat="server" Text="Chk_priority" />
            <asp:CheckBox ID="Chk_cursem" runat="server" Text="Chk_cursem" />
            <asp:CheckBox ID="Chk_prevmonth" runat="server" Text="Chk_prevmonth" />
            <asp:CheckBox ID="chk_allot" runat="server" Text="chk_allot" />
            <asp:CheckBox ID="chk_fine" runat="server" Text="chk_fine" />
            <asp:CheckBox ID="chk_bal" runat="server" Text="chk_bal" />
            <asp:CheckBox ID="chk_bsem" runat="server" Text="chk_bsem" />
            <asp:CheckBox ID="chk_prev_paid" runat="server" Text="chk_prev_paid" />
            <asp:CheckBox ID="chk_shw_mnt_name" runat="server" Text="chk_shw_mnt_name" />
            <asp:CheckBox ID="chk_singlepage" runat="server" Text="chk_singlepage" />
            <asp:CheckBox ID="chk_studcopy" runat="server" Text="chk_studcopy" />
            <asp:CheckBox ID="chk_officecopy" runat="server" Text="chk_officecopy" />
            <asp:CheckBox ID="chk_clgname" runat="server" Text="chk_clgname" />
            <asp:CheckBox ID="chk_Narration" runat="server" Text="chk_Narration" />
            <asp:CheckBox ID="chk_authorised_sign" runat="server" Text="chk_authorised_sign" />
            <asp:TextBox ID="txtauthor_name" runat="server" />
            <asp:CheckBox ID="chk_cash" runat="server" Text="chk_cash" />
            <asp:TextBox ID="txt_cash" runat="server" />
            <asp:CheckBox ID="chk_clg" runat="server" Text="chk_clg" />
            <asp:CheckBox ID="chk_city" runat="server" Text="chk_city" />
            <asp:CheckBox ID="chk_time" runat="server" Text="chk_time" />
            <asp:CheckBox ID="chk_degree" runat="server" Text="chk_degree" />
            <asp:CheckBox ID="chk_year" runat="server" Text="chk_year" />
            <asp:CheckBox ID="chk_hsem" runat="server" Text="chk_hsem" />
            <asp:CheckBox ID="chk_regno" runat="server" Text="chk_regno" />
            <asp:CheckBox ID="chk_fathername" runat="server" Text="chk_fathername" />
            <asp:CheckBox ID="chk_setrollno" runat="server" Text="chk_setrollno" />
            <asp:CheckBox ID="chk_counterno" runat="server" Text="chk_counterno" />
            <asp:CheckBox ID="chk_countername" runat="server" Text="chk_countername" />
            <asp:TextBox ID="txtrcpt_valid" runat="server" />
            <asp:CheckBox ID="chk_fine_allot" runat="server" Text="chk_fine_allot" AutoPostBack="true" OnCheckedChanged="chk_fine_allot_CheckedChanged" />
            <asp:TextBox ID="txt_duplicate_Fine" runat="server" />
            <asp:CheckBox ID="chk_onlydue" runat="server" Text="chk_onlydue" />
            <asp:CheckBox ID="chk_preprint" runat="server" Text="chk_preprint" />
            <asp:TextBox ID="txt_advdate" runat="server" />
            <asp:TextBox ID="txtmonfee" runat="server" />
            <asp:CheckBox ID="chkbat_selectall" runat="server" Text="chkbat_selectall" AutoPostBack="true" OnCheckedChanged="chkbat_selectall_CheckedChanged" />
            <asp:CheckBoxList ID="ddlfeetype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlfeetype_SelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtgenfee" runat="server" />
            <asp:CheckBox ID="chkbat_selectall1" runat="server" Text="chkbat_selectall1" AutoPostBack="true" OnCheckedChanged="chkbat_selectall1_CheckedChanged" />
            <asp:CheckBoxList ID="ddlfeetype1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlfeetype1_SelectedIndexChanged"></asp:CheckBoxList>
            <asp:RadioButtonList ID="rbpay" runat="server"><asp:ListItem Value="1">Demand</asp:ListItem><asp:ListItem Value="0">Direct</asp:ListItem></asp:RadioButtonList>
            <asp:LinkButton ID="btnfin_save" runat="server" Text="btnfin_save" OnClick="btnfin_save_Click" />
        </div>
        <div id="div5COE" runat="server">
            <asp:RadioButton ID="btn_originalmark" runat="server" GroupName="markmode" Text="btn_originalmark" AutoPostBack="true" OnCheckedChanged="btn_originalmark_CheckedChanged" />
            <asp:RadioButton ID="btn_convertmark" runat="server" GroupName="markmode" Text="btn_convertmark" AutoPostBack="true" OnCheckedChanged="btn_convertmark_CheckedChanged" />
            <asp:Label ID="lblmark" runat="server" Text="" />
            <asp:TextBox ID="txtmark" runat="server" />
            <asp:Button ID="Button1" runat="server" Text="Button1" OnClick="Button1_Click1" />
            <asp:DropDownList ID="drp_edulevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drp_edulevel_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddlBatchYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBatchYear_SelectedIndexChanged"></asp:DropDownList>
            <asp:Label ID="lblerrvel" runat="server" Text="" />
            <FarPoint:FpSpread ID="FpSpread1" runat="server" />
            <asp:DropDownList ID="drp_edu" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drp_edu_SelectedIndexChanged"></asp:DropDownList>
            <asp:TextBox ID="txt_cgpa" runat="server" />
            <asp:TextBox ID="txt_clasfi" runat="server" />
            <asp:TextBox ID="txtDegree" runat="server" />
            <asp:CheckBox ID="chkDegree" runat="server" Text="chkDegree" AutoPostBack="true" OnCheckedChanged="chkDegree_CheckedChanged" />
            <asp:CheckBoxList ID="cblDegree" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblDegree_SelectedIndexChanged"></asp:CheckBoxList>
            <asp:RadioButton ID="rbdApplication" runat="server" GroupName="examapp" Text="rbdApplication" />
            <asp:RadioButton ID="rbdMarkEntry" runat="server" GroupName="examapp" Text="rbdMarkEntry" />
            <asp:DropDownList ID="ddlemyear" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddlemmonth" runat="server"><asp:ListItem Value="0">--Select--</asp:ListItem><asp:ListItem Value="1">JAN</asp:ListItem><asp:ListItem Value="2">FEB</asp:ListItem><asp:ListItem Value="3">MAR</asp:ListItem><asp:ListItem Value="4">APR</asp:ListItem><asp:ListItem Value="5">MAY</asp:ListItem><asp:ListItem Value="6">JUN</asp:ListItem><asp:ListItem Value="7">JUL</asp:ListItem><asp:ListItem Value="8">AUG</asp:ListItem><asp:ListItem Value="9">SEP</asp:ListItem><asp:ListItem Value="10">OCT</asp:ListItem><asp:ListItem Value="11">NOV</asp:ListItem><asp:ListItem Value="12">DEC</asp:ListItem></asp:DropDownList>
            <asp:DropDownList ID="ddlExamYearResult" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddlExamMonthResult" runat="server"><asp:ListItem Value="1">JAN</asp:ListItem><asp:ListItem Value="2">FEB</asp:ListItem><asp:ListItem Value="3">MAR</asp:ListItem><asp:ListItem Value="4">APR</asp:ListItem><asp:ListItem Value="5">MAY</asp:ListItem><asp:ListItem Value="6">JUN</asp:ListItem><asp:ListItem Value="7">JUL</asp:ListItem><asp:ListItem Value="8">AUG</asp:ListItem><asp:ListItem Value="9">SEP</asp:ListItem><asp:ListItem Value="10">OCT</asp:ListItem><asp:ListItem Value="11">NOV</asp:ListItem><asp:ListItem Value="12">DEC</asp:ListItem></asp:DropDownList>
            <asp:Button ID="btnexamsave" runat="server" Text="btnexamsave" OnClick="btnexamsave_Click" />
            <asp:CheckBox ID="chkModerApplicable" runat="server" Text="chkModerApplicable" />
            <asp:DropDownList ID="ddlModerApplicableEduLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlModerApplicableEduLevel_IndexChange"></asp:DropDownList>
            <asp:DropDownList ID="ddlModerApplicableBatch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlModerApplicableBatch_IndexChange"></asp:DropDownList>
            <asp:DropDownList ID="ddlModerApplicableSem" runat="server"></asp:DropDownList>
            <asp:TextBox ID="txtModerMaxMark" runat="server" />
            <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpmaxexternalmark"></asp:DropDownList>
            <asp:TextBox ID="TextBox1" runat="server" />
            <asp:DropDownList ID="ddlexamapptype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlexamapptype_SelectedIndexChanged"><asp:ListItem Value="Application Form">Application Form</asp:ListItem><asp:ListItem Value="Semester Mark Sheet">Semester Mark Sheet</asp:ListItem><asp:ListItem Value="Course Completaion">Course Completaion</asp:ListItem><asp:ListItem Value="Consolidate Mark Sheet">Consolidate Mark Sheet</asp:ListItem><asp:ListItem Value="Online Application Fee">Online Application Fee</asp:ListItem><asp:ListItem Value="Central Valuation">Central Valuation</asp:ListItem><asp:ListItem Value="Syllabi & Curricular">Syllabi & Curricular</asp:ListItem><asp:ListItem Value="Revaluation">Revaluation</asp:ListItem></asp:DropDownList>
            <asp:TextBox ID="txtappfee" runat="server" />
            <asp:DropDownList ID="ddleappheader" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddleappheader_SelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddleappledger" runat="server"></asp:DropDownList>
            <asp:Button ID="btnexamfeessave" runat="server" Text="btnexamfeessave" OnClick="btnexamfeessave_Save" />
            <asp:Label ID="lblexamhearerr" runat="server" Text="" />
            <asp:DropDownList ID="dropFolio" runat="server"><asp:ListItem Value="Answer Script Folio">Answer Script Folio</asp:ListItem><asp:ListItem Value="Dummy Number Folio">Dummy Number Folio</asp:ListItem></asp:DropDownList>
            <asp:TextBox ID="txt_prefix" runat="server" />
            <asp:TextBox ID="txt_suffix" runat="server" />
            <asp:Button ID="Btn_save" runat="server" Text="Btn_save" OnClick="btn_folio" />
            <asp:TextBox ID="txtpaydate1from" runat="server" />
            <asp:TextBox ID="txtpaydate1to" runat="server" />
            <asp:TextBox ID="txtpaydate2from" runat="server" />
            <asp:TextBox ID="txtpaydate2to" runat="server" />
            <asp:Button ID="btnsavepaydate" runat="server" Text="btnsavepaydate" OnClick="btnsavepaydate_click" />
            <asp:DropDownList ID="ddlminicamode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlminicamode_SelectedIndexChanged"></asp:DropDownList>
            <asp:TextBox ID="txtminicamode" runat="server" />
            <asp:Button ID="btnminicamoderation" runat="server" Text="btnminicamoderation" OnClick="btnminicamoderation_Click" />
            <asp:Button ID="btnaddrowmark" runat="server" Text="btnaddrowmark" OnClick="btnaddrowmark_Click1" />
            <asp:DropDownList ID="ddlmarksheetadd" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlmarksheetaddSelectedIndexChanged"></asp:DropDownList>
            <FarPoint:FpSpread ID="Fpmarksheetform" runat="server" />
            <asp:Button ID="btnmarkshsave" runat="server" Text="btnmarkshsave" OnClick="btnmarkshsave_Click1" />
            <asp:Button ID="btnmarkshdelete" runat="server" Text="btnmarkshdelete" OnClick="btnmarkshdelete_Click1" />
            <asp:Label ID="coemrksheeterror" runat="server" Text="" />
            <asp:DropDownList ID="ddlmodbatch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlmodmarkchange"></asp:DropDownList>
            <asp:Label ID="lbl" runat="server" Text="" />
            <asp:DropDownList ID="ddlmodedu" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlmodmarkchange"></asp:DropDownList>
            <asp:TextBox ID="txtmodmark" runat="server" />
            <asp:Button ID="btnmodsave" runat="server" Text="btnmodsave" OnClick="btnmodsave_Click1" />
            <asp:DropDownList ID="ddlfailbatch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="failgradechange"></asp:DropDownList>
            <asp:DropDownList ID="ddlfialedu" runat="server" AutoPostBack="true" OnSelectedIndexChanged="failgradechange"></asp:DropDownList>
            <asp:TextBox ID="txtfailgrade" runat="server" />
            <asp:Button ID="btnfailsave" runat="server" Text="btnfailsave" OnClick="btnfailsave_Click1" />
            <asp:DropDownList ID="ddlCOmpCOurse" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCOmpCOurse_IndexChange"></asp:DropDownList>
            <asp:DropDownList ID="ddlCOmpType" runat="server"></asp:DropDownList>
            <asp:Button ID="btnCOmpType" runat="server" Text="btnCOmpType" OnClick="btnCOmpType_Click" />
            <asp:CheckBoxList ID="cblStudExApp" runat="server"><asp:ListItem Value="Exam Application">Exam Application</asp:ListItem><asp:ListItem Value="Challan">Challan</asp:ListItem><asp:ListItem Value="Hall Ticket">Hall Ticket</asp:ListItem></asp:CheckBoxList>
            <asp:Button ID="btnStudExAppSave" runat="server" Text="btnStudExAppSave" OnClick="btnStudExAppSave_Click" />
            <asp:CheckBox ID="chkNRNEMaxSubject" runat="server" Text="chkNRNEMaxSubject" />
            <asp:TextBox ID="txtNRNEMaxSubject" runat="server" />
            <asp:CheckBox ID="chkOnlinePaymentMaxSubject" runat="server" Text="chkOnlinePaymentMaxSubject" />
            <asp:TextBox ID="txtOnPayMaxSubject" runat="server" />
            <asp:TextBox ID="txt_FianceTypeCOE" runat="server" />
            <asp:CheckBox ID="chk_FianceTypeCOE" runat="server" Text="chk_FianceTypeCOE" AutoPostBack="true" OnCheckedChanged="chkFinanceTypeCOE_OnCheckedChanged" />
            <asp:CheckBoxList ID="cbl_FianceTypeCOE" runat="server"></asp:CheckBoxList>
            <asp:DropDownList ID="ddl_FinanceYearCOE" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_FinanceHeaderCOE" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_FinanceLedgerCOE" runat="server"></asp:DropDownList>
            <asp:Button ID="Button2" runat="server" Text="Button2" OnClick="btnsaveFinanceCOE_Click" />
            <asp:DropDownList ID="ddlRevalExamYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRevalExamYear_OnSelectedIndexChanged"></asp:DropDownList>
            <asp:DropDownList ID="ddlRevalExamMonth" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddlMaxSubjectsXerox" runat="server"><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem><asp:ListItem Value="5">5</asp:ListItem><asp:ListItem Value="6">6</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem><asp:ListItem Value="8">8</asp:ListItem><asp:ListItem Value="9">9</asp:ListItem><asp:ListItem Value="10">10</asp:ListItem></asp:DropDownList>
            <asp:DropDownList ID="ddlMaxSubjectsReval" runat="server"><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem><asp:ListItem Value="5">5</asp:ListItem><asp:ListItem Value="6">6</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem><asp:ListItem Value="8">8</asp:ListItem><asp:ListItem Value="9">9</asp:ListItem><asp:ListItem Value="10">10</asp:ListItem></asp:DropDownList>
            <asp:TextBox ID="txtXeroxAppStartDate" runat="server" />
            <asp:TextBox ID="txtXeroxAppEndDate" runat="server" />
            <asp:TextBox ID="txtRevalAppStartDate" runat="server" />
            <asp:TextBox ID="txtRevalAppEndDate" runat="server" />
            <asp:Button ID="btnRevaluationSubmit" runat="server" Text="btnRevaluationSubmit" OnClick="btnRevaluationSubmit_OnClick" />
            <asp:Label ID="lblRevalError" runat="server" Text="" />
        </div>
        <div id="div6Attendance" runat="server">
            <asp:CheckBox ID="chbSMS" runat="server" Text="SMS" />
            <asp:CheckBox ID="chbAttendanceSms" runat="server" Text="Attendance SMS" AutoPostBack="true" OnCheckedChanged="AttendanceChecked" />
            <asp:CheckBox ID="chbvoicecall" runat="server" Text="Voice Call" AutoPostBack="true" OnCheckedChanged="chbvoicecall_OnCheckedChanged" />
            <asp:CheckBox ID="chbFather" runat="server" Text="Father" />
            <asp:CheckBox ID="chbMother" runat="server" Text="Mother" />
            <asp:CheckBox ID="chbStudent" runat="server" Text="Student" />
            <asp:LinkButton ID="btnAtSave" runat="server" Text="btnAtSave" OnClick="AttendanceSave" />
            <asp:RadioButton ID="rbhour" runat="server" GroupName="hourday" Text="Hour Wise" />
            <asp:RadioButton ID="rbday" runat="server" GroupName="hourday" Text="Day Wise" />
            <asp:CheckBox ID="chkminimumabsent" runat="server" Text="Minimum Absent" />
            <asp:TextBox ID="txtsms" runat="server" />
            <asp:TextBox ID="txt_smsday" runat="server" />
            <asp:TextBox ID="txtselect" runat="server" />
            <asp:CheckBoxList ID="Chkselecthours" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Chkselecthours_SelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txt_staffleavetype" runat="server" />
            <asp:Panel ID="panelstaffleavetype" runat="server">
                <asp:CheckBox ID="cbstaffleavetype" runat="server" Text="cbstaffleavetype" AutoPostBack="true" OnCheckedChanged="cbstaffleavetype_CheckedChanged" />
                <asp:CheckBoxList ID="cblstaffleavetype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblstaffleavetype_SelectedIndexChanged"></asp:CheckBoxList>
            </asp:Panel>
            <asp:TextBox ID="txt_attn_hour" runat="server" />
            <asp:CheckBox ID="cb_attn_hour" runat="server" Text="cb_attn_hour" AutoPostBack="true" OnCheckedChanged="cb_attn_hour_CheckedChanged" />
            <asp:CheckBoxList ID="cbl_attn_hour" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_attn_hour_SelectedIndexChanged"></asp:CheckBoxList>
        </div>
        <div id="div7TransRemind" runat="server">
            <asp:RadioButton ID="rdo_transsem" runat="server" GroupName="transperiod" Text="rdo_transsem" AutoPostBack="true" OnCheckedChanged="rdo_transsem_CheckedChanged" />
            <asp:RadioButton ID="rdo_transyear" runat="server" GroupName="transperiod" Text="rdo_transyear" AutoPostBack="true" OnCheckedChanged="rdo_transyear_CheckedChanged" />
            <asp:RadioButton ID="rb_transterm" runat="server" GroupName="transperiod" Text="rb_transterm" AutoPostBack="true" OnCheckedChanged="rb_transterm_CheckedChanged" />
            <asp:RadioButton ID="rdo_transmoth" runat="server" GroupName="transperiod" Text="rdo_transmoth" AutoPostBack="true" OnCheckedChanged="rdo_transmoth_CheckedChanged" />
            <asp:TextBox ID="txt_monthtrans" runat="server" />
            <asp:CheckBox ID="cb_monthtrans" runat="server" Text="cb_monthtrans" AutoPostBack="true" OnCheckedChanged="cb_monthtrans_checkedchange" />
            <asp:CheckBoxList ID="cbl_monthtrans" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_monthtrans_SelectedIndexChanged"></asp:CheckBoxList>
            <asp:DropDownList ID="ddl_transyear" runat="server"><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem><asp:ListItem Value="5">5</asp:ListItem></asp:DropDownList>
        </div>
        <div id="div8SMS" runat="server">
            <asp:DropDownList ID="ddlmainpurpose" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlmainpurpose_SelectedIndexChanged"></asp:DropDownList>
            <FarPoint:FpSpread ID="FpSpreadsms" runat="server" ColumnCount="4" />
            <asp:Button ID="Delete_Templete" runat="server" Text="Delete_Templete" OnClick="Delete_Templete_Click" />
            <div id="panelsms" runat="server">
                <asp:DropDownList ID="purposeddl" runat="server" AutoPostBack="true" OnSelectedIndexChanged="purpose_IndexChanged"><asp:ListItem Value="---Select---">---Select---</asp:ListItem><asp:ListItem Value="Attendance">Attendance</asp:ListItem><asp:ListItem Value="CAM">CAM</asp:ListItem><asp:ListItem Value="Finance">Finance</asp:ListItem><asp:ListItem Value="University Result">University Result</asp:ListItem><asp:ListItem Value="Attendance Cummulative">Attendance Cummulative</asp:ListItem></asp:DropDownList>
                <asp:ListBox ID="list1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="list1_OnSelectedIndexChanged"></asp:ListBox>
                <asp:Button ID="btnSingleAdd" runat="server" Text="btnSingleAdd" OnClick="btnSingleAdd_Click" />
                <asp:Button ID="btnMultipleAdd" runat="server" Text="btnMultipleAdd" OnClick="btnMultipleAdd_Click" />
                <asp:Button ID="btnSingleRemove" runat="server" Text="btnSingleRemove" OnClick="btnSingleRemove_Click" />
                <asp:Button ID="btnMulitpleRemove" runat="server" Text="btnMulitpleRemove" OnClick="btnMulitpleRemove_Click" />
                <asp:ListBox ID="list2" runat="server"></asp:ListBox>
                <asp:Button ID="btnsavetemplete" runat="server" Text="btnsavetemplete" OnClick="btnsavetemplete_Click" />
                <asp:Button ID="btnexittemplete" runat="server" Text="btnexittemplete" OnClick="btnexittemplete_Click" />
            </div>
        </div>
        <div id="panel_show" runat="server" Visible="false">
            <asp:TextBox ID="txt_temple_value" runat="server" />
            <asp:Button ID="btnsavetemple" runat="server" Text="btnsavetemple" OnClick="btnsavetemple_Click" />
            <asp:Button ID="btncanceltemple" runat="server" Text="btncanceltemple" OnClick="btncanceltemple_Click" />
        </div>
        <div id="div9Admission" runat="server">
            <asp:DropDownList ID="ddltypecollege" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddltype_college_Changed"></asp:DropDownList>
            <asp:DropDownList ID="ddleduction_level" runat="server"></asp:DropDownList>
            <asp:TextBox ID="fromdate" runat="server" />
            <asp:TextBox ID="todate" runat="server" />
            <asp:Button ID="btntypesave" runat="server" Text="btntypesave" OnClick="btntypesave_Click" />
            <asp:DropDownList ID="ddlapplicationcode_colltype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlapplicationcode_colltype_college_Changed"></asp:DropDownList>
            <asp:DropDownList ID="ddlapplicationcode_edulevel" runat="server"></asp:DropDownList>
            <asp:TextBox ID="fromdatecode" runat="server" />
            <asp:TextBox ID="todatecode" runat="server" />
            <asp:Button ID="btncodegensave" runat="server" Text="btncodegensave" OnClick="btncodegensave_Click" />
            <asp:DropDownList ID="ddlapplicatonno_colltype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlapplicatonno_colltype_changed"></asp:DropDownList>
            <asp:DropDownList ID="ddlapplicatonno_edulevel" runat="server"></asp:DropDownList>
            <asp:TextBox ID="fromdateapplication" runat="server" />
            <asp:TextBox ID="todateapplication" runat="server" />
            <asp:Button ID="btnapplnosave" runat="server" Text="btnapplnosave" OnClick="btnapplnosave_Click" />
            <asp:RadioButtonList ID="rblAdmConf" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblAdmConf_Selected"><asp:ListItem Value="Yes">Yes</asp:ListItem><asp:ListItem Value="No">No</asp:ListItem></asp:RadioButtonList>
            <asp:RadioButtonList ID="rbfeesstr" runat="server"><asp:ListItem Value="Common">Common</asp:ListItem><asp:ListItem Value="Individual">Individual</asp:ListItem></asp:RadioButtonList>
            <asp:CheckBox ID="cbincmulterm" runat="server" Text="cbincmulterm" />
            <asp:Label ID="lblmulterm" runat="server" Text="Semester" />
            <asp:Label ID="lbl_sem" runat="server" Text="Semester" />
            <asp:CheckBoxList ID="cblmulterm" runat="server"></asp:CheckBoxList>
            <asp:Button ID="btnsave_mulsem" runat="server" Text="Save" OnClick="btnsave_mulsem_Click" />
            <asp:TextBox ID="txtMerchKey" runat="server" />
            <asp:TextBox ID="txtMerchantSalt" runat="server" />
            <asp:Button ID="btnSaveOnlineMerchant" runat="server" Text="btnSaveOnlineMerchant" OnClick="saveOnlineMerchantKeySalt" />
            <asp:CheckBox ID="chkAdmGenOnRcpt" runat="server" Text="chkAdmGenOnRcpt" />
            <asp:DropDownList ID="ddlAdmGenOnRcpt" runat="server"></asp:DropDownList>
            <asp:Button ID="btnSaveAdmGenOnRcpt" runat="server" Text="btnSaveAdmGenOnRcpt" OnClick="saveAdmGenOnRcpt" />
            <asp:DropDownList ID="ddl_genderset" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_genderEducation_selectedindexchange"></asp:DropDownList>
            <asp:CheckBoxList ID="rdb_genderset" runat="server"><asp:ListItem Value="Male">Male</asp:ListItem><asp:ListItem Value="Female">Female</asp:ListItem><asp:ListItem Value="Transgender">Transgender</asp:ListItem><asp:ListItem Value="All">All</asp:ListItem></asp:CheckBoxList>
            <asp:Button ID="btn_GendersetSave" runat="server" Text="btn_GendersetSave" OnClick="btn_GendersetSave_Click" />
            <asp:RadioButton ID="rbVocation" runat="server" GroupName="subjectpriority" Text="rbVocation" AutoPostBack="true" OnCheckedChanged="rbVocation_Click" />
            <asp:RadioButton ID="rbGeneralSubject" runat="server" GroupName="subjectpriority" Text="General" AutoPostBack="true" OnCheckedChanged="rbVocation_Click" />
            <asp:TextBox ID="txtsubj" runat="server" />
            <asp:CheckBox ID="cbsubj" runat="server" Text="cbsubj" AutoPostBack="true" OnCheckedChanged="cbsubj_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblsubj" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblsubj_OnSelectedIndexChanged"></asp:CheckBoxList>
        </div>
        <div id="div10Hr" runat="server">
            <asp:TextBox ID="txthrdept" runat="server" />
            <asp:CheckBox ID="cbhrdept" runat="server" Text="cbhrdept" AutoPostBack="true" OnCheckedChanged="cbhrdept_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblhrdept" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblhrdept_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:DropDownList ID="ddlStfType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlStfType_Change"></asp:DropDownList>
            <asp:TextBox ID="txtRetireAge" runat="server" />
            <asp:DropDownList ID="ddlfrmmon" runat="server"><asp:ListItem Value="1">JAN</asp:ListItem><asp:ListItem Value="2">FEB</asp:ListItem><asp:ListItem Value="3">MAR</asp:ListItem><asp:ListItem Value="4">APR</asp:ListItem><asp:ListItem Value="5">MAY</asp:ListItem><asp:ListItem Value="6">JUN</asp:ListItem><asp:ListItem Value="7">JUL</asp:ListItem><asp:ListItem Value="8">AUG</asp:ListItem><asp:ListItem Value="9">SEP</asp:ListItem><asp:ListItem Value="10">OCT</asp:ListItem><asp:ListItem Value="11">NOV</asp:ListItem><asp:ListItem Value="12">DEC</asp:ListItem></asp:DropDownList>
            <asp:DropDownList ID="ddlfrmyear" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddltomon" runat="server"><asp:ListItem Value="1">JAN</asp:ListItem><asp:ListItem Value="2">FEB</asp:ListItem><asp:ListItem Value="3">MAR</asp:ListItem><asp:ListItem Value="4">APR</asp:ListItem><asp:ListItem Value="5">MAY</asp:ListItem><asp:ListItem Value="6">JUN</asp:ListItem><asp:ListItem Value="7">JUL</asp:ListItem><asp:ListItem Value="8">AUG</asp:ListItem><asp:ListItem Value="9">SEP</asp:ListItem><asp:ListItem Value="10">OCT</asp:ListItem><asp:ListItem Value="11">NOV</asp:ListItem><asp:ListItem Value="12">DEC</asp:ListItem></asp:DropDownList>
            <asp:DropDownList ID="ddltoyear" runat="server"></asp:DropDownList>
            <asp:Button ID="btnAccessYear" runat="server" Text="btnAccessYear" OnClick="btnAccessYear_click" />
            <asp:TextBox ID="txtPanNo" runat="server" />
            <asp:TextBox ID="txtTanNo" runat="server" />
            <asp:Button ID="btnSaveValues" runat="server" Text="btnSaveValues" OnClick="btnSaveValues_click" />
            <asp:TextBox ID="txtfrmsecamnt" runat="server" />
            <asp:TextBox ID="txttosecamnt" runat="server" AutoPostBack="true" OnTextChanged="txttosecamnt_change" />
            <asp:DropDownList ID="ddlamntorpersec" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlamntorpersec_change"><asp:ListItem Value="Amount">Amount</asp:ListItem><asp:ListItem Value="Percent">Percent</asp:ListItem></asp:DropDownList>
            <asp:TextBox ID="txtuptosec" runat="server" />
            <asp:Button ID="btnadditset" runat="server" Text="btnadditset" OnClick="btnadditset_click" />
            <asp:DropDownList ID="ddlgender" runat="server"><asp:ListItem Value="Male">Male</asp:ListItem><asp:ListItem Value="Female">Female</asp:ListItem></asp:DropDownList>
            <asp:Button ID="btn_clear" runat="server" Text="btn_clear" OnClick="btn_clear_Click" />
            <asp:TextBox ID="txtItCalPk" runat="server" Visible="true"></asp:TextBox>
            <asp:Button ID="btnview" runat="server" Visible="false" Text="View" CssClass="textbox textbox1 btn2" OnClick="btnview_click" />
            <div id="divgrditset" runat="server" visible="false" style="border: 2px solid indigo;
                                    border-radius: 10px; height: 250px; margin-left: 27px; width: 600px;">
                                    <div style="height: 200px; overflow: auto;">
                                        <center>
                                            <asp:GridView ID="grditset" runat="server" AutoGenerateColumns="false" Visible="false" GridLines="Both" OnRowDataBound="grditset_rowbound" OnRowCommand="grditset_rowcommand">
                                                <Columns>
                                                    <asp:TemplateField HeaderText="S.No" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Label ID="lbl_sno" runat="server" Text='<%# Eval("sno") %>'></asp:Label>
                                                                <asp:Label ID="lbl_itCalPk" runat="server" Visible="false" Text='<%# Eval("itCalculationPK") %>'></asp:Label>
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="From Range" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Label ID="lbl_frmamnt" runat="server" Text='<%# Eval("itfrmamnt") %>'></asp:Label>
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="To Range" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Label ID="lbl_toamnt" runat="server" Text='<%# Eval("ittoamnt") %>'></asp:Label>
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="Mode" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Label ID="lbl_itmode" runat="server" Text='<%# Eval("itmode") %>'></asp:Label>
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="Amt/Per" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Label ID="lbl_itamntorper" runat="server" Text='<%# Eval("itamntorper") %>'></asp:Label>
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="Gender" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Label ID="lbl_gender" runat="server" Text='<%# Eval("gender") %>'></asp:Label>
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="Delete" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Button ID="btn_del" runat="server" Text="DELETE" OnClick="btn_del_Click" />
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                    <asp:TemplateField HeaderText="Update" HeaderStyle-BackColor="#0CA6CA" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="">
                                                        <ItemTemplate>
                                                            <center>
                                                                <asp:Button ID="btn_update" runat="server" Text="Update" OnClick="btn_update_Click" />
                                                            </center>
                                                        </ItemTemplate>
                                                        <ItemStyle HorizontalAlign="Right" />
                                                    </asp:TemplateField>
                                                </Columns>
                                            </asp:GridView>
                                        </center>
                                    </div>
                                    <center>
                                        <asp:Button ID="btnsaveallitset" runat="server" Text="Set IT Range Settings" CssClass="textbox textbox1 btn2" Width="220px" Font-Bold="true" Font-Size="Medium" Font-Names="Book Antiqua" OnClick="btnsaveallitset_Click" />
                                    </center>
                                </div>
            <asp:DropDownList ID="ddlfrommonthpt" runat="server" CssClass="textbox1 ddlheight"></asp:DropDownList>
            <asp:DropDownList ID="ddlfromyearpt" runat="server" CssClass="textbox1 ddlheight"></asp:DropDownList>
            <asp:DropDownList ID="ddltomonthpt" runat="server" CssClass="textbox1 ddlheight"></asp:DropDownList>
            <asp:DropDownList ID="ddltoyearpt" runat="server" CssClass="textbox1 ddlheight"></asp:DropDownList>
            <asp:Button ID="btnsavept" runat="server" CssClass="textbox textbox1 btn2" Text="Save" OnClick="btnsavept_click" />
        </div>
        <div id="div11UserDeg" runat="server">
        </div>
        <div id="div12WebPay" runat="server">
            <asp:CheckBoxList ID="rblOnlineAppLoginMode" runat="server"><asp:ListItem Value="Mobile No">Mobile No</asp:ListItem><asp:ListItem Value="Email ID">Email ID</asp:ListItem></asp:CheckBoxList>
            <asp:CheckBox ID="Dob" runat="server" Text="Dob" />
            <asp:RadioButtonList ID="rblPaymentGateway" runat="server"><asp:ListItem Value="1">Gateway 1</asp:ListItem><asp:ListItem Value="2">Gateway 2</asp:ListItem></asp:RadioButtonList>
            <asp:CheckBox ID="chkWorldline" runat="server" Text="chkWorldline" />
            <asp:CheckBox ID="chkAppLogRestrict" runat="server" Text="chkAppLogRestrict" />
            <asp:TextBox ID="txtAppLogRestrict" runat="server" />
            <asp:DropDownList ID="ddlfinOnline" runat="server"></asp:DropDownList>
            <asp:TextBox ID="txthdOnline" runat="server" />
            <asp:CheckBox ID="cbhdOnline" runat="server" Text="cbhdOnline" AutoPostBack="true" OnCheckedChanged="cbhdOnline_OnCheckedChanged" />
            <asp:CheckBoxList ID="cblhdOnline" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblhdOnline_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:TextBox ID="txtldOnline" runat="server" />
            <asp:CheckBox ID="cbedgOnline" runat="server" Text="cbedgOnline" AutoPostBack="true" OnCheckedChanged="cbedgOnline_OnCheckedChanged" />
            <asp:CheckBoxList ID="cbledgOnline" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbledgOnline_OnSelectedIndexChanged"></asp:CheckBoxList>
            <asp:Button ID="btnsaveOnline" runat="server" Text="btnsaveOnline" OnClick="btnsaveOnline_Click" />
        </div>
        <div id="div13Invigilation" runat="server">
            <asp:TextBox ID="txt_cycletest" runat="server" />
            <asp:CheckBox ID="cb_cycletest" runat="server" Text="cb_cycletest" AutoPostBack="true" OnCheckedChanged="cb_cycletest_OnCheckedChanged" />
            <asp:CheckBoxList ID="cbl_cycletest" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbl_cycletest_OnSelectedIndexChanged"></asp:CheckBoxList>
        </div>
        <div class="alert">
            <div id="imgAlert" runat="server" Visible="false">
                <asp:Label ID="lbl_alert" runat="server" Text="" />
                <asp:Button ID="btn_alertclose" runat="server" Text="OK" OnClick="btn_alertclose_Click" />
            </div>
        </div>
    </form>
</body>
</html>

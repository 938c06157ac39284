<%@ Page Title="Outbox" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_OutBox" %>
<%@ Import Namespace="System.Linq" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function SelectAll1(id) {
            var all = document.getElementById(id);
            var boxes = all.form.querySelectorAll("input[id$='_chkBenefSelect']");
            for (var i = 0; i < boxes.length; i++) boxes[i].checked = all.checked;
        }
    </script>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <asp:Label ID="Label_1" runat="server" Text="New message / رسالة جديدة" Font-Bold="true" />

    <p><asp:LinkButton ID="Lbtn_To" runat="server" Text="To / إلى" OnClick="Lbtn_To_Click" />
        <asp:TextBox ID="Txt_To" runat="server" ReadOnly="true" Columns="60" /></p>
    <p><asp:Label ID="Lbl_Sub" runat="server" Text="Subject / الموضوع" AssociatedControlID="Txt_Sub" />
        <asp:TextBox ID="Txt_Sub" runat="server" Columns="60" /></p>
    <p><asp:Label ID="Lbl_body" runat="server" Text="Message / الرسالة" AssociatedControlID="Txt_body" />
        <asp:TextBox ID="Txt_body" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></p>
    <p><asp:LinkButton ID="Lbtn_Addfiles" runat="server" Text="Attach files / إرفاق ملفات" OnClick="Lbtn_Addfiles_Click" /></p>
    <asp:GridView ID="GridView_Files" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="MsgAtt_Path" HeaderText="File" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="Lbtn_Deletefile" runat="server" Text="Remove / إزالة" CommandArgument='<%# Eval("MsgAtt_ID") %>' OnClick="Lbtn_Deletefile_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:LinkButton ID="LinkButton_SendMessage" runat="server" Text="Send / إرسال" OnClick="LinkButton_SendMessage_Click" /></p>

    <asp:Label ID="lbl_MessageSent" runat="server" Text="Sent items / الرسائل المرسلة" Font-Bold="true" />
    <asp:GridView ID="GridView_Message" runat="server" AutoGenerateColumns="false" EmptyDataText="No messages / لا توجد رسائل">
        <Columns>
            <asp:TemplateField HeaderText="To"><ItemTemplate><%# string.Join("; ", ((DataLayer.Message)Container.DataItem).Message_To.Select(t => t.Employee == null ? "" : t.Employee.Emp_First_Name + " " + t.Employee.Emp_Last_Name)) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Msg_Subject" HeaderText="Subject" />
            <asp:BoundField DataField="Msg_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="Lbtn_readbody" runat="server" Text="Open / فتح" CommandArgument='<%# Eval("Msg_ID") %>' OnClick="Lbtn_readbody_Click" />
                    <asp:LinkButton ID="Lbtn_viewFile" runat="server" Text="Attachments / المرفقات" CommandArgument='<%# Eval("Msg_ID") %>' OnClick="Lbtn_viewFile_Click" />
                    <asp:LinkButton ID="Lbtn_DeleteMsg" runat="server" Text="Delete / حذف" CommandArgument='<%# Eval("Msg_ID") %>' OnClick="Lbtn_DeleteMsg_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <asp:HiddenField ID="HFpopup" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_UploadPopUp" runat="server" TargetControlID="HFpopup" PopupControlID="Panel_UploadFilesPopUp" />
    <asp:Panel ID="Panel_UploadFilesPopUp" runat="server" CssClass="popup">
        <h4 id="modalDialogLabel1" runat="server"><asp:Label ID="Lbl_HeadUploadFiles" runat="server" Text="Attach files / إرفاق ملفات" /></h4>
        <ajaxToolkit:AsyncFileUpload ID="FileUploadJquery" runat="server" />
        <asp:LinkButton ID="LinkButton_Upload" runat="server" Text="Upload / رفع" OnClick="LinkButton_Upload_Click" />
        <asp:LinkButton ID="btnCancel" runat="server" Text="Done / تم" OnClick="btnCancel_Click" />
    </asp:Panel>

    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_Downloadfile" runat="server" TargetControlID="HFpopup" PopupControlID="Panel_Downloadfile" />
    <asp:Panel ID="Panel_Downloadfile" runat="server" CssClass="popup">
        <asp:GridView ID="GridView_MsgFiles" runat="server" AutoGenerateColumns="false" EmptyDataText="No attachments / لا توجد مرفقات">
            <Columns>
                <asp:BoundField DataField="MsgAtt_Path" HeaderText="File" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="Lbtn_Down" runat="server" Text="Download / تحميل" CommandArgument='<%# Eval("MsgAtt_ID") %>' OnClick="Lbtn_Down_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:LinkButton ID="Lbtn_Closedownpopup" runat="server" Text="Close / إغلاق" OnClick="Lbtn_Closedownpopup_Click" />
    </asp:Panel>

    <asp:HiddenField ID="Hdmsgcontent" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_msgContent" runat="server" TargetControlID="Hdmsgcontent" PopupControlID="Panel_MessageContent" />
    <asp:Panel ID="Panel_MessageContent" runat="server" CssClass="popup">
        <asp:Label ID="Lbl_msgcontent" runat="server" Text="Message / الرسالة" />
        <asp:TextBox ID="Txt_msgcontent" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="8" Columns="60" />
        <asp:LinkButton ID="LinkButton_Closemsgcontent" runat="server" Text="Close / إغلاق" OnClick="LinkButton_Closemsgcontent_Click" />
    </asp:Panel>

    <asp:HiddenField ID="HiddenField_pop" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="Popup_Emp" runat="server" TargetControlID="HiddenField_pop" PopupControlID="Panel_Emps" />
    <asp:Panel ID="Panel_Emps" runat="server" CssClass="popup">
        <h4 id="modalDialogLabel" runat="server"><asp:Label ID="Label_HeaderConnection" runat="server" Text="Recipients / المرسل إليهم" /></h4>
        <asp:Label ID="Lbl_EmpName" runat="server" Text="Name / الاسم" AssociatedControlID="Txt_empName" />
        <asp:TextBox ID="Txt_empName" runat="server" />
        <asp:LinkButton ID="Lbtn_SearchEmp" runat="server" Text="Search / بحث" OnClick="Lbtn_SearchEmp_Click" />
        <asp:GridView ID="GridView_Employee" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
            OnPageIndexChanging="GridView_Employee_PageIndexChanging" OnRowDataBound="GridView_Employee_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="chkBenefSelectAll" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="chkBenefSelect" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Emp_Code" HeaderText="Code" />
                <asp:TemplateField HeaderText="Name">
                    <ItemTemplate>
                        <asp:Label ID="Label_EmpID" runat="server" Text='<%# Eval("Emp_ID") %>' Style="display: none" />
                        <asp:Label ID="Label_EmpName" runat="server" Text='<%# Eval("Emp_Name") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:LinkButton ID="Lbtn_AddEmps" runat="server" Text="Add / إضافة" OnClick="Lbtn_AddEmps_Click" />
        <asp:LinkButton ID="Lbtn_close" runat="server" Text="Close / إغلاق" OnClick="Lbtn_Close_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel_Controls" runat="server" />
</asp:Content>

<%@ Page Title="Inbox" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_InBox" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <asp:Label ID="lbl_PageDefinition" runat="server" Text="Inbox / البريد الوارد" Font-Bold="true" />

    <p>
        <asp:Label ID="Label_EntryDateFrom" runat="server" Text="From / من" />
        <uc:HijriGregDatePicker ID="HijirCalender_EntryDateFrom" runat="server" />
        <asp:Label ID="Label1" runat="server" Text="To / إلى" />
        <uc:HijriGregDatePicker ID="HijirCalender_To" runat="server" />
        <asp:CheckBox ID="CheckBox_IsRead" runat="server" />
        <asp:Label ID="lbl_Read" runat="server" Text="Read / مقروءة" AssociatedControlID="CheckBox_IsRead" />
        <asp:LinkButton ID="Lbtn_SearchInox" runat="server" Text="Search / بحث" OnClick="Lbtn_SearchInox_Click" />
        <asp:LinkButton ID="LinkButton_ViewAll" runat="server" Text="View all / عرض الكل" OnClick="LinkButton_ViewAll_Click" />
    </p>

    <asp:Label ID="lbl_IncomingMails" runat="server" Text="Incoming mails / الرسائل الواردة" Font-Bold="true" />
    <asp:GridView ID="GridView_MessageInbox" runat="server" AutoGenerateColumns="false" EmptyDataText="No messages / لا توجد رسائل">
        <Columns>
            <asp:TemplateField HeaderText="From"><ItemTemplate><%# Eval("Employee.Emp_First_Name") %> <%# Eval("Employee.Emp_Last_Name") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Msg_Subject" HeaderText="Subject" />
            <asp:BoundField DataField="Msg_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
            <asp:TemplateField HeaderText="Read"><ItemTemplate><%# Eval("Msg_IsRead") as bool? == true ? "Read / مقروءة" : "New / جديدة" %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="Lbtn_readbody" runat="server" Text="Open / فتح" CommandArgument='<%# Eval("Msg_ID") %>' OnClick="Lbtn_readbody_Click" />
                    <asp:LinkButton ID="Lbtn_DownFile" runat="server" Text="Attachments / المرفقات" CommandArgument='<%# Eval("Msg_ID") %>' OnClick="Lbtn_DownFile_Click" />
                    <asp:LinkButton ID="Lbtn_DeleteMsg" runat="server" Text="Delete / حذف" CommandArgument='<%# Eval("Msg_ID") %>' OnClick="Lbtn_DeleteMsg_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <asp:HiddenField ID="Hdmsgcontent" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_msgContent" runat="server" TargetControlID="Hdmsgcontent" PopupControlID="Panel_MessageContent" />
    <asp:Panel ID="Panel_MessageContent" runat="server" CssClass="popup">
        <asp:Label ID="Lbl_msgcontent" runat="server" Text="Message / الرسالة" />
        <asp:TextBox ID="Txt_msgcontent" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="8" Columns="60" />
        <asp:LinkButton ID="LinkButton_Closemsgcontent" runat="server" Text="Close / إغلاق" OnClick="LinkButton_Closemsgcontent_Click" />
    </asp:Panel>

    <asp:HiddenField ID="HFpopup" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_Downloadfile" runat="server" TargetControlID="HFpopup" PopupControlID="Panel_UploadFilesPopUp" CancelControlID="btnCancel" />
    <asp:Panel ID="Panel_UploadFilesPopUp" runat="server" CssClass="popup">
        <asp:GridView ID="GridView_Files" runat="server" AutoGenerateColumns="false" EmptyDataText="No attachments / لا توجد مرفقات">
            <Columns>
                <asp:BoundField DataField="MsgAtt_Path" HeaderText="File" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="Lbtn_DownloadFile" runat="server" Text="Download / تحميل" CommandArgument='<%# Eval("MsgAtt_ID") %>' OnClick="Lbtn_DownloadFile_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:LinkButton ID="btnCancel" runat="server" Text="Close / إغلاق" />
    </asp:Panel>
    <asp:Panel ID="Panel_Controls" runat="server" />
</asp:Content>

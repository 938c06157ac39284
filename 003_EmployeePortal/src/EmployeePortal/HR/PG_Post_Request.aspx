<%@ Page Title="Post Request" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_Post_Request" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="xLabel_1" runat="server" Text="Post request / إرسال طلب" Font-Bold="true" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
            <asp:Label ID="xLabel2" runat="server" Text="Request data / بيانات الطلب" />
            <p><asp:Label ID="Label1" runat="server" Text="Request type / نوع الطلب" />
                <asp:DropDownList ID="DropDownList_RequestType" runat="server" AutoPostBack="true" DataTextField="Req_Type_Name"
                    DataValueField="Req_Type_ID" OnSelectedIndexChanged="DropDownList_RequestType_SelectedIndexChanged" /></p>
            <asp:Panel ID="Panel_Controls" runat="server">
                <asp:Label ID="Label2" runat="server" Text="Attachment / مرفق" />
                <asp:FileUpload ID="FileUploadControl" runat="server" />
            </asp:Panel>
            <asp:Button ID="Button1" runat="server" Text="Send / إرسال" OnClick="Button_Save_Click" />
            <asp:Button ID="Button_New" runat="server" Text="New / جديد" OnClick="Button_New_Click" CausesValidation="false" />
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="Button1" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>

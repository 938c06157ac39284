<%@ Page Title="My Requests" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_Employee_Request" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lbl_PageDefinition" runat="server" Text="My requests / طلباتي" Font-Bold="true" />
    <asp:UpdatePanel ID="Updatepanel1" runat="server">
        <ContentTemplate>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
            <asp:Label ID="lbl_RequestData" runat="server" Text="Request data / بيانات الطلب" />
            <p><asp:Label ID="Label3" runat="server" Text="Request type / نوع الطلب" />
                <asp:DropDownList ID="DropDownList_ReqType" runat="server" AutoPostBack="true" AppendDataBoundItems="true"
                    DataTextField="Req_Type_Name" DataValueField="Req_Type_ID" OnSelectedIndexChanged="DropDownList_ReqType_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="-- Choose / اختر --" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="DropDownList_ReqType" Operator="NotEqual"
                    ValueToCompare="-1" ValidationGroup="request" ErrorMessage="Choose the request type / اختر نوع الطلب" /></p>
            <asp:Panel ID="Panel_Controls" runat="server">
                <asp:Label ID="Label2" runat="server" Text="Attachment / مرفق" />
                <asp:FileUpload ID="FileUploadControl" runat="server" />
            </asp:Panel>
            <asp:LinkButton ID="LinkButton_New" runat="server" Text="New / جديد" OnClick="LinkButton_New_Click" CausesValidation="false" />
            <asp:Button ID="LinkButton_Save" runat="server" Text="Send / إرسال" OnClick="LinkButton_Save_Click" ValidationGroup="request" />

            <p><asp:Label ID="lbl_Data" runat="server" Text="Requests / الطلبات" Font-Bold="true" /></p>
            <asp:GridView ID="GridView_Requests" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Requests_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="Emp_Req_ID" HeaderText="No. / الرقم" />
                    <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# Eval("Request_Type.Req_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Emp_Req_Date" HeaderText="Date / التاريخ" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Edit" runat="server" Text="Edit / تعديل" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_Edit_Click" CausesValidation="false" />
                            <asp:LinkButton ID="LinkButton_Delete" runat="server" Text="Delete / حذف" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_Delete_Click" CausesValidation="false" OnClientClick="return confirm('Delete? / حذف؟');" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="LinkButton_Save" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>

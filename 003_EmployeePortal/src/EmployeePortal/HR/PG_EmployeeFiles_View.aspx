<%@ Page Title="My Files" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeFiles_View" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadWindow ID="RadWindow1" runat="server" />
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <asp:Label ID="Label_1" runat="server" Text="My Files / ملفاتي" Font-Bold="true" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="GridView_Files" /></Triggers>
        <ContentTemplate>
            <asp:Panel ID="Panel_Controls" runat="server">
                <asp:Label ID="Label33" runat="server" Text="File type / نوع الملف" />
                <asp:DropDownList ID="DropDownList_FileType" runat="server" AppendDataBoundItems="true">
                    <asp:ListItem Value="-1" Text="All / الكل" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator7" runat="server" ControlToValidate="DropDownList_FileType" Operator="DataTypeCheck" Type="Integer" ErrorMessage="*" />
                <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" OnClick="LinkButton_Search_Click" />
                <asp:Label ID="Label10" runat="server" Text="Download a file or preview it / تنزيل الملف أو معاينته" />
            </asp:Panel>
            <asp:Label ID="Label2" runat="server" Text="Files / الملفات" Font-Bold="true" />
            <asp:GridView ID="GridView_Files" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnRowCommand="GridView_Files_RowCommand" OnPageIndexChanging="GridView_Files_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="File / الملف">
                        <ItemTemplate>
                            <asp:Label ID="Label_ID" runat="server" Text='<%# Eval("File_ID") %>' Style="display: none" />
                            <asp:Label ID="Label_Filename" runat="server" Text='<%# Eval("File_Name") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# Eval("File_Type.File_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Download" runat="server" CommandName="Download" Text="Download / تنزيل" CausesValidation="false" />
                            <asp:LinkButton ID="LinkButton_Preview" runat="server" CommandName="Preview" Text="Preview / معاينة" CausesValidation="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <telerik:RadBinaryImage ID="RadBinaryImage1" runat="server" AlternateText="preview" />
</asp:Content>

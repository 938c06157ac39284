<%@ Page Title="Request Fields" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.Admin.PG_Request_Attribute" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Request fields / حقول الطلبات</h3>
    <asp:UpdatePanel ID="Updatepanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="Label3" runat="server" Text="Request type / نوع الطلب" />
                <asp:DropDownList ID="DropDownList_ReqType" runat="server" AutoPostBack="true" AppendDataBoundItems="true" DataTextField="Req_Type_Name"
                    DataValueField="Req_Type_ID" OnSelectedIndexChanged="DropDownList_ReqType_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="-- Choose / اختر --" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="DropDownList_ReqType" Operator="NotEqual"
                    ValueToCompare="-1" ValidationGroup="attribute" ErrorMessage="Choose the request type / اختر نوع الطلب" /></p>
            <p><asp:Label ID="Label1" runat="server" Text="Field name / اسم الحقل" />
                <asp:TextBox ID="txtBox_Attrib_Name" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBox_Attrib_Name"
                    ValidationGroup="attribute" ErrorMessage="Enter the field name / أدخل اسم الحقل" /></p>
            <p><asp:Label ID="Label5" runat="server" Text="Caption / العنوان" />
                <asp:TextBox ID="txt_LabelCaption" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txt_LabelCaption"
                    ValidationGroup="attribute" ErrorMessage="Enter the caption / أدخل العنوان" /></p>
            <p><asp:Label ID="Label4" runat="server" Text="Field type / نوع الحقل" />
                <asp:DropDownList ID="DropDownList_Attribute_Type" runat="server" />
                <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="DropDownList_Attribute_Type" Operator="NotEqual"
                    ValueToCompare="-- اختر --" ValidationGroup="attribute" ErrorMessage="Choose the field type / اختر نوع الحقل" /></p>
            <p><asp:Label ID="Label2" runat="server" Text="Active / فعال" />
                <asp:CheckBox ID="CheckBox_Status" runat="server" Checked="true" /></p>
            <asp:LinkButton ID="LinkButton_New" runat="server" Text="New / جديد" OnClick="LinkButton_New_Click" CausesValidation="false" />
            <asp:LinkButton ID="LinkButton_Save" runat="server" Text="Save / حفظ" OnClick="LinkButton_Save_Click" ValidationGroup="attribute" />
            <asp:GridView ID="GridView_Requests_Attributes" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Requests_Attributes_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="Req_Attrib_Name" HeaderText="Name / الاسم" />
                    <asp:BoundField DataField="Req_Attrib_Lable" HeaderText="Caption / العنوان" />
                    <asp:BoundField DataField="Req_Attrib_Type" HeaderText="Type / النوع" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Edit" runat="server" Text="Edit / تعديل" CommandArgument='<%# Eval("Req_Attrib_ID") %>'
                                OnClick="LinkButton_Edit_Click" CausesValidation="false" />
                            <asp:LinkButton ID="LinkButton_Delete" runat="server" Text="Delete / حذف" CommandArgument='<%# Eval("Req_Attrib_ID") %>'
                                OnClick="LinkButton_Delete_Click" CausesValidation="false" OnClientClick="return confirm('Delete? / حذف؟');" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>

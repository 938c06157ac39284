<%@ Page Title="My Vacations" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_Vacation" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h3>My Vacations / إجازاتي</h3>
            <p><asp:Label ID="Label_Date" runat="server" Text="From / من" />
                <uc:HijriGregDatePicker ID="HijirCalender_EntryDateFrom" runat="server" OnTextChanged="TextBox_StartDate_TextChanged" />
                <asp:Label ID="Label4" runat="server" Text="To / إلى" />
                <uc:HijriGregDatePicker ID="HijirCalender_To" runat="server" OnTextChanged="TextBox_EndDate_TextChanged" /></p>
            <p><asp:Label ID="Label2" runat="server" Text="Vacation type / نوع الإجازة" />
                <asp:DropDownList ID="DropDownList_VacationType" runat="server" />
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="DropDownList_VacationType" Operator="GreaterThan"
                    ValueToCompare="0" Type="Integer" ValidationGroup="vac" Text="*" />
                <asp:Label ID="Label10" runat="server" Text="Employee / الموظف" Visible="false" />
                <asp:DropDownList ID="DropDown_Employee" runat="server" Visible="false" />
                <asp:CompareValidator ID="CompareValidator7" runat="server" ControlToValidate="DropDown_Employee" Operator="NotEqual"
                    ValueToCompare="0" ValidationGroup="vac" Text="*" Visible="false" /></p>
            <p><asp:Label ID="Label1" runat="server" Text="Duration (days) / المدة (أيام)" />
                <asp:TextBox ID="TextBox_Duration" runat="server" />
                <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender8" runat="server" TargetControlID="TextBox_Duration" FilterType="Numbers" /></p>
            <asp:LinkButton ID="LinkButton_Save" runat="server" Text="Save / حفظ" ValidationGroup="vac" OnClick="LinkButton_Save_Click" />
            <asp:LinkButton ID="LinkButton_Clear" runat="server" Text="Clear / مسح" CausesValidation="false" OnClick="LinkButton_Clear_Click" />

            <p><asp:Label ID="Label3" runat="server" Text="Search by date / بحث بالتاريخ" />
                <uc:HijriGregDatePicker ID="HijirCalender_From" runat="server" />
                <uc:HijriGregDatePicker ID="HijirCalender_vacTo" runat="server" />
                <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" CausesValidation="false" OnClick="LinkButton_Search_Click" /></p>
            <asp:GridView ID="GridView_Vacation" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Vacation_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Vacation_Type") == null ? "" : Eval("Vacation_Type.Vac_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Vac_Date_Start" HeaderText="From" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:BoundField DataField="Vac_Date_End" HeaderText="To" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:BoundField DataField="Vac_Duration" HeaderText="Days" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_GridEdits" runat="server" Text="Edit / تعديل" CausesValidation="false"
                                CommandArgument='<%# Eval("Vac_ID") %>' OnClick="LinkButton_GridEdits_Click" />
                            <asp:LinkButton ID="LinkButton_Geiddelete" runat="server" Text="Delete / حذف" CausesValidation="false"
                                CommandArgument='<%# Eval("Vac_ID") %>' OnClick="LinkButton_Geiddelete_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>

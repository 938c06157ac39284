<%@ Page Title="Evaluation" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeEvaluation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadCodeBlock ID="block" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
            <asp:Label ID="Label4" runat="server" Text="Evaluate my employees / تقييم الموظفين" Font-Bold="true" />
            <p><asp:Label ID="Label1" runat="server" Text="Evaluation type / نوع التقييم" />
                <asp:DropDownList ID="DropDownList_EvalType" runat="server" AppendDataBoundItems="true">
                    <asp:ListItem Value="0" Text="-- choose / اختر --" />
                </asp:DropDownList>
                <asp:Label ID="Label2" runat="server" Text="Employee / الموظف" />
                <asp:DropDownList ID="DropDownList_Emp" runat="server" AppendDataBoundItems="true">
                    <asp:ListItem Value="0" Text="-- choose / اختر --" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator7" runat="server" ControlToValidate="DropDownList_Emp" Operator="NotEqual"
                    ValueToCompare="0" ValidationGroup="eval" Text="*" /></p>
            <asp:LinkButton ID="LinkButton1" runat="server" Text="View / عرض" ValidationGroup="eval" OnClick="LinkButton_View_Click" />
            <asp:LinkButton ID="LinkButton2" runat="server" Text="New / جديد" CausesValidation="false" OnClick="LinkButton_New_Click" />

            <asp:Label ID="zLabel_1" runat="server" Text="Saved evaluations / التقييمات" Font-Bold="true" />
            <asp:GridView ID="GridView_EmployeeEvaluation" runat="server" AutoGenerateColumns="false">
                <Columns>
                    <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Evaluation_Type") == null ? "" : Eval("Evaluation_Type.Eval_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Emp_Eval_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Edit" runat="server" Text="Edit / تعديل" CausesValidation="false"
                                CommandArgument='<%# Eval("Emp_Eval_ID") %>' OnClick="LinkButton_Edit_Click" />
                            <asp:LinkButton ID="LinkButton_delete" runat="server" Text="Delete / حذف" CausesValidation="false"
                                CommandArgument='<%# Eval("Emp_Eval_ID") %>' OnClick="LinkButton_delete_Click" />
                            <asp:LinkButton ID="LinkButton_Print" runat="server" Text="Print / طباعة" CausesValidation="false"
                                CommandArgument='<%# Eval("Emp_Eval_ID") %>' OnClick="LinkButton_Print_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>

            <asp:DataList ID="DataList_Questions" runat="server">
                <ItemTemplate>
                    <asp:Label ID="Label_EvalID" runat="server" Text='<%# Eval("Eval_ID") %>' Style="display: none" />
                    <b><%# Eval("Eval_Description") %></b>
                    <asp:RadioButtonList ID="RadioButtonList_Opt" runat="server" RepeatDirection="Horizontal"
                        DataSource='<%# Eval("Evaluation_Option") %>' DataTextField="Eval_Opt_Name" DataValueField="Eval_Opt_ID" />
                </ItemTemplate>
            </asp:DataList>
            <asp:LinkButton ID="LinkButton_Cancel" runat="server" Text="Cancel / إلغاء" CausesValidation="false" OnClick="LinkButton_Cancel_Click" />
            <asp:LinkButton ID="LinkButton_Save" runat="server" Text="Save / حفظ" CausesValidation="false" OnClick="LinkButton_Save_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>

<%@ Page Title="Request Workflow" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.Admin.PG_Request_WorkFlow" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Request workflow / مسار الطلبات</h3>
    <%-- The step lists: the positions that employees hold (shown by the employee), and the steps of the chosen type. --%>
    <asp:ObjectDataSource ID="ObjectDataSource_Positions" runat="server" TypeName="BusinessControllers.EmployeeController"
        SelectMethod="GetAllEmployeesOnPositions" />
    <asp:ObjectDataSource ID="ObjectDataSource_Steps" runat="server" TypeName="BusinessControllers.Controllers.RequestFlowController"
        SelectMethod="SelectAllByRequestTypeID">
        <SelectParameters>
            <asp:ControlParameter Name="Id" ControlID="ddl_RequestType" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:UpdatePanel ID="Updatepanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="Label3" runat="server" Text="Request type / نوع الطلب" />
                <asp:DropDownList ID="ddl_RequestType" runat="server" AutoPostBack="true" AppendDataBoundItems="true"
                    OnSelectedIndexChanged="ddl_RequestType_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="-- Choose / اختر --" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="ddl_RequestType" Operator="NotEqual"
                    ValueToCompare="-1" ValidationGroup="step" ErrorMessage="Choose the request type / اختر نوع الطلب" /></p>
            <asp:GridView ID="GridView_RequestWorkFlow" runat="server" AutoGenerateColumns="false" ShowFooter="true"
                OnRowDataBound="GridView_RequestWorkFlow_RowDataBound" OnRowEditing="GridView_RequestWorkFlow_RowEditing"
                OnRowUpdating="GridView_RequestWorkFlow_RowUpdating" OnRowCancelingEdit="GridView_RequestWorkFlow_RowCancelingEdit">
                <Columns>
                    <asp:TemplateField HeaderText="No. / الرقم">
                        <ItemTemplate><asp:Label ID="lbl_Request_ID_View" runat="server" Text='<%# Eval("Req_WF_ID") %>' /></ItemTemplate>
                        <EditItemTemplate><asp:Label ID="lbl_Request_ID_Edit" runat="server" Text='<%# Eval("Req_WF_ID") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Step / الخطوة">
                        <ItemTemplate><%# Eval("Req_WF_StepName") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txt_ReqWFStepName" runat="server" Text='<%# Eval("Req_WF_StepName") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:TextBox ID="txt_newReqWFStepName" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Position / الوظيفة">
                        <ItemTemplate><asp:Label ID="lbl_PositionName" runat="server" Text='<%# Eval("FK_Position_ID") %>' /></ItemTemplate>
                        <EditItemTemplate>
                            <asp:DropDownList ID="ddl_Position_ID" runat="server" AppendDataBoundItems="true" DataSourceID="ObjectDataSource_Positions"
                                DataTextField="Emp_Name" DataValueField="FK_PostionID"><asp:ListItem Value="0" Text="--" /></asp:DropDownList>
                        </EditItemTemplate>
                        <FooterTemplate>
                            <asp:DropDownList ID="ddl_newPosition_ID" runat="server" AppendDataBoundItems="true" DataSourceID="ObjectDataSource_Positions"
                                DataTextField="Emp_Name" DataValueField="FK_PostionID"><asp:ListItem Value="0" Text="--" /></asp:DropDownList>
                        </FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="On accept / عند القبول">
                        <ItemTemplate><asp:Label ID="lbl_ReqWFAccept" runat="server" Text='<%# Eval("Req_WF_Accept") %>' /></ItemTemplate>
                        <EditItemTemplate>
                            <asp:DropDownList ID="ddl_Req_WF_Accept" runat="server" AppendDataBoundItems="true" DataSourceID="ObjectDataSource_Steps"
                                DataTextField="Req_WF_StepName" DataValueField="Req_WF_ID"><asp:ListItem Value="0" Text="--" /></asp:DropDownList>
                        </EditItemTemplate>
                        <FooterTemplate>
                            <asp:DropDownList ID="ddl_newReqWFAccept" runat="server" AppendDataBoundItems="true" DataSourceID="ObjectDataSource_Steps"
                                DataTextField="Req_WF_StepName" DataValueField="Req_WF_ID"><asp:ListItem Value="0" Text="--" /></asp:DropDownList>
                        </FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="On reject / عند الرفض">
                        <ItemTemplate><asp:Label ID="lbl_ReqWFReject" runat="server" Text='<%# Eval("Req_WF_Reject") %>' /></ItemTemplate>
                        <EditItemTemplate>
                            <asp:DropDownList ID="ddl_Req_WF_Reject" runat="server" AppendDataBoundItems="true" DataSourceID="ObjectDataSource_Steps"
                                DataTextField="Req_WF_StepName" DataValueField="Req_WF_ID"><asp:ListItem Value="0" Text="--" /></asp:DropDownList>
                        </EditItemTemplate>
                        <FooterTemplate>
                            <asp:DropDownList ID="ddl_newReqWFReject" runat="server" AppendDataBoundItems="true" DataSourceID="ObjectDataSource_Steps"
                                DataTextField="Req_WF_StepName" DataValueField="Req_WF_ID"><asp:ListItem Value="0" Text="--" /></asp:DropDownList>
                        </FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:LinkButton ID="Lbtn_Up" runat="server" Text="Up / أعلى" CommandArgument='<%# Eval("Req_WF_ID") %>'
                            OnClick="Lbtn_Up_Click" CausesValidation="false" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:LinkButton ID="Lbtn_Down" runat="server" Text="Down / أسفل" CommandArgument='<%# Eval("Req_WF_ID") %>'
                            OnClick="Lbtn_Down_Click" CausesValidation="false" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Edit" runat="server" Text="Edit / تعديل" CommandName="Edit" CausesValidation="false" />
                            <asp:LinkButton ID="LinkButton_delete" runat="server" Text="Delete / حذف" CommandArgument='<%# Eval("Req_WF_ID") %>'
                                OnClick="LinkButton_delete_Click" CausesValidation="false" OnClientClick="return confirm('Delete? / حذف؟');" />
                        </ItemTemplate>
                        <EditItemTemplate>
                            <asp:LinkButton ID="LinkButton_Update" runat="server" Text="Save / حفظ" CommandName="Update" CausesValidation="false" />
                            <asp:LinkButton ID="LinkButton_Cancel" runat="server" Text="Cancel / إلغاء" CommandName="Cancel" CausesValidation="false" />
                        </EditItemTemplate>
                        <FooterTemplate>
                            <asp:LinkButton ID="LinkButton_Insert" runat="server" Text="Add / إضافة" OnClick="LinkButton_Insert_Click" ValidationGroup="step" />
                        </FooterTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>

<%@ Control Language="C#" AutoEventWireup="true" Inherits="HijriCalenderUserControl.HijriCalenderDrp" %>
<asp:UpdatePanel ID="UpdatePanelDates" runat="server">
    <ContentTemplate>
        <asp:Panel ID="Panel_view" runat="server" CssClass="hijri-calendar">
            <div id="GreegNewDiv" runat="server"><label class="control-label">ميلادي</label></div>
            <div id="HijriNewDiv" runat="server"><label class="control-label">هجري</label></div>
            <asp:LinkButton ID="Toggle" runat="server" Text="📅" OnClick="Toggle_Click" CausesValidation="false" />
            <div id="MyContainer" runat="server">
                <asp:DropDownList ID="gregday" runat="server" AutoPostBack="true" OnSelectedIndexChanged="greg_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="يوم" />
                </asp:DropDownList>
                <asp:DropDownList ID="gregMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="greg_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="شهر" />
                    <asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem>
                    <asp:ListItem>05</asp:ListItem><asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem>
                    <asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem>
                </asp:DropDownList>
                <asp:DropDownList ID="gregYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="greg_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="سنة" />
                </asp:DropDownList>
                <asp:DropDownList ID="hijriDay" runat="server" AutoPostBack="true" OnSelectedIndexChanged="hijri_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="يوم" />
                </asp:DropDownList>
                <asp:DropDownList ID="hijriMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="hijri_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="شهر" />
                    <asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem>
                    <asp:ListItem>05</asp:ListItem><asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem>
                    <asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem>
                </asp:DropDownList>
                <asp:DropDownList ID="hijriYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="hijri_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="سنة" />
                </asp:DropDownList>
            </div>
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>

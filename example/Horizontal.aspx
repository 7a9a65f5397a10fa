<%@ Page Language="C#" %>
<%@ Register Assembly="DrameTec.Splitter2" Namespace="DrameTec.Splitter2" TagPrefix="spl" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Horizontal splitter</title>
</head>
<body style="margin:0">
    <form id="form1" runat="server">
        <spl:HorizontalSplitter ID="Splitter2" runat="server" CollapsePanel="bottom" CookieDays="0">
            <TopPanel HeightDefault="150" HeightMin="50">
                <Header>Top header</Header>
                <Content>Top content <asp:TextBox ID="Name" runat="server" /></Content>
                <Footer>Top footer</Footer>
            </TopPanel>
            <BottomPanel>
                <Header>Bottom header</Header>
                <Content><asp:HyperLink runat="server" NavigateUrl="Default.aspx" Text="Vertical splitter" /></Content>
                <Footer>Bottom footer</Footer>
            </BottomPanel>
        </spl:HorizontalSplitter>
    </form>
</body>
</html>

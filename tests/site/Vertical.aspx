<%@ Page Language="C#" %>
<%@ Register Assembly="DrameTec.Splitter2" Namespace="DrameTec.Splitter2" TagPrefix="spl" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Vertical</title></head>
<script runat="server">
    void Page_Init(object sender, EventArgs e) { QueryProps.Apply(this); }
    void Post_Click(object sender, EventArgs e) { Posted.Text = "posted"; }
</script>
<body style="margin:0">
    <form id="form1" runat="server">
        <div id="above" style="height:20px">above</div>
        <spl:Splitter ID="v" runat="server" CookieDays="0">
            <LeftPanel>
                <Header>L header <asp:Label ID="LHead" runat="server" Text="L label" /></Header>
                <Content>L content <asp:Button ID="Post" runat="server" Text="Post" OnClick="Post_Click" /><asp:Label ID="Posted" runat="server" /><div style="height:2000px; width:2000px"></div></Content>
                <Footer>L footer</Footer>
            </LeftPanel>
            <RightPanel>
                <Header>R header</Header>
                <Content>R content <asp:TextBox ID="RText" runat="server" /><div style="height:2000px; width:2000px"></div></Content>
                <Footer>R footer <asp:Label ID="RFoot" runat="server" Text="R label" /></Footer>
            </RightPanel>
        </spl:Splitter>
    </form>
</body>
</html>

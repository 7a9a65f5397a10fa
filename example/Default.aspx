<%@ Page Language="C#" %>
<%@ Register Assembly="DrameTec.Splitter2" Namespace="DrameTec.Splitter2" TagPrefix="spl" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Vertical splitter</title>
    <script runat="server">
        void Hello_Click(object sender, EventArgs e)
        {
            Message.Text = "Hello at " + DateTime.Now.ToLongTimeString();
        }
    </script>
</head>
<body style="margin:0">
    <form id="form1" runat="server">
        <spl:Splitter ID="Splitter1" runat="server" CollapsePanel="left" CookieDays="0">
            <LeftPanel WidthDefault="250" WidthMin="100" WidthMax="500">
                <Header>Left header</Header>
                <Content>
                    <p>Left content: text, <b>HTML</b> and a server control.</p>
                    <asp:Button ID="Hello" runat="server" Text="Say hello" OnClick="Hello_Click" />
                    <asp:Label ID="Message" runat="server" />
                </Content>
                <Footer><asp:Label ID="LeftFooter" runat="server" Text="Left footer" /></Footer>
            </LeftPanel>
            <RightPanel>
                <Header><asp:HyperLink runat="server" NavigateUrl="Horizontal.aspx" Text="Horizontal splitter" /></Header>
                <Content Url="Part.aspx" />
                <Footer>Right footer</Footer>
            </RightPanel>
        </spl:Splitter>
    </form>
</body>
</html>

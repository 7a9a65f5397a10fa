<%@ Page Language="C#" %>
<%@ Register Assembly="DrameTec.Splitter2" Namespace="DrameTec.Splitter2" TagPrefix="spl" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Horizontal</title></head>
<script runat="server">
    void Page_Init(object sender, EventArgs e) { QueryProps.Apply(this); }
</script>
<body style="margin:0">
    <form id="form1" runat="server">
        <div style="width:30px; float:left">left</div>
        <spl:HorizontalSplitter ID="h" runat="server" CookieDays="0">
            <TopPanel>
                <Header>T header</Header>
                <Content>T content <asp:Label ID="TLabel" runat="server" Text="T label" /><div style="height:2000px"></div></Content>
                <Footer>T footer</Footer>
            </TopPanel>
            <BottomPanel>
                <Header>B header <asp:Label ID="BHead" runat="server" Text="B label" /></Header>
                <Content>B content<div style="height:2000px"></div></Content>
                <Footer>B footer</Footer>
            </BottomPanel>
        </spl:HorizontalSplitter>
    </form>
</body>
</html>

<%@ Page Language="C#" %>
<%@ Register Assembly="DrameTec.Splitter2" Namespace="DrameTec.Splitter2" TagPrefix="spl" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Ajax</title></head>
<script runat="server">
    void Post_Click(object sender, EventArgs e) { Posted.Text = "async " + DateTime.Now.Ticks; }
</script>
<body style="margin:0">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sm" runat="server" />
        <asp:UpdatePanel ID="up" runat="server">
            <ContentTemplate>
                <spl:Splitter ID="v" runat="server" CookieDays="0">
                    <LeftPanel WidthDefault="150">
                        <Content>left <asp:Button ID="Post" runat="server" Text="Post" OnClick="Post_Click" /></Content>
                    </LeftPanel>
                    <RightPanel><Content><asp:Label ID="Posted" runat="server" Text="first" /></Content></RightPanel>
                </spl:Splitter>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>

<%@ Page Language="C#" %>
<%@ Register Assembly="DrameTec.Splitter2" Namespace="DrameTec.Splitter2" TagPrefix="spl" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Two</title></head>
<body style="margin:0">
    <form id="form1" runat="server">
        <spl:Splitter ID="a" runat="server" CollapsePanel="left" Width="400" FooterHeight="300" CookieDays="0">
            <LeftPanel><Content>a left</Content></LeftPanel>
            <RightPanel><Content>a right</Content></RightPanel>
        </spl:Splitter>
        <spl:HorizontalSplitter ID="b" runat="server" CollapsePanel="top" Height="200" CookieDays="0">
            <TopPanel><Content>b top</Content></TopPanel>
            <BottomPanel><Content>b bottom</Content></BottomPanel>
        </spl:HorizontalSplitter>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="AfterLoad.Default" %>
<!DOCTYPE html>
<html>
<head><title>AfterLoad</title></head>
<body>
    <form id="form1" runat="server">
        <ul id="imageList">
            <asp:Repeater ID="rptImageList" runat="server">
                <ItemTemplate><li><img src='<%# Eval("img") %>' /></li></ItemTemplate>
            </asp:Repeater>
        </ul>
    </form>
</body>
</html>

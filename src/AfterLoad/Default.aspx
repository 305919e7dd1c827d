<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="AfterLoad.Default" %>
<!DOCTYPE html>
<html>
<head><title>AfterLoad</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager runat="server" EnablePageMethods="true" />
        <ul id="imageList">
            <asp:Repeater ID="rptImageList" runat="server">
                <ItemTemplate><li><img src='<%# Eval("img") %>' /></li></ItemTemplate>
            </asp:Repeater>
        </ul>
    </form>
    <script>
        var loading = false;
        window.onscroll = function () {
            var list = document.getElementById("imageList");
            if (loading || window.innerHeight + window.scrollY < document.body.offsetHeight) return;
            loading = true;
            PageMethods.LoadImages(24, list.children.length, function (html) {
                list.insertAdjacentHTML("beforeend", html);
                loading = false;
            });
        };
    </script>
</body>
</html>

<%@ Page Language="C#" Inherits="priretra_system_navigatora" %>
<html>
<head><meta charset="utf-8" /><title>导航管理</title><script type="text/javascript" src="navigator.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存排序" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="priretra_login" %>
<html>
<head><meta charset="utf-8" /><title>管理员登陆</title></head>
<body>
<form id="form1" runat="server">
用户名 <input id="adminname" type="text" runat="server" /><br />
密码 <input id="adminpwd" type="password" runat="server" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/login.gif" AlternateText="登陆" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

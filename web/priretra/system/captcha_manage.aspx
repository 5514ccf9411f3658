<%@ Page Language="C#" Inherits="priretra_system_captcha_manage" %>
<html>
<head><meta charset="utf-8" /><title>验证码</title></head>
<body>
<form id="form1" runat="server">
验证码宽度 <input id="vodewidth" type="text" runat="server" /><br />
验证码高度 <input id="vodeheight" type="text" runat="server" /><br />
<asp:CheckBox ID="vodename1" runat="server" Text="会员注册" /><br />
<asp:CheckBox ID="vodename2" runat="server" Text="会员登陆" /><br />
<asp:CheckBox ID="vodename3" runat="server" Text="后台登陆" /><br />
<asp:CheckBox ID="vodename4" runat="server" Text="留言" /><br />
是否启用验证码 <asp:RadioButtonList ID="isvode" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

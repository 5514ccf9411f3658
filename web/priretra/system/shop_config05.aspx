<%@ Page Language="C#" Inherits="priretra_system_shop_config05" %>
<html>
<head><meta charset="utf-8" /><title>商品页显示</title></head>
<body>
<form id="form1" runat="server">
显示商品编号 <asp:RadioButtonList ID="shopshowcode" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
显示品牌 <asp:RadioButtonList ID="shopshowpai" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
显示重量 <asp:RadioButtonList ID="shopshoweight" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
显示库存 <asp:RadioButtonList ID="shopshowku" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
显示点击数 <asp:RadioButtonList ID="shopshowvisible" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
显示样式 <asp:RadioButtonList ID="shopstyle" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">列表</asp:ListItem><asp:ListItem Value="1">大图</asp:ListItem></asp:RadioButtonList><br />
显示收藏 <asp:RadioButtonList ID="shopshowstore" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

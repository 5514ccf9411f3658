<%@ Page Language="C#" Inherits="priretra_system_shop_config04" %>
<html>
<head><meta charset="utf-8" /><title>功能设置</title></head>
<body>
<form id="form1" runat="server">
功能设置 <input id="shopcofig" type="text" runat="server" /><br />
开启拍卖 <asp:RadioButtonList ID="shopisfapai" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
开启积分 <asp:RadioButtonList ID="shopisscore" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
开启红包 <asp:RadioButtonList ID="shopishongbao" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
开启预存款 <asp:RadioButtonList ID="shopisyuscore" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
开启缺货登记 <asp:RadioButtonList ID="shopisque" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
注册发邮件 <asp:RadioButtonList ID="shopisemail1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
下单发邮件 <asp:RadioButtonList ID="shopisemail2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
发货发邮件 <asp:RadioButtonList ID="shopisemail3" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
取消订单发邮件 <asp:RadioButtonList ID="shopisemail4" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
订单需登陆 <asp:RadioButtonList ID="shopisorder1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
可修改订单 <asp:RadioButtonList ID="shopisorder2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
可取消订单 <asp:RadioButtonList ID="shopisorder3" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
可删除订单 <asp:RadioButtonList ID="shopisorder4" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
订单留言 <asp:RadioButtonList ID="shopisorder5" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
商品评论 <asp:RadioButtonList ID="shopispro1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
商品咨询 <asp:RadioButtonList ID="shopispro2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
评论需审核 <asp:RadioButtonList ID="shopispro3" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
购物须知 <asp:TextBox ID="shopcontent1" runat="server" TextMode="MultiLine" /><br />
开启日志 <asp:RadioButtonList ID="shopislog" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
最小订单金额 <input id="shopsmallprice" type="text" runat="server" /><br />
开启发票 <asp:RadioButtonList ID="shopisorders" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
支付方式1 <input id="shoppaitype1" type="text" runat="server" /><br />
手续费1 <input id="shoppaiprice1" type="text" runat="server" /><br />
支付方式2 <input id="shoppaitype2" type="text" runat="server" /><br />
手续费2 <input id="shoppaiprice2" type="text" runat="server" /><br />
支付方式3 <input id="shoppaitype3" type="text" runat="server" /><br />
手续费3 <input id="shoppaiprice3" type="text" runat="server" /><br />
订单有效期(天) <asp:RadioButtonList ID="shopordertime1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem></asp:RadioButtonList><br />
付款期限(天) <asp:RadioButtonList ID="shopordertime2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem></asp:RadioButtonList><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

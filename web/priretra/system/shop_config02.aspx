<%@ Page Language="C#" Inherits="priretra_system_shop_config02" %>
<html>
<head><meta charset="utf-8" /><title>商城设置</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
ICP备案 <input id="shopicp1" type="text" runat="server" /><br />
ICP备案图片 <asp:TextBox ID="shopicp2" runat="server" /> <input id="file1" type="file" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /><br />
图片水印 <asp:TextBox ID="shopwaterfile" runat="server" /> <input id="file2" type="file" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /><br />
是否启用水印 <asp:RadioButtonList ID="shopwater1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
水印透明度 <input id="shopwater2" type="text" runat="server" /><br />
是否开启库存 <asp:RadioButtonList ID="shopku" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
默认库存 <input id="shopmoku" type="text" runat="server" /><br />
卡号头部 <input id="cardhead" type="text" runat="server" /><br />
价格比例 <input id="shoppricebi" type="text" runat="server" /><br />
消费积分 <input id="shopscore1" type="text" runat="server" /><br />
注册积分 <input id="shopscore2" type="text" runat="server" /><br />
推荐积分 <input id="shopscore3" type="text" runat="server" /><br />
订单自动收货期限(天) <input id="shophou" type="text" runat="server" /><br />
是否开启商品详情标识 <asp:RadioButtonList ID="shopisfig" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
商品标识 <asp:TextBox ID="shopmopic" runat="server" /> <input id="file3" type="file" runat="server" /> <asp:Button ID="Button3" runat="server" Text="上传" OnClick="Button3_Click" /><br />
每行商品数 <input id="shophang" type="text" runat="server" /><br />
赠送卡级积分 <input id="shopmemberscore" type="text" runat="server" /><br />
免费配送时间 <asp:RadioButtonList ID="shoptntime" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem Value="1">工作日</asp:ListItem><asp:ListItem Value="2">周末</asp:ListItem></asp:RadioButtonList><br />
免费配送地区 <input id="shopmoarea" type="text" runat="server" /><br />
上传文件类型 <input id="shopupfile" type="text" runat="server" /><br />
是否开启物流 <asp:RadioButtonList ID="shopiswu" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
是否开启商品评论 <asp:RadioButtonList ID="shopproping" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
是否需要订单审核 <asp:RadioButtonList ID="shopisorder" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
商品显示列表颜色 <input id="shopprocolor" type="text" runat="server" /><br />
是否显示销售排行榜 <asp:RadioButtonList ID="shopisflower" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
是否显示点击排行榜 <asp:RadioButtonList ID="shopisflower1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
留言说明 <asp:TextBox ID="shopmessage" runat="server" TextMode="MultiLine" /><br />
<asp:CheckBox ID="istotal1" runat="server" Text="满额免运费" /><br />
金额 <asp:TextBox ID="total1" runat="server" /><br />
<asp:CheckBox ID="istotal2" runat="server" Text="满额赠积分" /><br />
金额 <asp:TextBox ID="total2" runat="server" /><br />
<asp:CheckBox ID="istotalpic" runat="server" Text="显示统计图片" /><br />
Flash 文件 <asp:TextBox ID="flash" runat="server" /> <input id="flashfile" type="file" runat="server" /> <asp:Button ID="Button4" runat="server" Text="上传" OnClick="Button4_Click" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

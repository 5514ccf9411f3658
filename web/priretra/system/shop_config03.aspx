<%@ Page Language="C#" Inherits="priretra_system_shop_config03" %>
<html>
<head><meta charset="utf-8" /><title>显示设置</title></head>
<body>
<form id="form1" runat="server">
首页关键字 <input id="shopindexkey" type="text" runat="server" /><br />
日期格式 <input id="shopdate" type="text" runat="server" /><br />
时间格式 <input id="shoptime" type="text" runat="server" /><br />
货币符号 <input id="shophuobi" type="text" runat="server" /><br />
缩略图宽 <input id="shopwidth" type="text" runat="server" /><br />
缩略图高 <input id="shopheight" type="text" runat="server" /><br />
大图宽 <input id="shopwidth1" type="text" runat="server" /><br />
大图高 <input id="shopheight1" type="text" runat="server" /><br />
拍卖商品数 <input id="shoppainum" type="text" runat="server" /><br />
二手商品数 <input id="shopoldnum" type="text" runat="server" /><br />
评论数 <input id="shoppingnum" type="text" runat="server" /><br />
限时商品数 <input id="shopxiannum" type="text" runat="server" /><br />
新闻数 <input id="shopnewsnum" type="text" runat="server" /><br />
商品数 <input id="shoppronum" type="text" runat="server" /><br />
是否显示折扣价 <asp:RadioButtonList ID="shoppriceze" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
每页条数 <input id="shoppage" type="text" runat="server" /><br />
默认排序 <asp:RadioButtonList ID="shopmoorder1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">上架时间</asp:ListItem><asp:ListItem Value="1">价格</asp:ListItem></asp:RadioButtonList><br />
排序方向 <asp:RadioButtonList ID="shopmoorder2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0">降序</asp:ListItem><asp:ListItem Value="1">升序</asp:ListItem></asp:RadioButtonList><br />
商品类型 <input id="shoptypes" type="text" runat="server" /><br />
图片数 <input id="shoppicnum" type="text" runat="server" /><br />
标题长度 <input id="shoptitleleg" type="text" runat="server" /><br />
默认国家 <input id="shopcuntry1" type="text" runat="server" /><br />
默认省 <input id="shopprovince1" type="text" runat="server" /><br />
默认市 <input id="shopcity1" type="text" runat="server" /><br />
默认区 <input id="shoparea1" type="text" runat="server" /><br />
热门商品数 <input id="shopnum2" type="text" runat="server" /><br />
是否显示友情链接 <asp:RadioButtonList ID="shopshowlink" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
是否显示语言选择 <asp:RadioButtonList ID="shopshowlang" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
<asp:CheckBox ID="shopisopen" runat="server" Text="开启弹出窗口" /><br />
弹出内容 <asp:TextBox ID="shopopeninfo" runat="server" TextMode="MultiLine" /><br />
首页推荐商品数 <input id="homeshowpnum1" type="text" runat="server" /><br />
首页新品数 <input id="homeshowpnum2" type="text" runat="server" /><br />
首页热卖数 <input id="homeshowpnum3" type="text" runat="server" /><br />
首页特价数 <input id="homeshowpnum4" type="text" runat="server" /><br />
首页团购数 <input id="homeshowpnum5" type="text" runat="server" /><br />
首页新闻数 <input id="homeshownnum" type="text" runat="server" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

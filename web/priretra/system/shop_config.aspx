<%@ Page Language="C#" Inherits="priretra_shop_config" %>
<html>
<head><meta charset="utf-8" /><title>基本信息</title>
<script type="text/javascript">
// 省、市、区三级联动：city 是各省，prov{i} 是省 i 的市，place{i}_{j} 是它的市 j 的区
function fill(sel, items, value)
{
    sel.options.length = 1;
    for (var i = 0; items && i < items.length; i++)
    {
        sel.options[i + 1] = new Option(items[i], items[i]);
        if (items[i] == value)
        {
            sel.selectedIndex = i + 1;
        }
    }
}
function setarea(p, c, a)
{
    var f = document.forms[0];
    fill(f.city, city, p);
    var i = f.city.selectedIndex - 1;
    fill(f.province, window['prov' + i], c);
    fill(f.place, window['place' + i + '_' + (f.province.selectedIndex - 1)], a);
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
商城名称 <input id="shopname" type="text" runat="server" /><br />
商城网址 <input id="shopurl" type="text" runat="server" /><br />
商城标题 <input id="shoptitle" type="text" runat="server" /><br />
商城说明 <textarea id="shopcontent" runat="server" rows="3" cols="50"></textarea><br />
关键字 <input id="shopkey" type="text" runat="server" /><br />
所在地区 <select name="city" onchange="setarea(this.value, '', '')"><option>请选择</option></select>
<select name="province" onchange="setarea(this.form.city.value, this.value, '')"><option>请选择</option></select>
<select name="place"><option>请选择</option></select>
(<asp:Label ID="Label1" runat="server" /> <asp:Label ID="Label2" runat="server" /> <asp:Label ID="Label3" runat="server" />)<br />
详细地址 <input id="shopaddress" type="text" runat="server" /><br />
QQ号码 <input id="shopqq" type="text" runat="server" /><br />
MSN <input id="shopmsn" type="text" runat="server" /><br />
阿里旺旺 <input id="shopaliwan" type="text" runat="server" /><br />
Skype <input id="shopskype" type="text" runat="server" /><br />
雅虎 <input id="shopyahoo" type="text" runat="server" /><br />
电子邮箱 <input id="shopemail" type="text" runat="server" /><br />
联系电话 <input id="shoptel" type="text" runat="server" /><br />
是否开启网站 <asp:RadioButtonList ID="shopisweb" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">开启</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList><br />
网站关闭原因 <asp:TextBox ID="shopwebmsg" runat="server" TextMode="MultiLine" /><br />
LOGO <asp:TextBox ID="shoplogo" runat="server" /> <input id="file1" type="file" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /><br />
会员订单邮件通知 <asp:TextBox ID="shopmembermsg" runat="server" TextMode="MultiLine" /><br />
公告信息 <asp:TextBox ID="shopmsg" runat="server" TextMode="MultiLine" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
<script type="text/javascript">
setarea(document.getElementById('Label1').innerHTML, document.getElementById('Label2').innerHTML, document.getElementById('Label3').innerHTML);
</script>
</body>
</html>

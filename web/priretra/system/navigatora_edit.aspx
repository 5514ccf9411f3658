<%@ Page Language="C#" Inherits="priretra_system_navigatora_edit" ValidateRequest="false" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>编辑导航</title></head>
<body>
<form id="form1" runat="server">
上级 <asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">顶级</asp:ListItem></asp:DropDownList><br />
名称 <input id="classname" type="text" runat="server" /><br />
链接 <input id="classlink" type="text" runat="server" /><br />
排序 <input id="classorder" type="text" runat="server" value="0" /><br />
<asp:CheckBox ID="CheckBox1" runat="server" Text="显示" Checked="true" />
<asp:CheckBox ID="CheckBox2" runat="server" Text="头部显示" />
<asp:CheckBox ID="CheckBox3" runat="server" Text="系统栏目" /><br />
位置 <select id="classpcs" runat="server"><option>顶部</option><option>底部</option><option>顶部和底部</option><option>其它</option></select><br />
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>

/*
 * Renders the DB_Class tree as nested HTML tables appended to one label, and applies the row
 * actions that its own links send back in the query string. Page_Load turns away requests without
 * an Adminlogin session value. On the first request it writes a header row and calls Display with
 * parent 0. Display recurses through the child rows and emits a checkbox, a visibility toggle, an
 * order box and edit/remove links for each row. Those links reload this page with action and cid,
 * and Display then changes or deletes the row and redirects. The image button posts the checked
 * ids with their order boxes, and ImageButton1_Click saves each new order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public class priretra_system_navigator : System.Web.UI.Page
{
    protected Label Label1;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the page here, so nothing below runs for a request that lacks the
        // Adminlogin session value.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The onclick returns the result of CheckSelect, so a false return cancels the postback;
        // chk is the name every row checkbox from Display shares.
        ImageButton1.Attributes["onclick"] = "return CheckSelect(chk);";
        // The tree is built only on the first request; on a postback the label keeps its text
        // through view state.
        if (!IsPostBack)
        {
            // The header checkbox is named chka, not chk, so it is left out of the posted chk
            // list; it passes the chk boxes to SelectCheckBox for select-all.
            Label1.Text += "<table width='100%' border='1' cellpadding='0' cellspacing='0' bordercolor='#E2E7EB'><tr class='title01' bgcolor='#E2E7EB'><td width=5%><input id='Checkbox1' type='checkbox' name='chka' value='0' onClick='SelectCheckBox(chk,this)' /></td><td width=30%>";
            Label1.Text += "名称";
            Label1.Text += "</td><td width=10%>是否显示</td><td width=12%>排序</td><td  width=12%>位置</td><td width=20%>操作</td></tr></table>";
            // The recursion starts at root parent 0 with prefix |--. Each level prepends two
            // non-breaking spaces, so a grandchild shows &nbsp;&nbsp;&nbsp;&nbsp;|--.
            Display("0", "|--");
        }
    }

    private void Display(string parentid, string space)
    {
        string Sql;
        //---------start -顶部底部--------
        if (parentid == "0")
        {
            // At the root only rows whose classpcs is top, bottom, or top and bottom are listed;
            // deeper levels list every child. Both queries filter by info.languages and sort by
            // classorder.
            Sql = "Select * From DB_Class Where parentid =0 and languages=" + info.languages("") + " and (classpcs='顶部' or classpcs='底部' or classpcs='顶部和底部') Order By classorder";
        }
        else
        {
            Sql = "Select * From DB_Class Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";
        }
        //-----------end----------
        DataTable CmmDt = new DataTable();
        CmmDt = access.GreatDs(Sql).Tables[0];
        if (CmmDt.Rows.Count > 0)
        {
            foreach (DataRow MR in CmmDt.Rows)
            {
                // A nonzero Amount is treated as having children: the name becomes a toggle link
                // and the children are rendered below it. Zero renders a leaf row whose name links
                // straight to the edit page.
                if (MR["Amount"].ToString() != "0")
                {
                    Label1.Text += "<table width='100%' border='0' cellpadding='0' cellspacing='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + MR["classid"].ToString() + " /></td><td align=left height=22 width=30%>" + space + "<a href='javascript:open_menu(tr_" + MR["classid"].ToString() + ");'>";
                    Label1.Text += MR["classname"].ToString();
                    Label1.Text += "</a></td>";
                    // visible is compared with its printed text True. The link carries the
                    // opposite action: yess for a shown row and noo for a hidden one, which set
                    // visible to 0 and 1 below.
                    if (MR["visible"].ToString() == "True")
                    {
                        Label1.Text += "<td width='10%'><a href='navigator.aspx?action=yess&amp;cid=" + MR["classid"].ToString() + "'><img src='../images/yes.gif' border='0' /></a></td>";
                    }
                    else
                    {
                        Label1.Text += "<td width='10%'><a href='navigator.aspx?action=noo&amp;cid=" + MR["classid"].ToString() + "'><img src='../images/no.gif' border='0' /></a></td>";
                    }
                    // The box name order_ plus classid is how ImageButton1_Click finds the new
                    // order for each checked id.
                    Label1.Text += "<td width=12%><input id='Text1' type='text' name='order_" + MR["classid"].ToString() + "' size='3' value='" + MR["classorder"].ToString() + "' /></td>";
                    Label1.Text += "<td width=12%>" + MR["classpcs"].ToString() + "</td>";
                    Label1.Text += "<td width=20%><a href='navigator_edit.aspx?cid=" + MR["classid"].ToString() + "'>编辑</a>";
                    // A remove link appears only when system prints as False, so system rows can
                    // be edited but not removed here.
                    if (MR["system"].ToString() == "False")
                    {
                        Label1.Text += "|<a href='navigator.aspx?action=del&amp;cid=" + MR["classid"].ToString() + "'>移除</a>";
                    }
                    Label1.Text += "</td></tr></table>";
                    // The children go inside the row with id tr_classid, which is the row that
                    // open_menu in the name link targets; it starts out shown.
                    Label1.Text += "<table  width='100%' border='0' cellpadding='0' cellspacing='0'><tr id='tr_" + MR["classid"].ToString() + "' style='display:; '><td>";
                    // With prefix |-- the children of a root row get &nbsp;&nbsp;|--.
                    Display(MR["classid"].ToString(), "&nbsp;&nbsp;" + space);
                    Label1.Text += "</td></tr></table>";
                }
                else
                {
                    // A leaf row gets no toggle and no recursion, and its name opens
                    // navigator_edit with lan=cn.
                    Label1.Text += "<table width='100%' border='0' cellpadding='0' cellspacing='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + MR["classid"].ToString() + " /></td><td align=left height=22 width=30%>" + space;
                    Label1.Text += "<a href='navigator_edit.aspx?cid=" + MR["classid"].ToString() + "&lan=cn'>" + MR["classname"].ToString() + "</a>";

                    if (MR["visible"].ToString() == "True")
                    {
                        Label1.Text += "<td width='10%'><a href='navigator.aspx?action=yess&amp;cid=" + MR["classid"].ToString() + "'><img src='../images/yes.gif' border='0' /></a></td>";
                    }
                    else
                    {
                        Label1.Text += "<td width='10%'><a href='navigator.aspx?action=noo&amp;cid=" + MR["classid"].ToString() + "'><img src='../images/no.gif' border='0' /></a></td>";
                    }
                    Label1.Text += "<td width=12%><input id='Text1' type='text' name='order_" + MR["classid"].ToString() + "' size='3' value='" + MR["classorder"].ToString() + "' /></td>";
                    Label1.Text += "<td width=12%>" + MR["classpcs"].ToString() + "</td>";
                    Label1.Text += "<td width=20%><a href='navigator_edit.aspx?cid=" + MR["classid"].ToString() + "'>编辑</a>";
                    if (MR["system"].ToString() == "False")
                    {
                        Label1.Text += "|<a href='navigator.aspx?action=del&amp;cid=" + MR["classid"].ToString() + "'>移除</a>";
                    }
                    Label1.Text += "</td></tr></table>";
                }
            }
        }
        // This block sits at the end of Display, so it runs in whichever call finishes first.
        // Response.End then stops all remaining rendering, so the action is applied once per
        // request.
        if (Request.QueryString["action"] != null)
        {
            if ( Request.QueryString["cid"] != null)
            {
                int cid;
                // A cid that is not an integer skips every change but still redirects.
                if (int.TryParse(Request.QueryString["cid"], out cid))
                {
                    // classids starts as 0 and gets re.returnclass's output for this cid appended;
                    // the delete removes every classid in that list.
                    string classids = "0";
                    classids += re.returnclass("", cid.ToString());
                    if (Request.QueryString["action"] == "del")
                    {
                        // The parent's amount is lowered before the delete, while the row still
                        // exists to supply its parentid to the subquery.
                        Sql = "update DB_Class set amount=amount-1 where classid=(select parentid from DB_Class where classid=?)";
                        access.DoSql(Sql, cid);
                        Sql = "delete From DB_Class Where classid in (" + classids + ")";                    
                        access.DoSql(Sql);
                    }
                    // yes clears ishead and no sets it.
                    if (Request.QueryString["action"] == "yes")
                    {
                        Sql = "update  DB_Class set ishead=0 Where classid=" + cid + "";
                        access.DoSql(Sql);
                    }
                    if (Request.QueryString["action"] == "no")
                    {
                        Sql = "update  DB_Class set ishead=1 Where classid=" + cid + "";
                        access.DoSql(Sql);
                    }
                    if (Request.QueryString["action"] == "yess")
                    {
                        // yess hides the row and noo shows it, matching the icon links above.
                        Sql = "update  DB_Class set visible=0 Where classid=" + cid + "";
                        access.DoSql(Sql);
                    }
                    if (Request.QueryString["action"] == "noo")
                    {
                        Sql = "update  DB_Class set visible=1 Where classid=" + cid + "";
                        access.DoSql(Sql);
                    }
                }
                // Reloading the bare page drops action and cid, so refreshing the result does not
                // repeat the change.
                Response.Write("<script language=javascript>window.location.href='navigator.aspx';</script>");
                Response.End();

            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // chk arrives as the comma-joined values of every checked row box, e.g. 12,15.
        string ps = Request.Form["chk"];

        if (ps != null && ps != "")
        {
            string[] ids = ps.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                // Entries equal to 0 and non-numeric entries are skipped.
                if (ids[i] != "0" && int.TryParse(ids[i], out id))
                {
                    string px = Request.Form["order_" + ids[i]];
                    int order;
                    // A missing or non-numeric order box leaves that row alone; e.g. id 12 with
                    // order_12=3 sets classorder to 3.
                    if (int.TryParse(px, out order))
                    {
                        string sql = "update DB_Class set classorder=" + order + " Where classid =" + id + "";
                        access.DoSql(sql);
                    }
                }
            }
            // With nothing checked, no alert is written and the page re-renders from view state.
            Response.Write("<script language=javascript>alert('更新成功!');window.location.href='navigator.aspx';</script>");
            Response.End();
        }
    }
}

/*
 * Renders the admin list of navigation classes as nested HTML tables in Label1, and handles the
 * row actions and bulk reordering for that list. Page_Load sends the top window to the login page
 * when there is no Adminlogin session value. On first load it writes the header table and calls
 * Display for the root level. Display queries one parent's children, appends a row per class and
 * recurses into classes whose Amount is not 0; it then applies any action and cid from the query
 * string before redirecting back. ImageButton1_Click saves the order boxes of the checked rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_system_navigatora : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //是否登陆
        if (Session["Adminlogin"] == null)
        {
            // Setting window.top rather than window.location also leaves any enclosing frame, and
            // Response.End stops the request so nothing below runs for a session without a login.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // CheckSelect runs in the browser before the postback, and a false return cancels the
        // click, so ImageButton1_Click only sees posts the script allowed.
        ImageButton1.Attributes["onclick"] = "return CheckSelect(chk);";
        if (!IsPostBack)
        {
            // The header is built only on first load; on postback Display is not called, so the
            // action query string is only read on a plain request.
            Label1.Text = Label1.Text + "<table width='100%' border='1' cellpadding='0' cellspacing='0' bordercolor='#E2E7EB'>" +
                "<tr class='title01' bgcolor='#E2E7EB'><td width=5%>" +
                "<input id='Checkbox1' type='checkbox' name='chka' value='0' onClick='SelectCheckBox(chk,this)' /></td><td width=30%>";
            Label1.Text = Label1.Text + "名称";
            Label1.Text = Label1.Text + "</td><td width=10%>是否显示</td>" +
                "<td width=12%>排序</td><td width=20%>操作</td></tr></table>";
            // This is the root call: parentid "0" selects the top-level query, and "|--" is the
            // prefix that each deeper level extends.
            Display("0", "|--");
        }

    }
    private void Display(string parentid, string space)                                  //递归列出列别的方法  
    {
        string sql;
        // The root level excludes rows whose classpcs is one of three listed placement values;
        // child levels list every row for the parent and language.
        if (parentid == "0")
        {
            sql = "Select * From DB_Class Where parentid =0 and languages=" + info.languages("") + " and (classpcs<>'顶部' and classpcs<>'底部' and classpcs<>'顶部和底部') Order By classorder";
        }
        else
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and languages=" + info.languages("") + "  Order By classorder";
        }
        DataTable dt = new DataTable();
        // Both queries filter on the value from info.languages and sort by classorder, the number
        // the order boxes below edit.
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0) //判断DataTable是否为空，如果不为空的话　
        {
            foreach (DataRow dr in dt.Rows)
            {
                // An Amount other than "0" is taken to mean the class has children: its name
                // toggles the tr_ row below that holds the nested tables. Rows with Amount "0"
                // link the name to the edit page instead and do not recurse.
                if (dr["Amount"].ToString() != "0")
                {
                    Label1.Text = Label1.Text + "<table width='100%' border='0' cellpadding='0' cellspacing='0'><tr>" +
                        "<td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + dr["classid"].ToString() + " /></td>" +
                        "<td align=left height=22 width=30%>" + space + "<a href='javascript:open_menu(tr_" + dr["classid"].ToString() + ");'>";
                    Label1.Text += dr["classname"].ToString();
                    Label1.Text = Label1.Text + "</a></td>";
                    // The icon links back here with action yess when the row is visible and noo
                    // when it is hidden; the handler sets visible to 0 and 1 respectively, so a
                    // click flips the current state.
                    if (dr["visible"].ToString() == "True")
                    {
                        Label1.Text = Label1.Text + "<td width='10%'>";
                        Label1.Text = Label1.Text + "<a href='navigatora.aspx?action=yess&amp;cid=" + dr["classid"].ToString() + "'><img src='../images/yes.gif' border='0' /></a></td>";
                    }
                    else
                    {
                        Label1.Text = Label1.Text + "<td width='10%'>";
                        Label1.Text = Label1.Text + "<a href='navigatora.aspx?action=noo&amp;cid=" + dr["classid"].ToString() + "'><img src='../images/no.gif' border='0' /></a></td>";
                    }

                    
                    // Each order box is named order_ plus the classid, which is how
                    // ImageButton1_Click pairs a checked checkbox value with its new order.
                    Label1.Text = Label1.Text + "<td width=12%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "' /></td>";
                    Label1.Text = Label1.Text + "<td width=20%><a href='navigatora_edit.aspx?cid=" + dr["classid"].ToString() + "'>编辑</a>";
                  // The remove link appears only when the system column reads "False".
                  if (dr["system"].ToString() == "False")
                  {
                  Label1.Text = Label1.Text + "|<a href='navigatora.aspx?action=del&amp;cid=" + dr["classid"].ToString() + "'>移除</a>";
                  }
                    Label1.Text = Label1.Text + "</td></tr></table>";
                  Label1.Text = Label1.Text + "<table  width='100%' border='0' cellpadding='0' cellspacing='0'><tr id='tr_" + dr["classid"].ToString() + "' style='display:; '><td>";
                    // The child's classid becomes the new parent and two non-breaking spaces are
                    // prefixed, so the second level shows "&nbsp;&nbsp;|--". The nested output
                    // goes inside the tr_ row opened just above it.
                    Display(dr["classid"].ToString(), "&nbsp;&nbsp;" + space);
                    Label1.Text = Label1.Text + "</td></tr></table>";
                }
                else
                {
                    Label1.Text = Label1.Text + "<table width='100%' border='0' cellpadding='0' cellspacing='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + dr["classid"].ToString() + " /></td><td align=left height=22 width=30%>" + space;
                    Label1.Text = Label1.Text + "<a href='navigatora_edit.aspx?cid=" + dr["classid"].ToString() + "&lan=cn'>" + dr["classname"].ToString() + "</a>";
                    if (dr["visible"].ToString() == "True")
                    {
                        Label1.Text = Label1.Text + "<td width='10%'>";
                        Label1.Text = Label1.Text + "<a href='navigatora.aspx?action=yess&amp;cid=" + dr["classid"].ToString() + "'><img src='../images/yes.gif' border='0' /></a></td>";
                    }
                    else
                    {
                        Label1.Text = Label1.Text + "<td width='10%'>";
                        Label1.Text = Label1.Text + "<a href='navigatora.aspx?action=noo&amp;cid=" + dr["classid"].ToString() + "'><img src='../images/no.gif' border='0' /></a></td>";
                    }


                    Label1.Text = Label1.Text + "<td width=12%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "' /></td>";
                    Label1.Text = Label1.Text + "<td width=20%><a href='navigatora_edit.aspx?cid=" + dr["classid"].ToString() + "'>编辑</a>";
                    if (dr["system"].ToString() == "False")
                    {
                        Label1.Text = Label1.Text + "|<a href='navigatora.aspx?action=del&amp;cid=" + dr["classid"].ToString() + "'>移除</a>";
                    }
                    Label1.Text = Label1.Text + "</td></tr></table>";
                }
            }
        }
        // This block runs at the end of every Display call, including recursive ones, so when an
        // action is present it fires in the first call that finishes its loop, and Response.End
        // drops the rest of the rendering. cid must parse as an int before any SQL runs.
        if (Request.QueryString["action"] != null && Request.QueryString["cid"] != null && IsId(Request.QueryString["cid"]))
        {
            string classids = "0";
            // classids starts with "0", so the IN list below is never empty; the string from
            // re.returnclass for cid is appended as it is.
            classids = classids + re.returnclass("", Request.QueryString["cid"]);
            if (Request.QueryString["action"] == "del")
            {
                // The parent's amount is lowered before the delete because the subquery needs
                // cid's row to still exist to find its parentid.
                sql = "update DB_Class set amount=amount-1 where classid=(select parentid from DB_Class where classid=?)";
                access.DoSql(sql, Request.QueryString["cid"]);
                sql = "delete From DB_Class Where classid in (" + classids + ")";
                access.DoSql(sql);
            }
            // The actions yes and no set ishead to 0 and 1; the links built above only produce
            // yess, noo and del.
            if (Request.QueryString["action"] == "yes")
            {
                sql = "update  DB_Class set ishead=0 Where classid=" + Request.QueryString["cid"] + "";
                access.DoSql(sql);
            }
            if (Request.QueryString["action"] == "no")
            {
                sql = "update  DB_Class set ishead=1 Where classid=" + Request.QueryString["cid"] + "";
                access.DoSql(sql);
            }
            if (Request.QueryString["action"] == "yess")
            {
                sql = "update  DB_Class set visible=0 Where classid=" + Request.QueryString["cid"] + "";
                access.DoSql(sql);
            }
            if (Request.QueryString["action"] == "noo")
            {
                sql = "update  DB_Class set visible=1 Where classid=" + Request.QueryString["cid"] + "";
                access.DoSql(sql);
            }
            // After any action, including an unknown one, the browser reloads the page without a
            // query string, so a refresh does not repeat the action.
            Response.Write("<script language=javascript>window.location.href='navigatora.aspx';</script>");
            Response.End();
           
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sa;
        // Checked checkboxes named chk post their values joined by commas, for example "3,7" when
        // classes 3 and 7 are ticked. Unchecked rows post nothing and keep their order.
        sa = Request.Form["chk"];
        if (sa != null && sa != "")
        {
            string sql;
            string ls;
            string[] listsa;
            int i;
            listsa = sa.Split(',');
            for (i = 0; i <= listsa.Length - 1; i++)
            {
                // A value of "0" is skipped. For "3,7" the loop reads order_3 and order_7 and
                // updates a row only when both its order and its id parse as ints.
                if (listsa[i] != "0")
                {
                    ls = Request.Form["order_" + listsa[i]];
                    if (IsId(ls) && IsId(listsa[i]))
                    {
                        sql = "update DB_Class set classorder=" + ls + " Where classid =" + listsa[i] + "";
                        access.DoSql(sql);
                    }
                }
            }
            // The alert shows whenever at least one box was checked, even if some rows failed IsId
            // and were left unchanged. With nothing checked, no script is written.
            Response.Write("<script language=javascript>alert('更新成功!');window.location.href='navigatora.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// This accepts what int.TryParse accepts: "12" and "-3" pass, while "12a", "", null and values
    /// outside the int range fail.
    /// </summary>
    private static bool IsId(string value)
    {
        int id;
        return int.TryParse(value, out id);
    }
}

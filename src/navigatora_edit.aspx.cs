/*
 * Form page for adding or editing one DB_Class row, chosen by whether cid is in the query string.
 * On the first request Display fills the typeid parent list recursively, and upbind then loads the
 * edited row's columns into the controls. The save handler keeps the parents' amount counts in
 * step with a change of parent. It then writes the row and returns to navigatora.aspx. A newly
 * added row always gets a fixed classpcs value, whatever the drop-down shows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using FredCK.FCKeditorV2;

public class priretra_system_navigatora_edit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList typeid;
    protected HtmlInputText classname;
    protected HtmlInputText classlink;
    protected HtmlInputText classorder;
    protected CheckBox CheckBox1;
    protected CheckBox CheckBox2;
    protected HtmlSelect classpcs;
    protected FCKeditor FCKeditor1;
    protected CheckBox CheckBox3;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            // The parent list must be filled before upbind sets typeid.SelectedValue; selecting a
            // value that is not among the items throws.
            Display("0", "|-");
            if (Request.QueryString["cid"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {
        // A non-numeric cid makes int.Parse throw, and a cid with no row makes Rows[0] throw.
        string strSql = "select top 1 * from DB_Class where classid=" + int.Parse(Request.QueryString["cid"]) + "";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        typeid.SelectedValue = dt.Rows[0]["parentid"].ToString();

        FCKeditor1.Value = dt.Rows[0]["classcontent"].ToString();
        classname.Value = dt.Rows[0]["classname"].ToString();
        classorder.Value = dt.Rows[0]["classorder"].ToString();
        classpcs.Value = dt.Rows[0]["classpcs"].ToString();
        classlink.Value = dt.Rows[0]["classlink"].ToString();
        // The flag columns go through bool.Parse, so their text must be True or False.
        CheckBox1.Checked =bool.Parse( dt.Rows[0]["visible"].ToString());
        CheckBox2.Checked = bool.Parse(dt.Rows[0]["ishead"].ToString());
        CheckBox3.Checked = bool.Parse(dt.Rows[0]["system"].ToString());
        // A system row keeps the box checked and disables it, so the flag cannot be turned off on
        // this page.
        if (bool.Parse(dt.Rows[0]["system"].ToString()))
        {
            CheckBox3.Enabled = false;
        }
    }
    private void Display(string parentid, string space)
    {
        string Sql = "Select * From DB_Class Where parentid =" + parentid + " and languages=" + info.languages("") + " Order By classorder";
        DataTable CmmeditDt = new DataTable();
        CmmeditDt = access.GreatDs(Sql).Tables[0];
        if (CmmeditDt.Rows.Count > 0)
        {
            foreach (DataRow MR in CmmeditDt.Rows)
            {
                // The continue skips both the row and the recursion under it, so neither the
                // edited class nor its descendants can be picked as its parent.
                if (MR["classid"].ToString() == Request.QueryString["cid"])//修改时不列出自己和下级，不能选作上级
                {
                    continue;
                }
                typeid.Items.Add(new ListItem(space + MR["classname"].ToString(), MR["classid"].ToString()));
                // The prefix grows by |-- per level: |- for top items, |--|- one level down.
                Display(MR["classid"].ToString(), "|--" + space);
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string Sql;
        string pid;
        if (typeid.SelectedItem.Value != "0")
        {
            // A posted value that is not an integer throws here; the parsed form is what gets
            // compared and stored.
            pid = int.Parse(typeid.SelectedItem.Value).ToString();
        }
        else
        {
            pid = "0";
        }
        // A new class under root 0 needs no count change. Every edit goes in, because moving a
        // class to the root still takes one from its old parent.
        if (pid != "0" || Request.QueryString["cid"] != null)//移到顶级时也要给原来的上级减一
        {
            if (Request.QueryString["cid"] != null)//修改栏目用的
            {
                string sm = "select top 1 * from DB_Class where classid=" + int.Parse(Request.QueryString["cid"]) + "";
                DataTable dm = new DataTable();
                dm = access.GreatDs(sm).Tables[0];
                // If the parent is unchanged, nothing is adjusted; e.g. moving from parent 5 to 8
                // gives 8 one more and 5 one less.
                if (dm.Rows[0]["parentid"].ToString() != pid)
                {
                    Sql = "update DB_Class set amount=amount+1 where classid=" + pid + "";
                    access.DoSql(Sql);
                    Sql = "update DB_Class set amount=amount-1 where classid=" + dm.Rows[0]["parentid"].ToString() + "";
                    access.DoSql(Sql);
                }
            }
            else
            {
                // A new class raises its parent's amount by one.
                Sql = "update DB_Class set amount=amount+1 where classid=" + pid + "";
                access.DoSql(Sql);
            }
        }
        if (Request.QueryString["cid"] != null)//修改栏目用的
        {
            // The booleans print as True or False in the statement. The editor text only has its
            // quotes doubled, while the other fields pass through re.replace.
            Sql = "update DB_Class set parentid=" + pid + ",classname='" + re.replace(classname.Value) + "',classorder=" + int.Parse(classorder.Value) + ",visible=" + CheckBox1.Checked + ",classlink='" + re.replace(classlink.Value) + "',system=" + CheckBox3.Checked + ",classcontent='" + FCKeditor1.Value.Replace("'", "''") + "',ishead=" + CheckBox2.Checked + ",classpcs='" + re.replace(classpcs.Value) + "' where classid=" + int.Parse(Request.QueryString["cid"]) + "";
            access.DoSql(Sql);
            Response.Write("<script language='javascript'>alert('栏目修改成功');window.location.href='navigatora.aspx';</script>");
            Response.End();
        }
        else//添加栏目用的
        {
            // The classpcs control is ignored here and the literal 其它 is stored instead. languages
            // comes from info.languages, so the new row appears under the same language filter.
            Sql = "insert into DB_Class (parentid,classname,classorder,visible,classlink,system,classcontent,classpcs,ishead,languages) values (" + pid + ",'" + re.replace(classname.Value) + "'," + int.Parse(classorder.Value) + "," + CheckBox1.Checked + ",'" + re.replace(classlink.Value) + "'," + CheckBox3.Checked + ",'" + FCKeditor1.Value.Replace("'", "''") + "','其它'," + CheckBox2.Checked + "," + info.languages("") + ")";
            access.DoSql(Sql);
            Response.Write("<script language='javascript'>alert('栏目添加成功');window.location.href='navigatora.aspx';</script>");
            Response.End();
        }
    }
}

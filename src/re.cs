/*
 * String helpers for building SQL text and lists of category ids.
 */
using System;
using System.Data;

/// <summary>
/// 字符串处理
/// </summary>
public class re
{
    //表单值放进 SQL 的单引号字符串之前：单引号变成两个
    public static string replace(string str)
    {
        return str.Replace("'", "''");
    }

    //list 后面接上 ,classid 和它下面各层子栏目的 ,id
    public static string returnclass(string list, string classid)
    {
        list = list + "," + classid;
        // Depth first: for classid 3 with children 5 and 6, where 5 has child 9, list "0" becomes
        // "0,3,5,9,6".
        DataTable dt = access.GreatDs("select classid from DB_Class where parentid=?", classid).Tables[0];
        foreach (DataRow dr in dt.Rows)
        {
            list = returnclass(list, dr["classid"].ToString());
        }
        return list;
    }
}

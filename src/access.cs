/*
 * Gives the pages a SQLite database in App_Data, built from shop.sql the first time shop.db is
 * missing. GreatDs and DoSql both open a fresh connection through Open, which the using block
 * disposes, and build the statement with Command. Command binds the caller's values in order to
 * the ? marks and rewrites Access-style "select top n" text for SQLite first.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

/// <summary>
/// 数据库操作：SQLite 代替 Access，库文件 App_Data/shop.db，没有时按 App_Data/shop.sql 建立
/// </summary>
public class access
{
    private static readonly object locker = new object();

    private static SqliteConnection Open()
    {
        string dir = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
        string db = Path.Combine(dir, "shop.db");
        lock (locker)
        {
            // Checked before Open, because opening creates the file; the lock keeps a second
            // request from also finding no file and running the script twice.
            bool create = !File.Exists(db);
            SqliteConnection conn = new SqliteConnection("Data Source=" + db);
            conn.Open();
            if (create)
            {
                new SqliteCommand(File.ReadAllText(Path.Combine(dir, "shop.sql")), conn).ExecuteNonQuery();
            }
            return conn;
        }
    }

    //返回查询的数据集，values 依次代入 sql 中的 ?
    public static DataSet GreatDs(string sql, params object[] values)
    {
        using (SqliteConnection conn = Open())
        {
            DataSet ds = new DataSet();
            new SqliteDataAdapter(Command(sql, conn, values)).Fill(ds);
            return ds;
        }
    }

    //执行语句，values 依次代入 sql 中的 ?
    public static void DoSql(string sql, params object[] values)
    {
        using (SqliteConnection conn = Open())
        {
            Command(sql, conn, values).ExecuteNonQuery();
        }
    }

    private static SqliteCommand Command(string sql, SqliteConnection conn, object[] values)
    {
        SqliteCommand cmd = new SqliteCommand(Top(sql), conn);
        foreach (object value in values)
        {
            cmd.Parameters.Add(new SqliteParameter(DbType.Object, value));
        }
        return cmd;
    }

    //Access 的 select top n … 改成 SQLite 的 select … limit n
    private static string Top(string sql)
    {
        // Only text that begins with select top is changed: "select top 5 * from DB_Class" becomes
        // "select * from DB_Class limit 5". Singleline lets the rest span lines.
        return Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }
}

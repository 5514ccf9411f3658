using System;

/// <summary>
/// 网站信息
/// </summary>
public class info
{
    //栏目的语言（DB_Class.languages）：网站只有默认语言，存为 1
    public static string languages(string lan)
    {
        return "1";
    }
}

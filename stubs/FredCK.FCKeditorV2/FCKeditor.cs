// 替身：代替 FCKeditor.Net 编辑器控件（本机无法取得该控件）。
// 只有页面用到的 Value：输出一个以 UniqueID 命名的普通文本框，回发时读回提交的文字。
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : Control, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Plain textarea here, unlike FCKeditor's rich editor frame.
            writer.Write("<textarea name=\"" + UniqueID + "\" id=\"" + ClientID + "\" rows=\"10\" cols=\"80\">" + HttpUtility.HtmlEncode(Value) + "</textarea>");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Value = postCollection[postDataKey];
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}

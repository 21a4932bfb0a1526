// 替身：FCKeditor 富文本编辑器的最小控件。原组件不可得，这里只输出一个 textarea，
// 回发时读回其中的文字，页面只用到 Value。
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : Control, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)(ViewState["Value"] ?? ""); }
            set { ViewState["Value"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The real control renders an iframe editor and hidden fields; this stub, a textarea.
            writer.Write("<textarea name=\"" + UniqueID + "\" id=\"" + ClientID + "\" rows=\"12\" cols=\"80\">" + HttpUtility.HtmlEncode(Value) + "</textarea>");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] == null) return false;
            Value = postCollection[postDataKey];
            return true;
        }

        public void RaisePostDataChangedEvent() { }
    }
}

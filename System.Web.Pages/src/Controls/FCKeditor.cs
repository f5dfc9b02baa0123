/*
 * A TextBox that always starts in multi-line mode; nothing else differs from the base control.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace System.Controls.FCKeditor
{
    /// <summary>
    /// 内容编辑器: 多行文本框
    /// </summary>
    public class FCKeditor : TextBox
    {
        public FCKeditor()
        {
            this.TextMode = TextBoxMode.MultiLine;
        }
    }
}

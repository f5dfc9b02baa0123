/*
 * A control with no markup of its own that turns a client postback aimed at its UniqueID into a
 * Click event carrying the posted string unchanged.
 */
using System;
using System.Web;
using System.Web.UI;

namespace System.Controls
{
    /// <summary>
    /// 提交数据事件委托
    /// </summary>
    public delegate void PostDataEventHandler(object src, PostDataEventArgs e);

    /// <summary>
    /// 提交数据事件参数
    /// </summary>
    public class PostDataEventArgs : EventArgs
    {
        private string m_PostData;

        public PostDataEventArgs(string postData)
        {
            m_PostData = postData;
        }

        /// <summary>
        /// 客户端提交的数据
        /// </summary>
        public string PostData
        {
            get
            {
                return m_PostData;
            }
        }
    }

    /// <summary>
    /// 由客户端脚本 __doPostBack(UniqueID, data) 回发任意字符串
    /// </summary>
    public class PostData : Control, IPostBackEventHandler
    {
        /// <summary>
        /// 回发
        /// </summary>
        public event PostDataEventHandler Click;

        protected override void OnPreRender(EventArgs e)
        {
            // Makes the page emit the __doPostBack function even when no other control needs it,
            // so page script can call it.
            this.Page.ClientScript.GetPostBackEventReference(this, String.Empty);
            base.OnPreRender(e);
        }

        #region IPostBackEventHandler 成员

        public void RaisePostBackEvent(string eventArgument)
        {
            // With no Click handler the posted string is dropped; the string is passed on with no
            // checks.
            if (this.Click != null)
                this.Click(this, new PostDataEventArgs(eventArgument));
        }

        #endregion
    }
}

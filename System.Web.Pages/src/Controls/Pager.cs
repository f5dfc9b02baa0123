/*
 * Cuts a bound list into pages of ten and renders the page numbers. When PageChanged has a
 * handler, the numbers are postback links; otherwise they are plain links carrying a 1-based page
 * query value. The index lives in ViewState, and the page count is saved only when DataSource is
 * read. A page must therefore set DataSource and read it back before rendering, or no numbers
 * appear.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Controls
{
    /// <summary>
    /// 页码改变事件委托
    /// </summary>
    public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

    /// <summary>
    /// 页码改变事件参数
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        private int m_NewPageIndex;

        public PageChangedEventArgs(int newPageIndex)
        {
            m_NewPageIndex = newPageIndex;
        }

        /// <summary>
        /// 新的页码(从0开始)
        /// </summary>
        public int NewPageIndex
        {
            get
            {
                return m_NewPageIndex;
            }
        }
    }

    /// <summary>
    /// 分页控件: 设置数据源(DataView 或 TList), 取回当前页的数据.
    /// 有 PageChanged 处理时以回发分页, 否则以链接分页(页码在查询字符串 page 中, 保留其他参数)
    /// </summary>
    public class Pager : WebControl, IPostBackEventHandler
    {
        /// <summary>
        /// Holds the full list as given; it is cast to IEnumerable only when DataSource is read, so
        /// a value that is not enumerable fails there.
        /// </summary>
        private object m_DataSource;

        /// <summary>
        /// 页码改变
        /// </summary>
        public event PageChangedEventHandler PageChanged;

        /// <summary>
        /// 每页记录数
        /// </summary>
        private const int PageSize = 10;

        /// <summary>
        /// 链接分页时查询字符串中的页码参数(从1开始)
        /// </summary>
        private const string PageKey = "page";

        /// <summary>
        /// 当前页码(从0开始)
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                // The query string counts only in link mode and only while ViewState holds no
                // index: ?page=3 gives index 2, and page=0, negatives or non-numbers fall through
                // to 0.
                object o = this.ViewState["CurrentPageIndex"];
                int page;
                if (o == null && this.PageChanged == null && int.TryParse(this.Page.Request.QueryString[PageKey], out page) && page > 0)
                    return page - 1;
                return o == null ? 0 : (int)o;
            }
            set
            {
                this.ViewState["CurrentPageIndex"] = value;
            }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        private int PageCount
        {
            get
            {
                object o = this.ViewState["PageCount"];
                // Stays 0 until DataSource has been read in this request or a prior one saved the
                // count in ViewState.
                return o == null ? 0 : (int)o;
            }
        }

        /// <summary>
        /// 数据源: 设置全部数据, 取回当前页的数据
        /// </summary>
        public object DataSource
        {
            get
            {
                PagedDataSource pds = new PagedDataSource();
                pds.DataSource = (IEnumerable)m_DataSource;
                pds.AllowPaging = true;
                pds.PageSize = PageSize;
                // Clamps an index past the end: 25 rows make 3 pages, so a stored index 5 becomes
                // 2; Math.Max keeps it at 0 when there are no pages.
                if (this.CurrentPageIndex >= pds.PageCount)
                    this.CurrentPageIndex = Math.Max(pds.PageCount - 1, 0);
                pds.CurrentPageIndex = this.CurrentPageIndex;
                // Saved so RenderContents, which runs after binding, knows how many numbers to
                // draw, and so the count survives postbacks.
                this.ViewState["PageCount"] = pds.PageCount;
                return pds;
            }
            set
            {
                m_DataSource = value;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Asking for a postback reference makes the page emit the __doPostBack script that the
            // rendered postback links call.
            this.Page.ClientScript.GetPostBackEventReference(this, String.Empty);
            base.OnPreRender(e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < this.PageCount; i++)
            {
                // The current page is a plain span. Other pages link either to the
                // attribute-encoded rebuilt URL or to a postback whose argument is the 0-based
                // index.
                if (i == this.CurrentPageIndex)
                    writer.Write("<span>{0}</span> ", i + 1);
                else
                    writer.Write("<a href=\"{0}\">{1}</a> ", this.PageChanged == null ? HttpUtility.HtmlAttributeEncode(PageUrl(i)) : this.Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()), i + 1);
            }
        }

        /// <summary>
        /// 链接分页: 本页地址, 查询字符串换上第 pageIndex 页的页码
        /// </summary>
        private string PageUrl(int pageIndex)
        {
            // Other query values are kept: index 1 on /a.aspx?type=x&page=1 gives
            // /a.aspx?type=x&page=2.
            NameValueCollection query = HttpUtility.ParseQueryString(this.Page.Request.Url.Query);
            query[PageKey] = (pageIndex + 1).ToString();
            return this.Page.Request.Path + "?" + query.ToString();
        }

        #region IPostBackEventHandler 成员

        public void RaisePostBackEvent(string eventArgument)
        {
            // The argument is the index RenderContents wrote into the link; int.Parse throws on
            // anything else posted.
            if (this.PageChanged != null)
                this.PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
        }

        #endregion
    }
}

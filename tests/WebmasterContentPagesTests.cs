using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Zennelix.Tests
{
	/// <summary>
	/// The webmaster's content pages over HTTP (news, news types, service categories, services, bidding slots, bids,
	/// call log), signed in as the seeded admin/admin. Each test makes its own rows under unique names; services are
	/// published by the seeded member on member/service/release.aspx.
	/// </summary>
	[Collection("Site")]
	public class WebmasterContentPagesTests
	{
		private readonly SiteFixture site;
		private readonly CookieContainer admin;

		public WebmasterContentPagesTests(SiteFixture site)
		{
			this.site = site;
			admin = site.WebmasterSignIn();
		}

		/// <summary>news/add.aspx adds an item that news/list.aspx shows; Cancel goes back to the list.</summary>
		[Fact]
		public void NewsAdd()
		{
			string title = AddNews();
			Assert.Contains("<td>" + title + "</td>", Find("webmaster/news/list.aspx", title));
			string location;
			Submit("webmaster/news/add.aspx", Get("webmaster/news/add.aspx"), out location, "Canel=取消");
			Assert.Equal("/webmaster/news/list.aspx", location);
		}

		/// <summary>
		/// news/Edit.aspx (reached from the list) saves title and content, which two saves without changes keep byte for
		/// byte; Cancel goes back to the list.
		/// </summary>
		[Fact]
		public void NewsEdit()
		{
			string title = AddNews();
			string edit = WebUtility.HtmlDecode(Regex.Match(Row(Find("webmaster/news/list.aspx", title), title), "href=\"(Edit\\.aspx\\?NewsID=[^\"]*)\"").Groups[1].Value);
			string page = Get("webmaster/news/" + edit);
			Assert.Contains("&lt;p&gt;" + title + "&lt;/p&gt;", page);
			string location;
			Assert.Equal("修改成功", SiteFixture.Alert(Submit("webmaster/news/" + edit, page, out location, "tbTitle=" + title + "-2", "tbContents=<p>new</p>", "Button3=保存")));
			for (int i = 0; i < 2; i++)
				Assert.Equal("修改成功", SiteFixture.Alert(PostBack("webmaster/news/" + edit, "Button3=保存")));
			Assert.Equal("&lt;p&gt;new&lt;/p&gt;", Regex.Match(Get("webmaster/news/" + edit), "<textarea [^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value);
			Assert.Contains("<td>" + title + "-2</td>", Find("webmaster/news/list.aspx", title + "-2"));
			Submit("webmaster/news/" + edit, page, out location, "Canel=取消");
			Assert.Equal("/webmaster/news/list.aspx", location);
		}

		/// <summary>news/list.aspx deletes an item; a second click on the gone row is told it failed.</summary>
		[Fact]
		public void NewsDelete()
		{
			string title = AddNews();
			string page = Find("webmaster/news/list.aspx", title);
			string delete = "__EVENTTARGET=" + Links(page, title)[0];
			Assert.Equal("删除成功!", SiteFixture.Alert(Submit("webmaster/news/list.aspx", page, delete)));
			Assert.Null(FindOrNull("webmaster/news/list.aspx", title));
			Assert.Equal("删除失败!", SiteFixture.Alert(Submit("webmaster/news/list.aspx", page, delete)));
		}

		/// <summary>news/type.aspx adds a type, renames it in edit mode and deletes it.</summary>
		[Fact]
		public void NewsTypes()
		{
			string name = SiteFixture.Unique("nt"), location;
			string page = Submit("webmaster/news/type.aspx", Get("webmaster/news/type.aspx"), "btnAdd=添加分类");
			Assert.Equal("添加成功!", SiteFixture.Alert(Submit("webmaster/news/type.aspx", page, "tbTypeName=" + name, "Button3=添加")));

			page = Find("webmaster/news/type.aspx", name);
			Submit("webmaster/news/type.aspx", page, out location, "__EVENTTARGET=" + Links(page, name)[0]);
			string edit = location.TrimStart('/');
			Assert.Matches("^webmaster/news/type\\.aspx\\?TypeId=\\d+$", edit);
			Submit(edit, Get(edit), out location, "tbTypeName=" + name + "-2", "Button3=保存");
			Assert.Equal("/webmaster/news/type.aspx", location);

			page = Find("webmaster/news/type.aspx", name + "-2");
			Assert.Equal("删除成功", SiteFixture.Alert(Submit("webmaster/news/type.aspx", page, "__EVENTTARGET=" + Links(page, name + "-2")[1])));
			Assert.Null(FindOrNull("webmaster/news/type.aspx", name + "-2"));
		}

		/// <summary>
		/// service/addcategory.aspx adds a root and a child category; category.aspx lists the child under its parent;
		/// addcategory.aspx?CategoryID= renames it (Cancel goes back to category.aspx); category.aspx deletes it.
		/// </summary>
		[Fact]
		public void ServiceCategories()
		{
			string child = SiteFixture.Unique("sc"), location;
			string rootId = AddCategory(SiteFixture.Unique("sc"), "0");
			string id = AddCategory(child, rootId);
			Assert.DoesNotContain("<td>" + child + "</td>", Get("webmaster/service/category.aspx"));
			Assert.Contains("href=\"addcategory.aspx?CategoryID=" + id + "\"", Row(Children(rootId), child));

			string edit = "webmaster/service/addcategory.aspx?CategoryID=" + id;
			Assert.Equal("保存成功!", SiteFixture.Alert(PostBack(edit, "tbCategoryName=" + child + "-2", "Button3=保存")));
			Submit(edit, Get(edit), out location, "Canel=取消");
			Assert.Equal("/webmaster/service/category.aspx", location);

			string page = Children(rootId);
			Submit("webmaster/service/category.aspx", page, "__EVENTTARGET=" + Links(page, child + "-2")[0]);
			Assert.DoesNotContain(child, Children(rootId));
		}

		/// <summary>category.aspx with the parent chosen in its list.</summary>
		private string Children(string parentId)
		{
			string page = Get("webmaster/service/category.aspx");
			return Submit("webmaster/service/category.aspx", page, "dplCategory=" + parentId, "__EVENTTARGET=" + SiteFixture.Name(page, "dplCategory"));
		}

		/// <summary>
		/// service/addRank.aspx adds a bidding slot and refuses a second one with the same rank; the slot is edited,
		/// enabled and deleted on rank.aspx.
		/// </summary>
		[Fact]
		public void BiddingSlots()
		{
			string name = SiteFixture.Unique("rk"), rank = new Random().Next(100000, 999999).ToString();
			Assert.Equal("添加成功!", SiteFixture.Alert(PostBack("webmaster/service/addRank.aspx", "tbCategoryName=" + name, "tbPrice=3.5", "tbRank=" + rank, "tbDescription=d", "Button3=添加")));
			Assert.Equal("已经存在排名为" + rank + "的竞价排名", SiteFixture.Alert(PostBack("webmaster/service/addRank.aspx", "tbCategoryName=" + name + "-x", "tbPrice=1", "tbRank=" + rank, "Button3=添加")));

			string page = Find("webmaster/service/rank.aspx", name);
			Assert.Contains("<td>" + rank + "</td><td>3.50</td>", Row(page, name));
			string edit = WebUtility.HtmlDecode(Regex.Match(Row(page, name), "href=\"(addRank\\.aspx\\?ServiceRankCategoryID=\\d+)\"").Groups[1].Value);
			Assert.Equal("保存成功!", SiteFixture.Alert(PostBack("webmaster/service/" + edit, "tbPrice=4.25", "tbStartTime=2026-01-02", "tbEndTime=2027-03-04", "Button3=保存")));
			page = Find("webmaster/service/rank.aspx", name);
			Assert.Contains("<td>4.25</td>", Row(page, name));
			Assert.Contains("value=\"2027-03-04\"", Get("webmaster/service/" + edit));
			Assert.Contains(">已停用<", Row(page, name));

			Assert.Equal("操作成功!", SiteFixture.Alert(Submit("webmaster/service/rank.aspx", page, "__EVENTTARGET=" + Links(page, name)[0])));
			page = Find("webmaster/service/rank.aspx", name);
			Assert.Contains(">已启用<", Row(page, name));
			Assert.Equal("删除成功", SiteFixture.Alert(Submit("webmaster/service/rank.aspx", page, "__EVENTTARGET=" + Links(page, name)[1])));
			Assert.Null(FindOrNull("webmaster/service/rank.aspx", name));
		}

		/// <summary>
		/// service/list.aspx lists a service the seeded member published, also under its big class; service/edit.aspx
		/// shows the service's own sub-category (also after it moved to another big class), saves the changes (into a
		/// sub-category of another big class, offered once that big class is chosen), refuses a new image that is not
		/// an image type and an unknown service.
		/// </summary>
		[Fact]
		public void ServicesListAndEdit()
		{
			string title = SiteFixture.Unique("sv");
			string[] ids = Release(MemberSignIn(), title);
			Assert.Contains("<td>" + title + "</td>", Find("webmaster/service/list.aspx", title));

			string root = AddCategory(SiteFixture.Unique("sb"), "0");
			Assert.Equal("保存成功!", SiteFixture.Alert(PostBack("webmaster/service/addcategory.aspx?CategoryID=" + ids[1], "dplParent=" + root, "Button3=保存")));
			string page = Get("webmaster/service/list.aspx");
			Assert.Contains("<td>" + title + "</td>", Submit("webmaster/service/list.aspx", page, "dplParent=" + root, "__EVENTTARGET=" + SiteFixture.Name(page, "dplParent")));

			string other = AddCategory(SiteFixture.Unique("sb"), "0"), child = AddCategory(SiteFixture.Unique("ss"), other);
			string edit = "webmaster/service/edit.aspx?ServiceID=" + ids[0];
			page = Get(edit);
			Assert.Contains("<option selected=\"selected\" value=\"" + ids[1] + "\">", page);
			page = Submit(edit, page, "dplBigClass=" + other, "__EVENTTARGET=" + SiteFixture.Name(page, "dplBigClass"));
			Assert.Equal("操作成功", SiteFixture.Alert(Submit(edit, page, "dplSmallClass=" + child, "tbTitle=" + title + "-2", "tbPrice=2.75", "Button3=保存")));
			Assert.Contains("<td>2.75</td>", Row(Find("webmaster/service/list.aspx", title + "-2"), title + "-2"));
			Assert.Contains("<option selected=\"selected\" value=\"" + child + "\">", Get(edit));
			Assert.Equal("只能上传图片文件!", SiteFixture.Alert(site.UploadAs("s.aspx", edit, admin, Get(edit), "FileUpload1", "Button3=保存")));
			Assert.StartsWith("非法访问", Get("webmaster/service/edit.aspx?ServiceID=0"));
		}

		/// <summary>
		/// service/ranklist.aspx: the highest bid of an open slot is awarded ("成交") and the losing bid is paid back;
		/// awarding it again fails.
		/// </summary>
		[Fact]
		public void BidReview()
		{
			CookieContainer member = MemberSignIn();
			string title = SiteFixture.Unique("bd"), name = SiteFixture.Unique("rk"), location;
			string[] ids = Release(member, title), loser = Release(member, title + "-2");
			Assert.Equal("添加成功!", SiteFixture.Alert(PostBack("webmaster/service/addRank.aspx", "tbCategoryName=" + name, "tbPrice=1", "tbRank=" + new Random().Next(100000, 999999), "tbDescription=d", "Button3=添加")));
			string page = Find("webmaster/service/rank.aspx", name);
			string slot = Regex.Match(Row(page, name), "ServiceRankCategoryID=(\\d+)").Groups[1].Value;
			Assert.Equal("操作成功!", SiteFixture.Alert(Submit("webmaster/service/rank.aspx", page, "__EVENTTARGET=" + Links(page, name)[0])));

			string bid = "member/service/wyjj.aspx?CategoryID=" + slot;
			decimal before = site.Balance();
			Assert.Equal("您的请求已经提交!等待管理员审核", SiteFixture.Alert(site.Submit(bid, member, site.Get(bid, member), out location, "dplService=" + ids[0], "tbPrice=9", "btnSure=出价")));
			Assert.Equal("您的请求已经提交!等待管理员审核", SiteFixture.Alert(site.Submit(bid, member, site.Get(bid, member), out location, "dplService=" + loser[0], "tbPrice=5", "btnSure=出价")));
			Assert.Equal(before - 14, site.Balance());

			page = Get("webmaster/service/ranklist.aspx?categoryId=" + slot);
			Assert.Contains(">成交<", Row(page, title));
			Assert.Equal("操作成功", SiteFixture.Alert(Submit("webmaster/service/ranklist.aspx?categoryId=" + slot, page, "__EVENTTARGET=" + Links(page, title)[0])));
			Assert.Contains(">竞价成功<", Row(Get("webmaster/service/ranklist.aspx?categoryId=" + slot), title));
			Assert.Equal(before - 9, site.Balance());
			Assert.Equal("操作失败", SiteFixture.Alert(Submit("webmaster/service/ranklist.aspx?categoryId=" + slot, page, "__EVENTTARGET=" + Links(page, title)[0])));
		}

		/// <summary>service/callhistory.aspx answers with its grid (OutsideServicesTests places the one call, at a time no other test can rely on).</summary>
		[Fact]
		public void CallLogIsServed()
		{
			Assert.Contains("<td>主叫电话</td>", Get("webmaster/service/callhistory.aspx"));
		}

		// --- helpers ---
		/// <summary>Signs the seeded member in and completes the profile publishing needs.</summary>
		private CookieContainer MemberSignIn()
		{
			CookieContainer member = site.MemberSignIn();
			site.CompleteProfile(member);
			return member;
		}

		/// <summary>
		/// Publishes a service on member/service/release.aspx under a new sub-category of the first big class (the one
		/// that page offers); returns the service's ID and the sub-category's ID.
		/// </summary>
		private string[] Release(CookieContainer member, string title)
		{
			AddCategory(SiteFixture.Unique("sb"), "0");
			string big = Regex.Match(site.Get("member/service/release.aspx", member), "dplBigClass\"[^>]*>\\s*<option[^>]*value=\"(\\d+)\"").Groups[1].Value;
			string small = AddCategory(SiteFixture.Unique("ss"), big);
			Assert.Equal("服务发布成功", SiteFixture.Alert(site.Upload("member/service/release.aspx", member, site.Get("member/service/release.aspx", member), "FileUpload1",
				"dplSmallClass=" + small, "tbTitle=" + title, "tbDescription=d", "tbPhoneNumber=13800000001", "tbPrice=1.5", "tbSave=发布")));
			return new[] { Regex.Match(Row(Find("webmaster/service/list.aspx", title), title), "ServiceID=(\\d+)").Groups[1].Value, small };
		}

		/// <summary>Adds a service category under a parent ("0": a big class); returns its ID.</summary>
		private string AddCategory(string name, string parentId)
		{
			string id = site.AddCategory(admin, name, parentId);
			return parentId == "0" ? id : Regex.Match(Row(Children(parentId), name), "CategoryID=(\\d+)").Groups[1].Value;
		}

		/// <summary>Adds a news item with a unique title (content "&lt;p&gt;title&lt;/p&gt;") and returns the title.</summary>
		private string AddNews()
		{
			string title = SiteFixture.Unique("news");
			Assert.Equal("添加成功", SiteFixture.Alert(PostBack("webmaster/news/add.aspx", "tbTitle=" + title, "tbTag=t", "tbCommendTimes=2", "tbContents=<p>" + title + "</p>", "Button3=添加")));
			return title;
		}

		private string Find(string path, string text)
		{
			string page = FindOrNull(path, text);
			Assert.True(page != null, text + " is not listed on " + path);
			return page;
		}

		/// <summary>The page of a paged grid that shows the text in a cell, following the pager (null: on none).</summary>
		private string FindOrNull(string path, string text)
		{
			string page = Get(path);
			for (int i = 0; i < 100 && !page.Contains("<td>" + text + "</td>"); i++)
			{
				// The "next" link: "&gt;" (NextPrev) or the number after the current page's <span> (NumericPages).
				Match next = Regex.Match(page, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">&gt;</a>");
				Match current = Regex.Match(page, "<span>(\\d+)</span>");
				if (!next.Success && current.Success)
					next = Regex.Match(page, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">" + (int.Parse(current.Groups[1].Value) + 1) + "</a>");
				if (!next.Success)
					return null;
				page = Submit(path, page, "__EVENTTARGET=" + next.Groups[1].Value);
			}
			return page;
		}

		private string Get(string path)
		{
			return site.Get(path, admin);
		}

		private string PostBack(string path, params string[] fields)
		{
			return Submit(path, Get(path), fields);
		}

		private string Submit(string path, string page, params string[] fields)
		{
			string location;
			return Submit(path, page, out location, fields);
		}

		private string Submit(string path, string page, out string location, params string[] fields)
		{
			return site.Submit(path, admin, page, out location, fields);
		}

		/// <summary>The grid row that shows the text in a cell.</summary>
		private static string Row(string page, string text)
		{
			return Regex.Match(page, "<tr>(?:(?!</tr>).)*<td>" + Regex.Escape(text) + "</td>.*?</tr>", RegexOptions.Singleline).Value;
		}

		/// <summary>The __doPostBack targets of the links in the row that shows the text.</summary>
		private static string[] Links(string page, string text)
		{
			return Regex.Matches(Row(page, text), "__doPostBack\\(&#39;([^&]*)&#39;").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

	}
}

using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Zennelix.Tests
{
	[Collection("Site")]
	public class SiteTests
	{
		private readonly SiteFixture site;

		public SiteTests(SiteFixture site)
		{
			this.site = site;
		}

		[Fact]
		public void HomePageListsTheSeededMember()
		{
			string body;
			Assert.Equal(HttpStatusCode.OK, site.Get("Default.aspx", out body));
			// The seeded system user heads the newest-members list (a CodeFile page compiled at run time).
			Assert.Matches(new Regex(@">\s*system\b"), body);
		}
	}
}

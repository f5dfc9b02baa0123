using Xunit;
using Zennelix.Entities;

namespace Zennelix.Tests
{
	/// <summary>
	/// The entity layer's column rules (002): each entity checks its values against its columns.
	/// </summary>
	public class EntityTests
	{
		/// <summary>
		/// A webmaster's user name is required and at most 50 characters long, as its column is.
		/// </summary>
		[Fact]
		public void ColumnRulesOfAnEntity()
		{
			SystemAdmin admin = new SystemAdmin();
			admin.UserName = "admin";
			admin.Password = "21232f297a57a5a743894a0e4a801fc3";
			Assert.True(admin.IsValid);

			admin.UserName = new string('a', 51);
			Assert.False(admin.IsValid);

			admin.UserName = null;
			Assert.False(admin.IsValid);
		}
	}
}

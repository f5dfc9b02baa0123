using Xunit;
using Zennelix.Entities;

namespace Zennelix.Tests
{
	/// <summary>
	/// Entity tracking as the providers use it: Fill hands out tracked entities through
	/// EntityManager.LocateOrCreate under "Type|pk"; Update and Delete stop tracking them.
	/// </summary>
	public class EntityTests
	{
		private static User Locate(int userID)
		{
			return EntityManager.LocateOrCreate<User>("User|" + userID, "User", typeof(EntityFactory), true);
		}

		[Fact]
		public void UpdateOfAnEntityNotReadThroughFillStopsTrackingTheStoredOne()
		{
			User stored = Locate(9001);
			Assert.Same(stored, Locate(9001));

			// What SqlUserProviderBase.Update does for an entity built by hand.
			User edited = new User();
			edited.UserID = 9001;
			EntityManager.StopTracking(edited.EntityTrackingKey);

			Assert.NotSame(stored, Locate(9001));
			Assert.Equal(EntityLocator.ConstructKeyFromPkItems(typeof(User), 9001), edited.EntityTrackingKey);
		}

		[Fact]
		public void EditingATrackedEntityDropsItFromTheLocator()
		{
			User stored = Locate(9002);
			stored.AcceptChanges();

			stored.UserName = "changed";

			Assert.Equal(EntityState.Changed, stored.EntityState);
			Assert.NotSame(stored, Locate(9002));
		}
	}
}

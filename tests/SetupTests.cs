/*
 * Covers first-run setup, sign-in and the setup menu screens: device and facility setup, pulling
 * practices and users, and leaving the app with back. Each test creates its own Phone. SignIn
 * brings it to a signed-in state, Launch starts the app again so the launch screen can be checked,
 * and Db opens the database for inspection.
 */
using Acr.UserDialogs;
using LiveHTS.Presentation.DTO;
using Xunit;

namespace Tests
{
	public class SetupTests
	{
		[Fact]
		public void TheFirstRunSetsTheDeviceUpAndSignsIn()
		{
			using var phone = new Phone();
			phone.SignIn();
			Assert.Contains("UserName: Admin User", phone.Screen);
			using var db = phone.Db();
			Assert.Equal(2, db.Table<Practice>().Count());
			phone.Do("back");
			// Back from the first signed-in screen ends the app instead of returning to the
			// wizard.
			Assert.False(phone.Device.Running);
		}

		[Fact]
		public void AWrongPasswordIsRefused()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Launch();
			phone.Type("UserName", "admin");
			phone.Type("Password", "wrong");
			phone.Tap("SignIn");
			// A refused sign-in stays on the Sign In screen and shows the alert.
			Assert.Equal("Sign In", phone.Title);
			Assert.Contains("Alert: Wrong username or password", phone.Screen);
		}

		[Fact]
		public void AnUnreachableServerKeepsTheWizard()
		{
			using var phone = new Phone();
			phone.Launch();
			// Port 1 on the local host is used as a server address that cannot be reached.
			phone.Type("ServerUrl", "http://127.0.0.1:1");
			phone.Tap("Save");
			Assert.Equal("Initial Setup", phone.Title);
			// The failure is read from the last dialog alert rather than from the screen text.
			Assert.StartsWith("The server could not be reached", UserDialogs.LastAlert);
		}

		[Fact]
		public void FacilitySetupNeedsAPractice()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Open("Facility Setup");
			phone.Tap("Save");
			// Saving without a practice is refused, and picking practice 1 lets the same Save
			// reach the dashboard.
			Assert.Contains("Alert: Select a practice", phone.Screen);
			phone.Pick("Practice", 1);
			phone.Tap("Save");
			Assert.Equal("Dashboard", phone.Title);
		}

		[Fact]
		public void DeviceSetupSavesTheServerAndReturns()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Open("Device Setup");
			Assert.Contains($"ServerUrl: {phone.Url}", phone.Screen);
			phone.Tap("Save");
			Assert.Contains("Alert: Device saved", phone.Screen);
			Assert.Equal("Dashboard", phone.Title);
		}

		[Fact]
		public void PullDataReplacesPracticesAndUsers()
		{
			using var phone = new Phone();
			phone.SignIn();
			// An extra practice is inserted first. A count of 2 after the pull shows that the pull
			// replaced the local practices instead of adding to them.
			using (var db = phone.Db()) db.Insert(new Practice { Id = System.Guid.NewGuid(), Name = "Old" });
			phone.Open("Pull Data");
			phone.Tap("Pull");
			Assert.Contains("2 practices and 2 users pulled", phone.Screen);
			using (var db = phone.Db()) Assert.Equal(2, db.Table<Practice>().Count());
		}

		[Fact]
		public void BackOnSignInEndsTheApp()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Launch();
			Assert.Equal("Sign In", phone.Title);
			phone.Do("back");
			Assert.False(phone.Device.Running);
		}
	}
}

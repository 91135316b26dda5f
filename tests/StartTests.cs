/*
 * Checks what the app does at launch: copying the bundled database into the device folder,
 * recovering from a failed copy, and choosing between the setup wizard and sign-in from the stored
 * settings.
 */
using System.IO;
using System.Linq;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform;
using LiveHTS.Presentation.Utility;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void AFreshDeviceGetsTheBundledDatabaseAndShowsTheSetupWizard()
		{
			using var phone = new Phone();
			phone.Launch();
			Assert.Equal("Initial Setup", phone.Title);
			Assert.True(File.Exists(Path.Combine(phone.Folder, "livehtsmeta.db")));
			Assert.Equal(new[] { "Male", "Female" }, Mvx.Resolve<Database>().Lookups("Sex").Select(l => l.Display));
		}

		[Fact]
		public void AFailedCopyIsShownAndTheNextStartCopiesAgain()
		{
			using var phone = new Phone();
			// A directory with the database's file name blocks the copy. Deleting it before the
			// second launch shows that the failed copy does not stop a later one.
			var inTheWay = Directory.CreateDirectory(Path.Combine(phone.Folder, "livehtsmeta.db"));
			phone.Launch();
			Assert.Contains("Alert: The database could not be copied", phone.Screen);
			inTheWay.Delete();
			phone.Launch();
			Assert.Equal(2, Mvx.Resolve<Database>().Lookups("Sex").Count);
		}

		[Fact]
		public void ADeviceWithAServerAndAPracticeShowsSignIn()
		{
			using var phone = new Phone();
			phone.Launch();
			// With a server URL and a practice stored, the next launch skips the wizard.
			Mvx.Resolve<ISettings>().AddOrUpdateValue(SettingsKeys.ServerUrl, phone.Url);
			Mvx.Resolve<ISettings>().AddOrUpdateValue(SettingsKeys.Practice, "0b7e1a52-3c1f-4d3e-9a41-000000000001");
			phone.Launch();
			Assert.Equal("Sign In", phone.Title);
		}
	}
}

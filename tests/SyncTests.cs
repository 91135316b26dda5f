/*
 * Tests pushing changed clients to the server, the remote registry search and cohort download, and
 * the stats screen. Clients count as changed until a push succeeds, and saving a form for a client
 * makes it changed again. The helpers save the first form on the current screen, and the tests
 * then back out before opening the next menu item.
 */
using System.Linq;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Utility;
using MvvmCross.Platform;
using Xunit;

namespace Tests
{
	public class SyncTests
	{
		/// <summary>
		/// Picks form 0 from the Forms list and saves it straight away, which creates one encounter
		/// for the current client.
		/// </summary>
		static void SaveCounselling(Phone phone)
		{
			phone.Pick("Forms", 0);
			phone.Tap("Save");
		}

		[Fact]
		public void PushSendsChangedClientsOnce()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Do("back");
			phone.Do("back");
			phone.Do("back");
			phone.Open("Push Data");
			// IndexClient leaves three clients, and all of them count as changed before the first
			// push.
			Assert.Contains("3 clients have changes to push", phone.Screen);
			phone.Tap("Push");
			Assert.Contains("3 clients pushed", phone.Screen);
			phone.Do("back");
			phone.Open("Push Data");
			// A successful push clears every client's changed state, so a second visit finds
			// nothing to send.
			Assert.Contains("0 clients have changes to push", phone.Screen);
			phone.Do("back");
			phone.Open("Registry");
			// Row 2 of the registry is reopened and given a new encounter. This makes only that
			// client changed again, which gives the count of 1.
			phone.Pick("listView", 2);
			phone.Tap("Hts");
			SaveCounselling(phone);
			phone.Do("back");
			phone.Do("back");
			phone.Do("back");
			phone.Open("Push Data");
			Assert.Contains("1 clients have changes to push", phone.Screen);
		}

		[Fact]
		public void AnUnreachableServerMarksNothingPushed()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Open("Registry");
			phone.Register("Jane", "Doe");
			phone.Do("back");
			phone.Do("back");
			// Pointing the server URL at a closed local port makes the push fail. The client must
			// keep Pushed false so that it stays among the clients to push.
			Mvx.Resolve<ISettings>().AddOrUpdateValue(SettingsKeys.ServerUrl, "http://127.0.0.1:1");
			phone.Open("Push Data");
			phone.Tap("Push");
			Assert.Contains("Alert: The server could not be reached", phone.Screen);
			using var db = phone.Db();
			Assert.False(db.Table<Client>().Single().Pushed);
		}

		[Fact]
		public void RemoteSearchFindsPushedClientsAndStoresOne()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Open("Registry");
			phone.Register("Jane", "Doe");
			SaveCounsellingFromClientDashboard(phone);
			phone.Open("Push Data");
			phone.Tap("Push");
			phone.Do("back");
			phone.Open("Remote Registry");
			phone.Do("tab 1");
			phone.Type("Name", "jane");
			phone.Tap("Search");
			Assert.Contains("[0] Jane Doe", phone.Screen);
			// The second search returns a client not registered on this phone. Picking it stores
			// it locally, after which the local registry search finds it.
			phone.Type("Name", "wanjiru");
			phone.Tap("Search");
			phone.Pick("Results", 0);
			Assert.Contains("Toast: Mary Wanjiru (P-002) stored", phone.Screen);
			phone.Do("back");
			phone.Open("Registry");
			phone.Type("Search", "Mary");
			Assert.Contains("[0] Mary Wanjiru (P-002)", phone.Screen);
		}

		/// <summary>
		/// Opens the HTS forms of the client just registered and saves form 0. It then backs out
		/// three screens and checks that exactly one encounter exists before the push.
		/// </summary>
		static void SaveCounsellingFromClientDashboard(Phone phone)
		{
			phone.Tap("Hts");
			SaveCounselling(phone);
			phone.Do("back");
			phone.Do("back");
			phone.Do("back");
			using var db = phone.Db();
			Assert.Single(db.Table<Encounter>());
		}

		[Fact]
		public void ACohortsClientsAreAllStored()
		{
			using var phone = new Phone();
			phone.SignIn();
			phone.Open("Remote Registry");
			phone.Pick("Cohorts", 0);
			Assert.Equal("Cohort Clients", phone.Title);
			Assert.Contains("Not yet linked: 2 clients", phone.Screen);
			// The fab stores every client of the cohort, and both arrive already marked Pushed.
			phone.Tap("fab");
			Assert.Contains("2 clients stored", phone.Screen);
			using var db = phone.Db();
			Assert.Equal(new[] { "Otieno", "Wanjiru" }, db.Table<Client>().ToList().Select(c => c.LastName).OrderBy(n => n));
			Assert.All(db.Table<Client>().ToList(), c => Assert.True(c.Pushed));
		}

		[Fact]
		public void StatsCountTheUsersWork()
		{
			using var phone = new Phone();
			phone.IndexClient();
			// Form 1 gets a positive screening test and then a positive confirmatory test on tab
			// 1. Saving the form gives one tested, positive encounter.
			phone.Pick("Forms", 1);
			phone.Tap("btnFTestAdd");
			phone.Pick("spTestResult", 1);
			phone.Tap("Save");
			phone.Do("tab 1");
			phone.Tap("Add");
			phone.Pick("spTestResult", 1);
			phone.Tap("Save");
			phone.Tap("Save");
			// Form 2 is referral and linkage. Entering DateEnrolled on its tab 1 is what makes the
			// client count as linked.
			phone.Pick("Forms", 2);
			phone.Do("tab 1");
			phone.Type("DateEnrolled", "2025-02-21");
			phone.Tap("Save");
			phone.Do("back");
			phone.Do("back");
			phone.Do("back");
			phone.Do("back");
			phone.Open("Stats");
			// The three registered clients come from IndexClient. The testing and linkage forms
			// each add one encounter, which gives 2.
			Assert.Contains("Clients registered: 3", phone.Screen);
			Assert.Contains("Encounters: 2", phone.Screen);
			Assert.Contains("Tested: 1", phone.Screen);
			Assert.Contains("Positive: 1", phone.Screen);
			Assert.Contains("Linked: 1", phone.Screen);
		}
	}
}

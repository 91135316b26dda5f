using System;
using System.Linq;
using LiveHTS.Presentation.DTO;
using Xunit;

namespace Tests
{
	public class DashboardTests
	{
		[Fact]
		public void TheDashboardHasFourTitledTabs()
		{
			using var phone = new Phone();
			phone.IndexClient();
			// The tab strip prints every page title and brackets only the current one, so this
			// also checks that the first tab is selected on arrival.
			Assert.Contains("tabs: [ENCOUNTERS] | FAMILY MEMBERS | PARTNERS | SUMMARY", phone.Screen);
			Assert.Contains("[0] Counselling", phone.Screen);
			// Back leaves the HTS dashboard for Jane's client dashboard, whose fields print as
			// name and value.
			phone.Do("back");
			Assert.Equal("Client Dashboard", phone.Title);
			Assert.Contains("FirstName: Jane", phone.Screen);
		}

		[Fact]
		public void ACounsellingEncounterStoresEachKindOfAnswer()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Pick("Forms", 0);
			Assert.Equal("Client Encounter", phone.Title);
			// The number is the position of a view in the last printed screen, not an id, so these
			// inputs depend on the encounter form's layout order.
			phone.Do("type 3 first time");
			phone.Do("type 5 2");
			phone.Tap("Date");
			// The picker opens on today's date until a date is answered.
			Assert.Contains($"Date picker: {DateTime.Today:yyyy-MM-dd}", phone.Screen);
			phone.Do("date 2025-03-04");
			Assert.Contains("Date: 2025-03-04", phone.Screen);
			phone.Pick("Option", 1);
			phone.Tap("Save");
			Assert.Contains("[0] " + DateTime.Today.ToString("yyyy-MM-dd") + " Counselling", phone.Screen);
			using var db = phone.Db();
			// Ordinal order puts digits before upper case and upper case before lower case, so the
			// four stored values sort as "2", "2025-03-04", "No", "first time".
			Assert.Equal(new[] { "2", "2025-03-04", "No", "first time" }, db.Table<Obs>().ToList().Select(o => o.Value).OrderBy(v => v, StringComparer.Ordinal));
		}

		[Fact]
		public void BackFromAnEncounterStoresNothing()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Pick("Forms", 0);
			phone.Do("type 3 first time");
			phone.Do("back");
			Assert.Equal("Client Dashboard", phone.Title);
			using var db = phone.Db();
			// An answer was typed but never saved, so no encounter row may exist.
			Assert.Equal(0, db.Table<Encounter>().Count());
		}

		[Fact]
		public void TheObsViewShowsTheAnswersAgainAfterRotation()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Pick("Forms", 0);
			phone.Do("type 3 first time");
			phone.Tap("Save");
			phone.Pick("Encounters", 0);
			Assert.Contains("Reason for testing: first time", phone.Screen);
			// Rotation rebuilds the activity from its saved bundle unless it declares orientation
			// changes; either way the answer must still show.
			phone.Do("rotate");
			Assert.Contains("Reason for testing: first time", phone.Screen);
		}

		[Fact]
		public void FamilyMembersAndPartnersAreSplitByKind()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Do("tab 1");
			Assert.Contains("[0] Ann Kid", phone.Screen);
			// Bob was related with a partner type, so he must not appear on the family tab.
			Assert.DoesNotContain("Bob", phone.Screen);
			phone.Tap("Screening");
			// Screening needs a selected family member first.
			Assert.Contains("Alert: Select one first", phone.Screen);
			phone.Do("tab 2");
			Assert.Contains("[0] Bob Mate", phone.Screen);
			Assert.DoesNotContain("Ann", phone.Screen);
			phone.Pick("Partners", 0);
			phone.Tap("Tracing");
			Assert.Equal("Partner Tracing", phone.Title);
		}

		[Fact]
		public void TheSummaryCountsEncounters()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Pick("Forms", 0);
			phone.Tap("Save");
			phone.Do("tab 3");
			Assert.Contains($"Registered on: {DateTime.Today:yyyy-MM-dd}", phone.Screen);
			Assert.Contains("Encounters: 1", phone.Screen);
			// With no test result stored, the summary prints "none".
			Assert.Contains("Last HIV test result: none", phone.Screen);
			Assert.Contains("Linked to care: No", phone.Screen);
		}
	}
}

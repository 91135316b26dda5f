/*
 * Exercises the screening and tracing forms reached from a client's family-member and partner
 * tabs. Each test drives the app through the Phone helper with taps, picks, typed text and
 * commands. It then checks either the rendered screen text or the rows saved in the database.
 * Every test starts from OnTab, so each scenario opens on the same indexed client with the first
 * person in the chosen list selected.
 */
using System.Linq;
using LiveHTS.Presentation.DTO;
using Xunit;

namespace Tests
{
	public class ScreeningTests
	{
		/// <summary>
		/// Builds a phone on the indexed client, switches to the given tab and selects row 0 of the
		/// named list. The caller owns the returned phone and disposes of it through using.
		/// </summary>
		static Phone OnTab(int tab, string list)
		{
			var phone = new Phone();
			phone.IndexClient();
			phone.Do($"tab {tab}");
			phone.Pick(list, 0);
			return phone;
		}

		[Fact]
		public void AMemberScreeningTakesBothDatesFromThePicker()
		{
			using var phone = OnTab(1, "FamilyMembersListView");
			phone.Tap("Screening");
			Assert.Contains("Member: Ann Kid", phone.Screen);
			phone.Tap("ScreeningDate");
			phone.Do("date 2025-05-06");
			phone.Tap("BookingDate");
			phone.Do("date 2025-06-07");
			phone.Pick("HivStatus", 0);
			phone.Pick("Eligibility", 1);
			phone.Type("Remarks", "seen at home");
			phone.Tap("Save");
			phone.Tap("Screening");
			Assert.Contains("ScreeningDate: 2025-05-06", phone.Screen);
			Assert.Contains("BookingDate: 2025-06-07", phone.Screen);
			Assert.Contains("HivStatus: Negative", phone.Screen);
			Assert.Contains("Eligibility: Not Eligible", phone.Screen);
			Assert.Contains("Remarks: seen at home", phone.Screen);
		}

		[Fact]
		public void APartnerScreeningKeepsPnsAccepted()
		{
			using var phone = OnTab(2, "Partners");
			phone.Tap("Screening");
			Assert.Equal("Partner Screening", phone.Title);
			// Option 0 of PnsAccepted is stored in the database as the text Yes.
			phone.Pick("PnsAccepted", 0);
			phone.Tap("Save");
			using var db = phone.Db();
			Assert.Equal("Yes", db.Table<Screening>().Single().PnsAccepted);
		}

		[Fact]
		public void AMembersTracesAreAddedEditedAndSaved()
		{
			using var phone = OnTab(1, "FamilyMembersListView");
			phone.Tap("Tracing");
			phone.Tap("Add");
			// A new trace shows today's date, so the expected text is built from DateTime.Today at
			// run time rather than from a fixed date.
			Assert.Contains($"Date: {System.DateTime.Today:yyyy-MM-dd}", phone.Screen);
			phone.Type("Date", "2025-05-01");
			phone.Pick("Mode", 0);
			phone.Pick("Outcome", 1);
			phone.Tap("Save");
			phone.Tap("Add");
			phone.Type("Date", "2025-05-09");
			phone.Tap("Save");
			// Picking row 0 reopens the first trace, and its outcome changes to option 0. The
			// inner Save keeps the trace, and the outer Save keeps the whole list.
			phone.Pick("Traces", 0);
			phone.Pick("Outcome", 0);
			phone.Tap("Save");
			phone.Tap("Save");
			phone.Tap("Tracing");
			Assert.Contains("[0] 2025-05-01 Phone: Contacted", phone.Screen);
			// The second trace was saved without a mode or an outcome, so both show as blank
			// around the colon.
			Assert.Contains("[1] 2025-05-09 :", phone.Screen);
		}

		[Fact]
		public void APartnersTraceNeedsADate()
		{
			using var phone = OnTab(2, "Partners");
			phone.Tap("Tracing");
			phone.Tap("Add");
			phone.Type("Date", "01/05/2025");
			phone.Tap("Save");
			Assert.Contains("Alert: The date must be yyyy-mm-dd", phone.Screen);
			phone.Type("Date", "2025-05-01");
			phone.Pick("Mode", 1);
			phone.Tap("Save");
			phone.Tap("Save");
			using var db = phone.Db();
			var trace = db.Table<Trace>().Single();
			Assert.Equal("Physical", trace.Mode);
			// The trace must belong to the partner picked in OnTab, which is checked by matching
			// its member id with the client named Bob.
			Assert.Equal(db.Table<Client>().Single(c => c.FirstName == "Bob").Id, trace.MemberId);
		}
	}
}

/*
 * Tests the HIV testing form and the referral and linkage form for the index client. The testing
 * form holds screening tests on its first tab and confirmatory tests on tab 1, and saving it
 * derives a final result from both episodes. The referral and linkage form writes both of its tabs
 * into one linkage record under one encounter.
 */
using System.Linq;
using LiveHTS.Presentation.DTO;
using Xunit;

namespace Tests
{
	public class TestingTests
	{
		/// <summary>
		/// Opens form 1 for the index client and checks that it is the testing form before handing
		/// the phone to the test.
		/// </summary>
		static Phone InTesting()
		{
			var phone = new Phone();
			phone.IndexClient();
			phone.Pick("Forms", 1);
			Assert.Equal("HIV Tests", phone.Title);
			return phone;
		}

		/// <summary>
		/// Adds one test through the given add button. The lot number is L- followed by the result
		/// index, so screen text such as Determine L-1 shows which result was picked. In the
		/// assertions, kit 0 shows as Determine and kit 1 as First Response.
		/// </summary>
		static void AddTest(Phone phone, string add, int result, int kit = 0)
		{
			phone.Tap(add);
			phone.Pick("Kit", kit);
			phone.Type("LotNumber", "L-" + result);
			phone.Pick("spTestResult", result);
			phone.Tap("Save");
		}

		[Fact]
		public void PositiveScreeningAndConfirmationSaveAPositiveResult()
		{
			using var phone = InTesting();
			AddTest(phone, "btnFTestAdd", 1);
			Assert.Contains("[0] Determine L-1: Positive", phone.Screen);
			phone.Do("tab 1");
			AddTest(phone, "Add", 1, 1);
			phone.Tap("Save");
			Assert.Equal("Client Dashboard", phone.Title);
			phone.Pick("Encounters", 0);
			Assert.Contains("Screening test: Determine L-1: Positive", phone.Screen);
			Assert.Contains("Confirmatory test: First Response L-1: Positive", phone.Screen);
			Assert.Contains("Final result: Positive", phone.Screen);
		}

		[Fact]
		public void TheFinalResultFollowsTheEpisodesAndMustBeComplete()
		{
			using var phone = InTesting();
			AddTest(phone, "btnFTestAdd", 0);
			// Row 0 reopens the saved test with its Negative result, and the result is then
			// changed to Positive.
			phone.Pick("Tests", 0);
			Assert.Contains("spTestResult: Negative", phone.Screen);
			phone.Pick("spTestResult", 1);
			phone.Tap("Save");
			Assert.Contains("[0] Determine L-0: Positive", phone.Screen);
			phone.Tap("Save");
			// A positive screening test with no confirmatory test yet gives no final result, so
			// the form cannot be saved.
			Assert.Contains("Alert: The tests give no final result yet", phone.Screen);
			phone.Do("tab 1");
			AddTest(phone, "Add", 0);
			phone.Tap("Save");
			phone.Pick("Encounters", 0);
			// A positive screening test followed by a negative confirmatory test gives
			// Inconclusive.
			Assert.Contains("Final result: Inconclusive", phone.Screen);
			phone.Do("back");
			phone.Pick("Forms", 1);
			// A second testing encounter with one negative screening test saves a Negative final
			// result, so the table ends with one result per encounter.
			AddTest(phone, "btnFTestAdd", 0);
			phone.Tap("Save");
			using var db = phone.Db();
			Assert.Equal(new[] { "Inconclusive", "Negative" }, db.Table<FinalTestResult>().ToList().Select(f => f.Result).OrderBy(r => r));
		}

		[Fact]
		public void ATestNeedsAResult()
		{
			using var phone = InTesting();
			phone.Tap("btnFTestAdd");
			phone.Tap("Save");
			Assert.Contains("Alert: Select a result", phone.Screen);
			// The refusal leaves the test dialog open.
			Assert.Contains("Dialog:", phone.Screen);
		}

		[Fact]
		public void ReferralAndLinkageFillOneRecord()
		{
			using var phone = new Phone();
			phone.IndexClient();
			phone.Pick("Forms", 2);
			Assert.Contains("tabs: [REFERRAL] | LINKED TO CARE", phone.Screen);
			phone.Type("ReferredTo", "County Hospital");
			// The value 2025-02-30 has the right shape but is not a real date, so it is rejected.
			phone.Type("DatePromised", "2025-02-30");
			phone.Tap("Save");
			Assert.Contains("Alert: Date promised must be a date as yyyy-mm-dd", phone.Screen);
			phone.Type("DatePromised", "2025-02-20");
			phone.Tap("Save");
			phone.Do("tab 1");
			phone.Type("Facility", "County Hospital");
			phone.Type("DateEnrolled", "2025-02-21");
			phone.Type("CCCNumber", "CCC-9");
			phone.Tap("Save");
			phone.Do("back");
			using var db = phone.Db();
			var linkage = db.Table<Linkage>().Single();
			Assert.Equal(("County Hospital", "2025-02-20", "CCC-9"), (linkage.ReferredTo, $"{linkage.DatePromised:yyyy-MM-dd}", linkage.CCCNumber));
			// Referral and linkage share a single encounter.
			Assert.Equal(1, db.Table<Encounter>().Count());
			phone.Do("tab 3");
			Assert.Contains("Linked to care: Yes", phone.Screen);
		}
	}
}

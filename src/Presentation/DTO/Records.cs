/*
 * Row types for the local SQLite database, each keyed by a Guid, plus two carriers with no key.
 * Encounters belong to a client through ClientId, and obs, test results, final results and
 * linkages belong to an encounter through EncounterId; screenings and traces hang on a pair of
 * index client and member. Fields chosen from lookups store the lookup's Display text, not its Id,
 * so screens match them back by text. The ToString overrides give the text that lists show.
 */
using System;
using SQLite;

namespace LiveHTS.Presentation.DTO
{
	/// <summary>
	/// Carries a picked date back to a screen; Id says which question or record the date is for.
	/// </summary>
	public class TraceDateDTO
	{
		public Guid Id { get; }
		public DateTime Date { get; }

		public TraceDateDTO(Guid id, DateTime date)
		{
			Id = id;
			Date = date;
		}
	}

	/// <summary>
	/// Options of a picker: Category groups them, and Database.Lookups returns one category ordered
	/// by Rank.
	/// </summary>
	public class Lookup
	{
		[PrimaryKey] public Guid Id { get; set; }
		public string Category { get; set; }
		public string Display { get; set; }
		public int Rank { get; set; }
		public override string ToString() => Display;
	}

	public class Form
	{
		[PrimaryKey] public Guid Id { get; set; }
		public string Display { get; set; }
		/// <summary>
		/// Kind picks the encounter screen: "Testing" and "Linkage" have their own, and any other
		/// goes to the question form.
		/// </summary>
		public string Kind { get; set; }
		public int Rank { get; set; }
		public override string ToString() => Display;
	}

	public class Question
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid FormId { get; set; }
		public int Rank { get; set; }
		public string Display { get; set; }
		/// <summary>
		/// The question form knows the Types "Single", "Text", "Number" and "Date"; for "Single",
		/// Category names the lookup category its options come from.
		/// </summary>
		public string Type { get; set; }
		public string Category { get; set; }
	}

	public class Practice
	{
		[PrimaryKey] public Guid Id { get; set; }
		public string Name { get; set; }
		public override string ToString() => Name;
	}

	public class User
	{
		[PrimaryKey] public Guid Id { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string FullName { get; set; }
	}

	public class Client
	{
		[PrimaryKey] public Guid Id { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string Sex { get; set; }
		public int? Age { get; set; }
		public string Identifier { get; set; }
		public string Telephone { get; set; }
		public string Landmark { get; set; }
		public Guid PracticeId { get; set; }
		public Guid UserId { get; set; }
		public DateTime RegisteredOn { get; set; }
		/// <summary>
		/// False after any local change through Database.Save, true once ClientBundle.Write stores
		/// the server's copy.
		/// </summary>
		public bool Pushed { get; set; }
		/// <summary>
		/// Joins the names and collapses the double space a missing middle name leaves, so first
		/// "A", no middle and last "B" give "A B"; an identifier is added in parentheses.
		/// </summary>
		public override string ToString() => $"{FirstName} {MiddleName} {LastName}".Replace("  ", " ") + (Identifier == null ? "" : $" ({Identifier})");
	}

	public class Relationship
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid ClientId { get; set; }
		public Guid RelatedClientId { get; set; }
		/// <summary>
		/// Kind is set to "Family" or "Partner" from the category of the lookup whose Display
		/// becomes Type.
		/// </summary>
		public string Type { get; set; }
		public string Kind { get; set; }
	}

	public class Encounter
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid ClientId { get; set; }
		public Guid FormId { get; set; }
		public string FormName { get; set; }
		public string Kind { get; set; }
		public Guid UserId { get; set; }
		public DateTime EncounterDate { get; set; }
		public override string ToString() => $"{EncounterDate:yyyy-MM-dd} {FormName}";
	}

	public class Obs
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid EncounterId { get; set; }
		public Guid QuestionId { get; set; }
		public string Value { get; set; }
	}

	public class TestResult
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid EncounterId { get; set; }
		/// <summary>
		/// Episode 1 is shown as the screening test and any other as confirmatory.
		/// </summary>
		public int Episode { get; set; }
		public string Kit { get; set; }
		public string LotNumber { get; set; }
		public string Result { get; set; }
		public override string ToString() => $"{Kit} {LotNumber}: {Result}";
	}

	public class FinalTestResult
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid EncounterId { get; set; }
		public string Result { get; set; }
	}

	public class Linkage
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid EncounterId { get; set; }
		public string ReferredTo { get; set; }
		public DateTime? DatePromised { get; set; }
		public string Facility { get; set; }
		public DateTime? DateEnrolled { get; set; }
		public string CCCNumber { get; set; }
	}

	public class Screening
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid ClientId { get; set; }
		public Guid MemberId { get; set; }
		public DateTime ScreeningDate { get; set; }
		public DateTime BookingDate { get; set; }
		public string HivStatus { get; set; }
		public string Eligibility { get; set; }
		public string Remarks { get; set; }
		public string PnsAccepted { get; set; }
	}

	public class Trace
	{
		[PrimaryKey] public Guid Id { get; set; }
		public Guid ClientId { get; set; }
		public Guid MemberId { get; set; }
		public DateTime Date { get; set; }
		public string Mode { get; set; }
		public string Outcome { get; set; }
		public override string ToString() => $"{Date:yyyy-MM-dd} {Mode}: {Outcome}";
	}

	public class Cohort
	{
		/// <summary>
		/// Has no primary key attribute, unlike the stored rows; ServerClient.Cohorts returns
		/// these.
		/// </summary>
		public Guid Id { get; set; }
		public string Name { get; set; }
		public override string ToString() => Name;
	}
}

/*
 * Each test checks the registry module. InRegistry signs in on a fresh Phone and opens Registry.
 * The test then registers clients, searches them, relates them and reads back the printed screen,
 * the title and the SQLite data file.
 */
using System.Linq;
using LiveHTS.Presentation.DTO;
using Xunit;

namespace Tests
{
	public class RegistryTests
	{
		/// <summary>
		/// The caller owns the returned Phone and must dispose it, as each test does with using.
		/// </summary>
		static Phone InRegistry()
		{
			var phone = new Phone();
			phone.SignIn();
			phone.Open("Registry");
			return phone;
		}

		[Fact]
		public void SearchFindsClientsByNameOrIdentifier()
		{
			using var phone = InRegistry();
			phone.Register("Jane", "Doe", identifier: "ID-7");
			phone.Do("back");
			phone.Register("Tom", "Roe", 0);
			phone.Do("back");
			// The lower-case "roe" still finds Tom Roe, so the search ignores case.
			phone.Type("Search", "roe");
			Assert.Contains("[0] Tom Roe", phone.Screen);
			Assert.DoesNotContain("Jane", phone.Screen);
			phone.Type("Search", "ID-7");
			// A client with an identifier is listed with it in parentheses after the name.
			Assert.Contains("[0] Jane Doe (ID-7)", phone.Screen);
			Assert.DoesNotContain("Tom", phone.Screen);
		}

		[Fact]
		public void RegistrationNeedsNamesAndSexThenShowsTheClient()
		{
			using var phone = InRegistry();
			phone.Tap("fab");
			phone.Type("FirstName", "Jane");
			phone.Pick("Sex", 1);
			phone.Tap("Save");
			// The last name is missing, so saving shows the alert and stays on Registration.
			Assert.Contains("Alert: First name, last name and sex are required", phone.Screen);
			Assert.Equal("Registration", phone.Title);
			phone.Type("LastName", "Doe");
			phone.Type("Age", "30");
			phone.Type("Telephone", "0700111222");
			phone.Tap("Save");
			Assert.Equal("Client Dashboard", phone.Title);
			Assert.Contains("Age: 30", phone.Screen);
			Assert.Contains("Telephone: 0700111222", phone.Screen);
			using var db = phone.Db();
			var client = db.Table<Client>().Single();
			// Sex was picked as item 1, which is stored as "Female".
			Assert.Equal("Female", client.Sex);
			// RegisteredOn must equal today's date at midnight, with no time part.
			Assert.Equal(System.DateTime.Today, client.RegisteredOn);
			// The client is stamped with the id of the signed-in admin user.
			Assert.Equal(db.Table<User>().Single(u => u.UserName == "admin").Id, client.UserId);
		}

		[Fact]
		public void BackFromTheClientDashboardShowsTheRefreshedRegistry()
		{
			using var phone = InRegistry();
			phone.Register("Jane", "Doe");
			phone.Do("back");
			Assert.Equal("Registry", phone.Title);
			Assert.Contains("[0] Jane Doe", phone.Screen);
		}

		[Fact]
		public void RelationshipsAreStoredByTheKindOfTheirType()
		{
			using var phone = InRegistry();
			phone.Register("Ann", "Kid");
			phone.Do("back");
			phone.Register("Bob", "Mate", 0);
			phone.Do("back");
			phone.Register("Jane", "Doe");
			phone.Tap("Relationships");
			phone.Type("Search", "Bob");
			phone.Pick("Matches", 0);
			// Picking a match before a relationship type stores nothing and only alerts.
			Assert.Contains("Alert: Select a relationship type", phone.Screen);
			phone.Pick("Type", 3);
			// Type item 3 is shown later as Spouse under Partner.
			phone.Pick("Matches", 0);
			Assert.Equal("Client Dashboard", phone.Title);
			phone.Tap("Relationships");
			phone.Pick("Type", 0);
			phone.Type("Search", "Ann");
			phone.Pick("Matches", 0);
			// The relationships screen lists the stored relations, split into Partner and Family
			// by the kind of their type; type item 0 shows as Child.
			phone.Tap("Relationships");
			Assert.Contains("Partner: Bob Mate (Spouse)", phone.Screen);
			Assert.Contains("Family: Ann Kid (Child)", phone.Screen);
		}
	}
}

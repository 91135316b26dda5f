using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using SQLite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// The device on a fresh data folder, and the server stand-in on a free loopback port.
	/// </summary>
	public sealed class Phone : IDisposable
	{
		public readonly Android.Device Device = new Android.Device(TextWriter.Null);
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid());
		readonly WebApplication _server = StandIn.Server.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
		public readonly string Url;

		public Phone()
		{
			_server.Start();
			Url = _server.Urls.First();
		}

		public string Screen => Device.Screen;
		public string Title => Device.Title;

		public void Launch() => Device.Launch(Folder);

		public void Do(string input)
		{
			Device.Input(input);
			Assert.True(Device.Errors.Count == 0, string.Join("\n", Device.Errors));
		}

		public int Find(string id)
		{
			var number = Device.Find(id);
			Assert.True(number > 0, $"{id} is not on the screen:\n{Screen}");
			return number;
		}

		public void Tap(string id) => Do($"tap {Find(id)}");
		public void Type(string id, string text) => Do($"type {Find(id)} {text}");
		public void Pick(string id, int item) => Do($"pick {Find(id)} {item}");

		/// <summary>
		/// The first run: setup wizard, stand by, facility setup, then sign-in as the seeded admin.
		/// </summary>
		public void SignIn()
		{
			Launch();
			Type("ServerUrl", Url);
			Tap("Save");
			Pick("Practice", 0);
			Tap("Save");
			Type("UserName", "admin");
			Type("Password", "secret1");
			Tap("SignIn");
			Assert.Equal("Dashboard", Title);
		}

		/// <summary>
		/// Registers a client from the registry and leaves its client dashboard open.
		/// </summary>
		public void Register(string first, string last, int sex = 1, string identifier = null)
		{
			Tap("fab");
			Type("FirstName", first);
			Type("LastName", last);
			Pick("Sex", sex);
			if (identifier != null) Type("Identifier", identifier);
			Tap("Save");
			Assert.Equal("Client Dashboard", Title);
		}

		/// <summary>
		/// From a client dashboard: relates the client found by the search with the type picked.
		/// </summary>
		public void Relate(string search, int type)
		{
			Tap("Relationships");
			Pick("Type", type);
			Type("Search", search);
			Pick("Matches", 0);
		}

		/// <summary>
		/// Registers Ann (family, a child), Bob (a partner, spouse) and Jane, and opens Jane's HTS dashboard.
		/// </summary>
		public void IndexClient()
		{
			SignIn();
			Open("Registry");
			Register("Ann", "Kid");
			Do("back");
			Register("Bob", "Mate", 0);
			Do("back");
			Register("Jane", "Doe");
			Relate("Ann", 0);
			Relate("Bob", 3);
			Tap("Hts");
		}

		public void Open(string module) => Pick("Modules", new[] { "Registry", "Remote Registry", "Pull Data", "Push Data", "Stats", "Device Setup", "Facility Setup" }.ToList().IndexOf(module));

		public SQLiteConnection Db() => new SQLiteConnection(Path.Combine(Folder, "livehtsmeta.db"));

		public void Dispose()
		{
			_server.DisposeAsync().AsTask().Wait();
			Directory.Delete(Folder, true);
		}
	}
}

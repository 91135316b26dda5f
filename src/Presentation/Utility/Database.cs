using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;
using LiveHTS.Presentation.DTO;

namespace LiveHTS.Presentation.Utility
{
	/// <summary>
	/// The local database, the personal folder's livehtsmeta.db. It opens at first use, after the
	/// splash screen has copied the bundled one there.
	/// </summary>
	public class Database
	{
		readonly Lazy<SQLiteConnection> _connection = new Lazy<SQLiteConnection>(() =>
		{
			var db = new SQLiteConnection(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "livehtsmeta.db"));
			db.CreateTables(CreateFlags.None, typeof(Client), typeof(Relationship), typeof(Encounter), typeof(Obs), typeof(TestResult));
			db.CreateTables(CreateFlags.None, typeof(FinalTestResult), typeof(Linkage), typeof(Screening), typeof(Trace));
			return db;
		});

		public SQLiteConnection Connection => _connection.Value;

		public List<Lookup> Lookups(string category) =>
			Connection.Table<Lookup>().Where(l => l.Category == category).OrderBy(l => l.Rank).ToList();

		/// <summary>
		/// Stores the records of a client, which then has changes that are not pushed.
		/// </summary>
		public void Save(Guid clientId, params object[] records)
		{
			Connection.RunInTransaction(() =>
			{
				foreach (var record in records) Connection.InsertOrReplace(record);
				Connection.Execute("UPDATE Client SET Pushed = 0 WHERE Id = ?", clientId);
			});
		}
	}
}

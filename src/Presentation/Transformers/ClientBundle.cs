/*
 * Moves one client and every record tied to it between the local database and the server. Read
 * collects the client, its encounters, the rows hanging on those encounters, and its
 * relationships, screenings and traces; ServerClient pushes such bundles and receives them from
 * searches. Write stores a received bundle in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using LiveHTS.Presentation.DTO;

namespace LiveHTS.Presentation.Transformers
{
	/// <summary>
	/// A client with all its records, as the server takes and gives it.
	/// </summary>
	public class ClientBundle
	{
		public Client Client { get; set; }
		public List<Relationship> Relationships { get; set; }
		public List<Encounter> Encounters { get; set; }
		public List<Obs> Obs { get; set; }
		public List<TestResult> Tests { get; set; }
		public List<FinalTestResult> FinalResults { get; set; }
		public List<Linkage> Linkages { get; set; }
		public List<Screening> Screenings { get; set; }
		public List<Trace> Traces { get; set; }

		public override string ToString() => Client.ToString();

		public static ClientBundle Read(SQLiteConnection db, Guid clientId)
		{
			// Encounters are read first because their ids select the obs, tests, final results and
			// linkages; with no encounters those four lists come back empty.
			var encounters = db.Table<Encounter>().Where(e => e.ClientId == clientId).ToList();
			var ids = encounters.Select(e => e.Id).ToList();
			return new ClientBundle
			{
				Client = db.Find<Client>(clientId),
				Relationships = db.Table<Relationship>().Where(r => r.ClientId == clientId).ToList(),
				Encounters = encounters,
				Obs = db.Table<Obs>().Where(o => ids.Contains(o.EncounterId)).ToList(),
				Tests = db.Table<TestResult>().Where(t => ids.Contains(t.EncounterId)).ToList(),
				FinalResults = db.Table<FinalTestResult>().Where(f => ids.Contains(f.EncounterId)).ToList(),
				Linkages = db.Table<Linkage>().Where(l => ids.Contains(l.EncounterId)).ToList(),
				Screenings = db.Table<Screening>().Where(s => s.ClientId == clientId).ToList(),
				Traces = db.Table<Trace>().Where(t => t.ClientId == clientId).ToList()
			};
		}

		/// <summary>
		/// Stores a bundle from the server locally; it has nothing left to push.
		/// </summary>
		public void Write(SQLiteConnection db)
		{
			// Set before the insert so the stored row reads as pushed; a later Database.Save
			// clears it again.
			Client.Pushed = true;
			db.RunInTransaction(() =>
			{
				db.InsertOrReplace(Client);
				// InsertOrReplace overwrites rows with the same Id, so writing a bundle twice
				// leaves one copy; a null list is skipped.
				foreach (var records in new IEnumerable<object>[] { Relationships, Encounters, Obs, Tests, FinalResults, Linkages, Screenings, Traces })
					foreach (var record in records ?? Enumerable.Empty<object>()) db.InsertOrReplace(record);
			});
		}
	}
}

/*
 * Calls the server's JSON API over one HttpClient with a 30-second timeout. Every call but
 * RegisterDevice builds its address from the server URL in settings, and Pull also rewrites the
 * local practices and users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Transformers;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.Utility
{
	/// <summary>
	/// The server's API, at the URL kept in the settings.
	/// </summary>
	public class ServerClient
	{
		public class Meta
		{
			public List<Practice> Practices { get; set; }
			public List<User> Users { get; set; }
			public override string ToString() => $"{Practices.Count} practices and {Users.Count} users";
		}

		readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		/// <summary>
		/// Trims a trailing slash so the base plus "/api/meta" has one slash; with no URL saved
		/// only the path is left, which HttpClient without a base address rejects with
		/// InvalidOperationException, one of the errors Services.Unreachable counts.
		/// </summary>
		string Url(string path) => Settings.GetValue(SettingsKeys.ServerUrl, "").TrimEnd('/') + path;

		/// <summary>
		/// Takes the URL as given instead of the saved one; a non-success status throws
		/// HttpRequestException.
		/// </summary>
		public async Task RegisterDevice(string serverUrl, object device) =>
			(await _http.PostAsJsonAsync(serverUrl.TrimEnd('/') + "/api/devices", device)).EnsureSuccessStatusCode();

		/// <summary>
		/// Replaces the local practices and users with the server's.
		/// </summary>
		public async Task<Meta> Pull()
		{
			var meta = await _http.GetFromJsonAsync<Meta>(Url("/api/meta"));
			// Deleting and inserting in one transaction means a failure keeps the old lists.
			Db.RunInTransaction(() =>
			{
				Db.DeleteAll<Practice>();
				Db.DeleteAll<User>();
				Db.InsertAll(meta.Practices);
				Db.InsertAll(meta.Users);
			});
			return meta;
		}

		public async Task Push(ClientBundle bundle) =>
			(await _http.PostAsJsonAsync(Url("/api/clients"), bundle)).EnsureSuccessStatusCode();

		public Task<List<ClientBundle>> Search(string name) =>
			_http.GetFromJsonAsync<List<ClientBundle>>(Url("/api/clients?name=" + Uri.EscapeDataString(name ?? "")));

		public Task<List<Cohort>> Cohorts() => _http.GetFromJsonAsync<List<Cohort>>(Url("/api/cohorts"));

		public Task<List<ClientBundle>> CohortClients(Guid cohortId) =>
			_http.GetFromJsonAsync<List<ClientBundle>>(Url($"/api/cohorts/{cohortId}/clients"));
	}
}

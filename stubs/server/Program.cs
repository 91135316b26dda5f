// Stand-in for the app's server: an in-memory API seeded from seed.json, with what the app calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

// Serves an in-memory API from seed.json: posted devices and client bundles stay in memory,
// bundles keyed by lowercased client id, and lookups read seed and stored bundles.
StandIn.Server.Build(args).Run();

namespace StandIn
{
	public static class Server
	{
		public static WebApplication Build(string[] args)
		{
			var app = WebApplication.Create(args);
			var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
			string Id(JsonNode bundle) => bundle["client"]["id"].GetValue<string>().ToLowerInvariant();
			var clients = new ConcurrentDictionary<string, JsonNode>(seed["clients"].AsArray().ToDictionary(Id, b => b.DeepClone()));
			var devices = new ConcurrentBag<JsonNode>();

			app.MapPost("/api/devices", (JsonObject device) => { devices.Add(device); return Results.Ok(); });
			app.MapGet("/api/meta", () => new JsonObject { ["practices"] = seed["practices"].DeepClone(), ["users"] = seed["users"].DeepClone() });
			app.MapPost("/api/clients", (JsonObject bundle) => { clients[Id(bundle)] = bundle; return Results.Ok(); });
			app.MapGet("/api/clients", (string name) => clients.Values.Where(b =>
				new[] { "firstName", "middleName", "lastName" }.Any(n => b["client"][n]?.GetValue<string>()?.Contains(name ?? "", StringComparison.OrdinalIgnoreCase) == true)));
			app.MapGet("/api/cohorts", () => seed["cohorts"]);
			app.MapGet("/api/cohorts/{id}/clients", (string id) =>
			{
				var cohort = seed["cohorts"].AsArray().FirstOrDefault(c => c["id"].GetValue<string>() == id);
				return cohort == null ? Results.NotFound() : Results.Ok(cohort["clientIds"].AsArray().Select(c => clients.GetValueOrDefault(c.GetValue<string>())).Where(b => b != null));
			});
			return app;
		}
	}
}

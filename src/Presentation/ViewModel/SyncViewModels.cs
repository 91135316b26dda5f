/*
 * Moves client data between the device and the server and summarizes the signed-in user's work.
 * PushDataViewModel sends each unpushed local client as a ClientBundle and then flags those
 * clients as pushed. RemoteRegistryViewModel pairs a cohort list, loaded on initialization, with a
 * name search. Both lead to ClientBundles that are written to the local database.
 * CohortClientsViewModel gets its cohort through Prepare and fetches that cohort's clients in
 * Initialize. UserSummaryViewModel counts clients, encounters, tested, positive and linked clients
 * for the signed-in user from local tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Transformers;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.ViewModel
{
	public class PushDataViewModel : MvxViewModel
	{
		string _message;

		public string Message
		{
			get => _message;
			set => SetProperty(ref _message, value);
		}

		public override void ViewAppearing() => Message = $"{Db.Table<Client>().Count(c => !c.Pushed)} clients have changes to push";

		public ICommand PushCommand => new MvxAsyncCommand(async () =>
		{
			// The unpushed clients are listed once before pushing, and that same list is flagged
			// afterwards.
			var clients = Db.Table<Client>().Where(c => !c.Pushed).ToList();
			try
			{
				foreach (var client in clients)
					await Server.Push(ClientBundle.Read(Db, client.Id));
			}
			catch (Exception e) when (Unreachable(e))
			{
				// If a push fails partway, no client is flagged, so the ones already sent are sent
				// again on the next push.
				AlertUnreachable(e);
				return;
			}
			clients.ForEach(c => c.Pushed = true);
			// Flags are set in memory first and then written back in one UpdateAll call.
			Db.UpdateAll(clients);
			Message = $"{clients.Count} clients pushed";
		});
	}

	public class RemoteRegistryViewModel : MvxViewModel
	{
		public CohortViewModel CohortViewModel { get; } = new CohortViewModel();
		public RemoteSearchViewModel RemoteSearchViewModel { get; } = new RemoteSearchViewModel();

		public override Task Initialize() => CohortViewModel.Load();
	}

	public class CohortViewModel : MvxViewModel
	{
		public string Title => "COHORTS";
		public List<Cohort> Cohorts { get; private set; }

		public async Task Load()
		{
			try
			{
				// When the server is unreachable, Cohorts stays null.
				Cohorts = await Server.Cohorts();
			}
			catch (Exception e) when (Unreachable(e))
			{
				AlertUnreachable(e);
			}
		}

		public ICommand ShowCohortCommand => new MvxCommand<Cohort>(cohort => Nav.Navigate<CohortClientsViewModel, Cohort>(cohort));
	}

	public class RemoteSearchViewModel : MvxViewModel
	{
		public string Title => "SEARCH";
		public string Name { get; set; }
		public List<ClientBundle> Results { get; private set; }

		public ICommand SearchCommand => new MvxAsyncCommand(async () =>
		{
			try
			{
				Results = await Server.Search(Name);
				// Results is an auto-property, so the change is raised by hand for the view.
				RaisePropertyChanged(nameof(Results));
			}
			catch (Exception e) when (Unreachable(e))
			{
				AlertUnreachable(e);
			}
		});

		public ICommand StoreCommand => new MvxCommand<ClientBundle>(bundle =>
		{
			bundle.Write(Db);
			Dialogs.Toast($"{bundle} stored");
		});
	}

	public class CohortClientsViewModel : MvxViewModel<Cohort>
	{
		Cohort _cohort;
		string _message;

		public string Message
		{
			get => _message;
			set => SetProperty(ref _message, value);
		}
		public List<ClientBundle> Clients { get; private set; }

		/// <summary>
		/// MvvmCross calls Prepare before Initialize, so _cohort is set when Initialize reads its
		/// Id.
		/// </summary>
		public override void Prepare(Cohort parameter) => _cohort = parameter;

		public override async Task Initialize()
		{
			try
			{
				Clients = await Server.CohortClients(_cohort.Id);
				Message = $"{_cohort}: {Clients.Count} clients";
			}
			catch (Exception e) when (Unreachable(e))
			{
				AlertUnreachable(e);
			}
		}

		public ICommand StoreAllCommand => new MvxCommand(() =>
		{
			// Clients is null when the fetch failed, which stores nothing and reports 0.
			Clients?.ForEach(c => c.Write(Db));
			Message = $"{Clients?.Count ?? 0} clients stored";
		});
	}

	public class UserSummaryViewModel : MvxViewModel
	{
		public List<string> Lines { get; private set; }

		public override void ViewAppearing()
		{
			// With no signed-in user, Guid.Empty is used, which matches only rows whose user id is
			// empty.
			var user = UserSession.User?.Id ?? Guid.Empty;
			var encounters = Db.Table<Encounter>().Where(e => e.UserId == user).ToList();
			var ids = encounters.Select(e => e.Id).ToList();
			var finals = Db.Table<FinalTestResult>().Where(f => ids.Contains(f.EncounterId)).ToList();
			// The DateEnrolled filter runs in memory after ToList; only enrolled linkages count as
			// linked.
			var linked = Db.Table<Linkage>().Where(l => ids.Contains(l.EncounterId)).ToList().Where(l => l.DateEnrolled != null);
			// Counts distinct clients among this user's encounters with the given ids: for
			// encounters A and B of client 1 and C of client 2, the ids A and B give 1.
			int Clients(IEnumerable<Guid> encounterIds) => encounters.Where(e => encounterIds.Contains(e.Id)).Select(e => e.ClientId).Distinct().Count();
			Lines = new List<string>
			{
				$"Clients registered: {Db.Table<Client>().Count(c => c.UserId == user)}",
				$"Encounters: {encounters.Count}",
				$"Tested: {Clients(finals.Select(f => f.EncounterId))}",
				$"Positive: {Clients(finals.Where(f => f.Result == "Positive").Select(f => f.EncounterId))}",
				$"Linked: {Clients(linked.Select(l => l.EncounterId))}"
			};
			RaisePropertyChanged(nameof(Lines));
		}
	}
}

/*
 * The client registry, registration and relationships. RegistryViewModel lists local clients and
 * filters them as the search text changes. Registration spans two screens:
 * ClientRegistrationViewModel holds names, sex, age and identifier and passes itself to
 * ClientContactViewModel, which adds contact details, checks required fields, saves the client and
 * opens its dashboard. ClientRelationshipsViewModel links the client to another found by the same
 * search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Utility;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.ViewModel
{
	public class RegistryViewModel : MvxViewModel
	{
		string _search;

		public string Search
		{
			get => _search;
			// Every change of the text reloads the list at once.
			set { _search = value; Load(); }
		}

		public List<Client> Clients { get; private set; }

		public ICommand ShowClientCommand => new MvxCommand<Client>(client => Nav.Navigate<ClientDashboardViewModel, Guid>(client.Id));
		public ICommand RegisterCommand => new MvxCommand(() => Nav.Navigate<ClientRegistrationViewModel>());

		/// <summary>
		/// Reloads on each appearance, so clients registered meanwhile show up.
		/// </summary>
		public override void ViewAppearing() => Load();

		void Load()
		{
			Clients = Matching(Search).ToList();
			RaisePropertyChanged(nameof(Clients));
		}

		/// <summary>
		/// The local clients whose names or identifier contain the text; all of them for none.
		/// </summary>
		public static IEnumerable<Client> Matching(string text) => Db.Table<Client>().ToList().Where(c => string.IsNullOrWhiteSpace(text)
			|| new[] { c.FirstName, c.MiddleName, c.LastName, c.Identifier }.Any(v => v?.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase) == true));
	}

	public class ClientRegistrationViewModel : MvxViewModel
	{
		/// <summary>
		/// Guards ViewAppearing so the contact screen opens once, not again each time registration
		/// reappears.
		/// </summary>
		bool _started;

		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public List<Lookup> Sexes { get; } = Data.Lookups("Sex");
		public Lookup Sex { get; set; }
		public int? Age { get; set; }
		public string Identifier { get; set; }

		public override void ViewAppearing()
		{
			if (_started) return;
			_started = true;
			Nav.Navigate<ClientContactViewModel, ClientRegistrationViewModel>(this);
		}
	}

	public class ClientContactViewModel : MvxViewModel<ClientRegistrationViewModel>
	{
		ClientRegistrationViewModel _registration;

		public string Telephone { get; set; }
		public string Landmark { get; set; }

		/// <summary>
		/// The registration view model is the shared form state that SaveCommand reads.
		/// </summary>
		public override void Prepare(ClientRegistrationViewModel parameter) => _registration = parameter;

		public ICommand SaveCommand => new MvxCommand(async () =>
		{
			var r = _registration;
			// First name, last name and a chosen sex are required; middle name, age, identifier
			// and contact details may stay empty.
			if (string.IsNullOrWhiteSpace(r.FirstName) || string.IsNullOrWhiteSpace(r.LastName) || r.Sex == null)
			{
				Dialogs.Alert("First name, last name and sex are required");
				return;
			}
			var client = new Client
			{
				Id = Guid.NewGuid(), FirstName = r.FirstName, MiddleName = r.MiddleName, LastName = r.LastName, Sex = r.Sex.Display,
				Age = r.Age, Identifier = r.Identifier, Telephone = Telephone, Landmark = Landmark, RegisteredOn = DateTime.Today,
				PracticeId = Guid.TryParse(Settings.GetValue(SettingsKeys.Practice, ""), out var practice) ? practice : Guid.Empty,
				UserId = UserSession.User?.Id ?? Guid.Empty
			};
			// Database.Save inserts the client and then sets Pushed to 0 for it.
			Data.Save(client.Id, client);
			await Nav.Navigate<ClientDashboardViewModel, Guid>(client.Id);
		});
	}

	public class ClientDashboardViewModel : MvxViewModel<Guid>
	{
		public Client Client { get; private set; }

		public override void Prepare(Guid parameter) => Client = Db.Find<Client>(parameter);

		public ICommand HtsCommand => new MvxCommand(() => Nav.Navigate<DashboardViewModel, Guid>(Client.Id));
		public ICommand RelationshipsCommand => new MvxCommand(() => Nav.Navigate<ClientRelationshipsViewModel, Guid>(Client.Id));

		public void ShowRegistry() => Nav.Close(this);
	}

	public class ClientRelationshipsViewModel : MvxViewModel<Guid>
	{
		Client _client;
		string _search;

		public List<string> Relationships { get; private set; }
		/// <summary>
		/// Family types come before partner types, each in Rank order; a type's category later
		/// decides the relationship's Kind.
		/// </summary>
		public List<Lookup> Types { get; } = Data.Lookups("FamilyRelationship").Concat(Data.Lookups("PartnerRelationship")).ToList();
		public Lookup SelectedType { get; set; }
		public List<Client> Matches { get; private set; } = new List<Client>();

		public string Search
		{
			get => _search;
			set
			{
				_search = value;
				// The client itself is left out of the matches, so _client must already be set by
				// Prepare.
				Matches = RegistryViewModel.Matching(value).Where(c => c.Id != _client.Id).ToList();
				RaisePropertyChanged(nameof(Matches));
			}
		}

		public override void Prepare(Guid parameter)
		{
			_client = Db.Find<Client>(parameter);
			// Each line reads the Kind, the related client's ToString, then the type in
			// parentheses.
			Relationships = Db.Table<Relationship>().Where(r => r.ClientId == parameter).ToList()
				.Select(r => $"{r.Kind}: {Db.Find<Client>(r.RelatedClientId)} ({r.Type})").ToList();
		}

		public ICommand RelateCommand => new MvxCommand<Client>(other =>
		{
			if (SelectedType == null)
			{
				Dialogs.Alert("Select a relationship type");
				return;
			}
			var kind = SelectedType.Category == "PartnerRelationship" ? "Partner" : "Family";
			// Only one row is written, keyed on this client, so the relation shows in this
			// client's tabs and not in the other client's.
			Data.Save(_client.Id, new Relationship { Id = Guid.NewGuid(), ClientId = _client.Id, RelatedClientId = other.Id, Type = SelectedType.Display, Kind = kind });
			Nav.Close(this);
		});
	}
}

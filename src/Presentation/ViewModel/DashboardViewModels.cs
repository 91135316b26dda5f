/*
 * The client's HTS dashboard and the screens opened from it. DashboardViewModel takes a client id,
 * hands the client to its four tabs, and has each tab reload from the database whenever the view
 * appears, so records saved on screens opened from a tab show on return. The encounter tab routes
 * a chosen form by its Kind, and the family and partner tabs open screening and tracing for a
 * selected related client. ClientEncounterViewModel builds one QuestionItem per question of a form
 * and saves the answers as a new encounter with its obs; ObsViewModel lists what one encounter
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Events;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.ViewModel
{
	public class DashboardViewModel : MvxViewModel<Guid>
	{
		public EncounterViewModel EncounterViewModel { get; } = new EncounterViewModel();
		public FamilyMemberViewModel FamilyMemberViewModel { get; } = new FamilyMemberViewModel();
		public PartnerViewModel PartnerViewModel { get; } = new PartnerViewModel();
		public SummaryViewModel SummaryViewModel { get; } = new SummaryViewModel();
		/// <summary>
		/// A new array on each access, but always of the same four tab instances.
		/// </summary>
		ClientTabViewModel[] Tabs => new ClientTabViewModel[] { EncounterViewModel, FamilyMemberViewModel, PartnerViewModel, SummaryViewModel };

		public override void Prepare(Guid parameter)
		{
			var client = Db.Find<Client>(parameter);
			foreach (var tab in Tabs) tab.Client = client;
		}

		public override void ViewAppearing()
		{
			foreach (var tab in Tabs)
			{
				tab.Load();
				// Load sets properties with private setters that raise nothing, so the tab
				// announces all of them afterwards.
				tab.RaiseAllPropertiesChanged();
			}
		}

		public void GoBack() => Nav.Close(this);
	}

	public abstract class ClientTabViewModel : MvxViewModel
	{
		public Client Client { get; set; }
		public abstract string Title { get; }
		public abstract void Load();
	}

	public class EncounterViewModel : ClientTabViewModel
	{
		public override string Title => "ENCOUNTERS";
		public List<Form> Forms { get; private set; }
		public List<Encounter> Encounters { get; private set; }

		public override void Load()
		{
			Forms = Db.Table<Form>().OrderBy(f => f.Rank).ToList();
			Encounters = Db.Table<Encounter>().Where(e => e.ClientId == Client.Id).OrderByDescending(e => e.EncounterDate).ToList();
		}

		public ICommand StartEncounterCommand => new MvxCommand<Form>(form =>
		{
			var parameter = (Client.Id, form.Id);
			// Kinds other than "Testing" and "Linkage" fall through to the generic question form,
			// and all three get the same (client id, form id) pair.
			if (form.Kind == "Testing")
				Nav.Navigate<TestingViewModel, (Guid, Guid)>(parameter);
			else if (form.Kind == "Linkage")
				Nav.Navigate<LinkageViewModel, (Guid, Guid)>(parameter);
			else
				Nav.Navigate<ClientEncounterViewModel, (Guid, Guid)>(parameter);
		});

		public ICommand ShowEncounterCommand => new MvxCommand<Encounter>(encounter => Nav.Navigate<ObsViewModel, Guid>(encounter.Id));
	}

	/// <summary>
	/// The clients related to this one by a kind of relationship, and their screening and tracing.
	/// </summary>
	public abstract class RelatedClientsViewModel : ClientTabViewModel
	{
		/// <summary>
		/// Matched against Relationship.Kind, so each subclass lists only its own kind of relative.
		/// </summary>
		protected abstract string Kind { get; }
		public List<Client> Members { get; private set; }
		Client _selectedMember;

		public Client SelectedMember
		{
			get => _selectedMember;
			private set => SetProperty(ref _selectedMember, value);
		}

		public override void Load()
		{
			// ToList ends the SQL query before the per-row Find; relationships whose related
			// client is not found locally are dropped.
			Members = Db.Table<Relationship>().Where(r => r.ClientId == Client.Id && r.Kind == Kind).ToList()
				.Select(r => Db.Find<Client>(r.RelatedClientId)).Where(c => c != null).ToList();
		}

		public ICommand SelectCommand => new MvxCommand<Client>(member => SelectedMember = member);
		public ICommand ScreeningCommand => new MvxCommand(() => WithMember(Screen));
		public ICommand TracingCommand => new MvxCommand(() => WithMember(Trace));
		public ICommand AddCommand => new MvxCommand(() => Nav.Navigate<ClientRelationshipsViewModel, Guid>(Client.Id));

		/// <summary>
		/// Screening and tracing need a selected member; open gets the pair (index client id,
		/// member id).
		/// </summary>
		void WithMember(Func<(Guid, Guid), Task> open)
		{
			if (SelectedMember == null)
				Dialogs.Alert("Select one first");
			else
				open((Client.Id, SelectedMember.Id));
		}

		protected abstract Task Screen((Guid, Guid) pair);
		protected abstract Task Trace((Guid, Guid) pair);
	}

	public class FamilyMemberViewModel : RelatedClientsViewModel
	{
		public override string Title => "FAMILY MEMBERS";
		protected override string Kind => "Family";
		protected override Task Screen((Guid, Guid) pair) => Nav.Navigate<MemberScreeningViewModel, (Guid, Guid)>(pair);
		protected override Task Trace((Guid, Guid) pair) => Nav.Navigate<MemberTracingViewModel, (Guid, Guid)>(pair);
	}

	public class PartnerViewModel : RelatedClientsViewModel
	{
		public override string Title => "PARTNERS";
		protected override string Kind => "Partner";
		protected override Task Screen((Guid, Guid) pair) => Nav.Navigate<PartnerScreeningViewModel, (Guid, Guid)>(pair);
		protected override Task Trace((Guid, Guid) pair) => Nav.Navigate<PartnerTracingViewModel, (Guid, Guid)>(pair);
	}

	public class SummaryViewModel : ClientTabViewModel
	{
		public override string Title => "SUMMARY";
		public List<string> Lines { get; private set; }

		public override void Load()
		{
			// Oldest first, so that the last encounter with a final result is the latest one.
			var encounters = Db.Table<Encounter>().Where(e => e.ClientId == Client.Id).OrderBy(e => e.EncounterDate).ToList();
			var ids = encounters.Select(e => e.Id).ToList();
			var finals = Db.Table<FinalTestResult>().Where(f => ids.Contains(f.EncounterId)).ToList();
			// Pairs each encounter with its first final result, then takes the last non-null one:
			// with results on the first and third of three encounters, the third's is shown; with
			// none, "none".
			var last = encounters.Select(e => finals.FirstOrDefault(f => f.EncounterId == e.Id)).LastOrDefault(f => f != null);
			// Linked to care means any linkage on the client's encounters has an enrolment date.
			var linked = Db.Table<Linkage>().Where(l => ids.Contains(l.EncounterId)).ToList().Any(l => l.DateEnrolled != null);
			Lines = new List<string>
			{
				$"Registered on: {Client.RegisteredOn:yyyy-MM-dd}",
				$"Encounters: {encounters.Count}",
				$"Last HIV test result: {last?.Result ?? "none"}",
				$"Linked to care: {(linked ? "Yes" : "No")}"
			};
		}
	}

	/// <summary>
	/// One question of a form and its answer.
	/// </summary>
	public class QuestionItem : MvxNotifyPropertyChanged
	{
		readonly ClientEncounterViewModel _owner;
		string _value;

		public QuestionItem(ClientEncounterViewModel owner, Question question)
		{
			_owner = owner;
			Question = question;
			// Only "Single" questions get options, from the lookup category the question names.
			Options = question.Type == "Single" ? Data.Lookups(question.Category) : new List<Lookup>();
		}

		public Question Question { get; }
		public string Display => Question.Display;
		public bool IsTyped => Question.Type == "Text" || Question.Type == "Number";
		public bool IsSingle => Question.Type == "Single";
		public bool IsDate => Question.Type == "Date";
		public string Value
		{
			get => _value;
			set => SetProperty(ref _value, value);
		}
		public List<Lookup> Options { get; }
		public Lookup Selected { get; set; }
		/// <summary>
		/// Single questions answer with the chosen option's Display, all others with the typed or
		/// picked text; dates are text in yyyy-MM-dd.
		/// </summary>
		public string Answer => IsSingle ? Selected?.Display : Value;

		/// <summary>
		/// Raises the owner's ChangedDate with this question's Id and its current date, or today if
		/// the text does not parse; SelectedDate takes a date back for the question whose Id it
		/// carries.
		/// </summary>
		public ICommand PickDateCommand => new MvxCommand(() =>
			_owner.RaiseChangedDate(new ChangedDateEvent(Question.Id, TryDate(Value, out var date) ? date : DateTime.Today)));
	}

	public class ClientEncounterViewModel : MvxViewModel<(Guid ClientId, Guid FormId)>
	{
		(Guid ClientId, Guid FormId) _parameter;

		public event EventHandler<ChangedDateEvent> ChangedDate;
		public List<QuestionItem> Questions { get; private set; }

		public TraceDateDTO SelectedDate
		{
			// Writes the date as yyyy-MM-dd text into the question with the carried Id; First
			// throws if the form has no such question.
			set => Questions.First(q => q.Question.Id == value.Id).Value = value.Date.ToString("yyyy-MM-dd");
		}

		public override void Prepare((Guid ClientId, Guid FormId) parameter)
		{
			_parameter = parameter;
			// The form's questions in Rank order, each wrapped with this view model as the owner
			// that raises its date events.
			Questions = Db.Table<Question>().Where(q => q.FormId == parameter.FormId).OrderBy(q => q.Rank).ToList()
				.Select(q => new QuestionItem(this, q)).ToList();
		}

		internal void RaiseChangedDate(ChangedDateEvent e) => ChangedDate?.Invoke(this, e);

		public ICommand SaveCommand => new MvxCommand(() =>
		{
			// Each save makes a new encounter dated today; questions with blank answers get no obs
			// row.
			var encounter = NewEncounter(_parameter.ClientId, _parameter.FormId);
			var obs = Questions.Where(q => !string.IsNullOrWhiteSpace(q.Answer))
				.Select(q => new Obs { Id = Guid.NewGuid(), EncounterId = encounter.Id, QuestionId = q.Question.Id, Value = q.Answer });
			// The encounter goes first, and everything is stored in one Database.Save transaction
			// that also marks the client as not pushed.
			Data.Save(encounter.ClientId, obs.Prepend<object>(encounter).ToArray());
			Nav.Close(this);
		});

		public void GoBack() => Nav.Close(this);

		/// <summary>
		/// An encounter of the signed-in user with the client, on the form, today.
		/// </summary>
		public static Encounter NewEncounter(Guid clientId, Guid formId)
		{
			// The form's Display and Kind are copied onto the encounter; Encounter.ToString shows
			// the copied name.
			var form = Db.Find<Form>(formId);
			return new Encounter
			{
				Id = Guid.NewGuid(), ClientId = clientId, FormId = formId, FormName = form.Display, Kind = form.Kind,
				UserId = UserSession.User?.Id ?? Guid.Empty, EncounterDate = DateTime.Today
			};
		}
	}

	public class ObsViewModel : MvxViewModel<Guid>
	{
		Guid _encounterId;

		public List<string> Lines { get; private set; } = new List<string>();

		public override void Prepare(Guid parameter)
		{
			_encounterId = parameter;
			Load();
		}

		/// <summary>
		/// Only the encounter id is kept; ReloadState reads it back and reloads only when it is
		/// present and parses as a Guid.
		/// </summary>
		public override void SaveStateToBundle(IMvxBundle bundle) => bundle.Data["EncounterId"] = _encounterId.ToString();

		public void ReloadState(IMvxBundle state)
		{
			if (state.Data.TryGetValue("EncounterId", out var id) && Guid.TryParse(id, out _encounterId))
				Load();
		}

		void Load()
		{
			var encounter = Db.Find<Encounter>(_encounterId);
			// Lines run: the encounter, its answers by question text, tests in Episode order,
			// final results, then linkages, where empty nullable dates print as nothing.
			var lines = new List<string> { encounter.ToString() };
			foreach (var obs in Db.Table<Obs>().Where(o => o.EncounterId == _encounterId).ToList())
				lines.Add($"{Db.Find<Question>(obs.QuestionId)?.Display}: {obs.Value}");
			foreach (var test in Db.Table<TestResult>().Where(t => t.EncounterId == _encounterId).OrderBy(t => t.Episode).ToList())
				lines.Add($"{(test.Episode == 1 ? "Screening" : "Confirmatory")} test: {test}");
			foreach (var final in Db.Table<FinalTestResult>().Where(f => f.EncounterId == _encounterId).ToList())
				lines.Add($"Final result: {final.Result}");
			foreach (var l in Db.Table<Linkage>().Where(l => l.EncounterId == _encounterId).ToList())
				lines.Add($"Referred to {l.ReferredTo}, promised {l.DatePromised:yyyy-MM-dd}; linked at {l.Facility}, enrolled {l.DateEnrolled:yyyy-MM-dd}, CCC {l.CCCNumber}");
			Lines = lines;
			// Lines has a private setter that raises nothing, so the change is announced here.
			RaisePropertyChanged(nameof(Lines));
		}
	}
}

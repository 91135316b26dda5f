/*
 * Collects test results and linkage details for a client's encounter. TestingViewModel holds two
 * episode view models whose Tests are filled by TestViewModel, through the episode's SelectedTest
 * and the Add, Edit and Close actions the view sets. Its Save derives a final result from the last
 * test of each episode and stores the encounter, that result and all tests together.
 * LinkageViewModel owns two tabs, referral and linked to care. Each tab parses its date field and
 * writes into one shared Linkage record, made with its encounter on the first tab save and saved
 * again with every later one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using LiveHTS.Presentation.DTO;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.ViewModel
{
	public class TestingViewModel : MvxViewModel<(Guid ClientId, Guid FormId)>
	{
		(Guid ClientId, Guid FormId) _parameter;

		public FirstTestEpisodeViewModel FirstTestEpisodeViewModel { get; } = new FirstTestEpisodeViewModel();
		public SecondTestEpisodeViewModel SecondTestEpisodeViewModel { get; } = new SecondTestEpisodeViewModel();

		public override void Prepare((Guid ClientId, Guid FormId) parameter) => _parameter = parameter;

		/// <summary>
		/// The final result from the screening and confirmatory results; null while it is not complete.
		/// </summary>
		public static string FinalResult(string screening, string confirmatory)
		{
			// Screening decides first: Negative ends it, and anything other than Positive gives
			// null. After a positive screening, ("Positive", "Positive") gives Positive,
			// ("Positive", "Negative") gives Inconclusive and ("Positive", null) gives null.
			if (screening == "Negative") return "Negative";
			if (screening != "Positive") return null;
			return confirmatory == "Positive" ? "Positive" : confirmatory == "Negative" ? "Inconclusive" : null;
		}

		public ICommand SaveCommand => new MvxCommand(() =>
		{
			var final = FinalResult(FirstTestEpisodeViewModel.Result, SecondTestEpisodeViewModel.Result);
			if (final == null)
			{
				Dialogs.Alert("The tests give no final result yet");
				return;
			}
			var encounter = ClientEncounterViewModel.NewEncounter(_parameter.ClientId, _parameter.FormId);
			var tests = FirstTestEpisodeViewModel.Tests.Concat(SecondTestEpisodeViewModel.Tests).ToList();
			// Every test carries the new encounter's id before it is saved with it.
			tests.ForEach(t => t.EncounterId = encounter.Id);
			var records = new List<object> { encounter, new FinalTestResult { Id = Guid.NewGuid(), EncounterId = encounter.Id, Result = final } };
			// One call stores the encounter, then the final result, then the tests of episode 1
			// followed by those of episode 2.
			Data.Save(encounter.ClientId, records.Concat(tests).ToArray());
			Nav.Close(this);
		});

		public void GoBack() => Nav.Close(this);
	}

	public abstract class TestEpisodeViewModel : MvxViewModel
	{
		/// <summary>
		/// Set by the view. Add and Edit do nothing while unset, but TestViewModel calls
		/// CloseTestCommandAction without a check, so it must be set before a test is saved.
		/// </summary>
		public Action AddTestCommandAction { get; set; }
		public Action EditTestCommandAction { get; set; }
		public Action CloseTestCommandAction { get; set; }
		public abstract int Episode { get; }
		public ObservableCollection<TestResult> Tests { get; } = new ObservableCollection<TestResult>();
		public TestResult SelectedTest { get; private set; }
		/// <summary>
		/// The last test in collection order, or null when there is none; TestViewModel raises its
		/// change after each save.
		/// </summary>
		public string Result => Tests.LastOrDefault()?.Result;

		public ICommand AddTestCommand => new MvxCommand(() => AddTestCommandAction?.Invoke());
		public ICommand EditTestCommand => new MvxCommand<TestResult>(test =>
		{
			SelectedTest = test;
			EditTestCommandAction?.Invoke();
		});
	}

	public class FirstTestEpisodeViewModel : TestEpisodeViewModel
	{
		public override int Episode => 1;
	}

	public class SecondTestEpisodeViewModel : TestEpisodeViewModel
	{
		public override int Episode => 2;
	}

	public class TestViewModel : MvxViewModel
	{
		bool _editMode;

		/// <summary>
		/// Must be set before EditMode, whose setter reads Parent.SelectedTest.
		/// </summary>
		public TestEpisodeViewModel Parent { get; set; }
		public List<Lookup> Kits { get; } = Data.Lookups("Kit");
		public List<Lookup> Results { get; } = Data.Lookups("TestResult");
		public Lookup Kit { get; set; }
		public string LotNumber { get; set; }
		public Lookup Result { get; set; }

		/// <summary>
		/// True loads the parent's selected test to edit it; false starts a new one.
		/// </summary>
		public bool EditMode
		{
			get => _editMode;
			set
			{
				_editMode = value;
				// When not editing, test is null, so each lookup search looks for a null Display
				// and clears the field unless such a lookup exists. The setter raises no change
				// notifications.
				var test = value ? Parent.SelectedTest : null;
				Kit = Kits.FirstOrDefault(k => k.Display == test?.Kit);
				LotNumber = test?.LotNumber;
				Result = Results.FirstOrDefault(r => r.Display == test?.Result);
			}
		}

		public ICommand SaveCommand => new MvxCommand(() =>
		{
			if (Result == null)
			{
				Dialogs.Alert("Select a result");
				return;
			}
			// Editing changes the selected test in place; a new test gets a fresh id and this
			// episode's number.
			var test = EditMode ? Parent.SelectedTest : new TestResult { Id = Guid.NewGuid(), Episode = Parent.Episode };
			test.Kit = Kit?.Display;
			test.LotNumber = LotNumber;
			test.Result = Result.Display;
			Parent.Tests.Keep(test);
			// Result is computed from Tests, so its change is raised by hand on the parent.
			Parent.RaisePropertyChanged(nameof(Parent.Result));
			Parent.CloseTestCommandAction();
		});
	}

	public class LinkageViewModel : MvxViewModel<(Guid ClientId, Guid FormId)>
	{
		(Guid ClientId, Guid FormId) _parameter;
		Encounter _encounter;
		Linkage _linkage;

		public ReferralViewModel ReferralViewModel { get; }
		public LinkedToCareViewModel LinkedToCareViewModel { get; }

		public LinkageViewModel()
		{
			// Each tab gets this view model as Parent so that its Save can call back into Save
			// below.
			ReferralViewModel = new ReferralViewModel { Parent = this };
			LinkedToCareViewModel = new LinkedToCareViewModel { Parent = this };
		}

		public override void Prepare((Guid ClientId, Guid FormId) parameter) => _parameter = parameter;

		/// <summary>
		/// Writes a tab's fields into the encounter's one linkage record; the first save stores the encounter.
		/// </summary>
		internal void Save(Action<Linkage> write)
		{
			// Both are created on the first save and reused afterwards, so the two tabs write into
			// the same encounter and linkage record, and each save stores both again.
			_encounter = _encounter ?? ClientEncounterViewModel.NewEncounter(_parameter.ClientId, _parameter.FormId);
			_linkage = _linkage ?? new Linkage { Id = Guid.NewGuid(), EncounterId = _encounter.Id };
			write(_linkage);
			Data.Save(_encounter.ClientId, _encounter, _linkage);
			Dialogs.Toast("Saved");
		}

		public void GoBack() => Nav.Close(this);
	}

	public abstract class LinkageTabViewModel : MvxViewModel
	{
		public LinkageViewModel Parent { get; set; }
		public abstract string Title { get; }

		protected void Save(string date, string name, Action<Linkage, DateTime> write)
		{
			// Nothing is saved unless TryDate parses the text; the name only appears in the alert.
			if (TryDate(date, out var parsed))
				Parent.Save(l => write(l, parsed));
			else
				Dialogs.Alert($"{name} must be a date as yyyy-mm-dd");
		}
	}

	public class ReferralViewModel : LinkageTabViewModel
	{
		public override string Title => "REFERRAL";
		public string ReferredTo { get; set; }
		public string DatePromised { get; set; }

		public ICommand SaveCommand => new MvxCommand(() => Save(DatePromised, "Date promised", (l, date) =>
		{
			l.ReferredTo = ReferredTo;
			l.DatePromised = date;
		}));
	}

	public class LinkedToCareViewModel : LinkageTabViewModel
	{
		public override string Title => "LINKED TO CARE";
		public string Facility { get; set; }
		public string DateEnrolled { get; set; }
		public string CCCNumber { get; set; }

		public ICommand SaveCommand => new MvxCommand(() => Save(DateEnrolled, "Date enrolled", (l, date) =>
		{
			l.Facility = Facility;
			// A set DateEnrolled is what UserSummaryViewModel counts as linked.
			l.DateEnrolled = date;
			l.CCCNumber = CCCNumber;
		}));
	}
}

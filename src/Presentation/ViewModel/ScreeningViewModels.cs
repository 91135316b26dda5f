/*
 * Screens for screening and tracing a family member or partner of an index client, opened with the
 * pair (client id, member id). ScreeningViewModel edits one Screening row for the pair, made if
 * absent, and saves it on SaveCommand. TracingViewModel keeps the pair's traces in an observable
 * list that TraceViewModel dialogs add to or edit in memory; only the tracing screen's SaveCommand
 * writes that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Events;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.ViewModel
{
	/// <summary>
	/// The screening of one family member or partner of an index client.
	/// </summary>
	public abstract class ScreeningViewModel : MvxViewModel<(Guid ClientId, Guid MemberId)>
	{
		/// <summary>
		/// Either the stored screening for the pair or a new unsaved one; the date setters write
		/// straight into it.
		/// </summary>
		protected Screening Screening;

		public event EventHandler<ChangedDateEvent> ChangedScreeningDate;
		public event EventHandler<ChangedDateEvent> ChangedBookingDate;
		public Client Member { get; private set; }
		public List<Lookup> HivStatuses { get; } = Data.Lookups("HivStatus");
		public List<Lookup> Eligibilities { get; } = Data.Lookups("Eligibility");
		public Lookup HivStatus { get; set; }
		public Lookup Eligibility { get; set; }
		public string Remarks { get; set; }
		public string ScreeningDate => $"{Screening.ScreeningDate:yyyy-MM-dd}";
		public string BookingDate => $"{Screening.BookingDate:yyyy-MM-dd}";

		/// <summary>
		/// Takes the picked date back; the carried Id is not checked, and only the date is used.
		/// </summary>
		public TraceDateDTO SelectedScreeningDate
		{
			set
			{
				Screening.ScreeningDate = value.Date;
				RaisePropertyChanged(nameof(ScreeningDate));
			}
		}

		public TraceDateDTO SelectedBookingDate
		{
			set
			{
				Screening.BookingDate = value.Date;
				RaisePropertyChanged(nameof(BookingDate));
			}
		}

		public override void Prepare((Guid ClientId, Guid MemberId) parameter)
		{
			Member = Db.Find<Client>(parameter.MemberId);
			// A pair with no screening yet gets a new one dated today, stored only when saved.
			Screening = Db.Table<Screening>().FirstOrDefault(s => s.ClientId == parameter.ClientId && s.MemberId == parameter.MemberId)
				?? new Screening { Id = Guid.NewGuid(), ClientId = parameter.ClientId, MemberId = parameter.MemberId, ScreeningDate = DateTime.Today, BookingDate = DateTime.Today };
			// Selections are found by Display text; a stored value with no matching lookup leaves
			// null.
			HivStatus = HivStatuses.FirstOrDefault(l => l.Display == Screening.HivStatus);
			Eligibility = Eligibilities.FirstOrDefault(l => l.Display == Screening.Eligibility);
			Remarks = Screening.Remarks;
		}

		public ICommand ScreeningDateCommand => new MvxCommand(() => ChangedScreeningDate?.Invoke(this, new ChangedDateEvent(Screening.Id, Screening.ScreeningDate)));
		public ICommand BookingDateCommand => new MvxCommand(() => ChangedBookingDate?.Invoke(this, new ChangedDateEvent(Screening.Id, Screening.BookingDate)));

		/// <summary>
		/// Copies the selections back, null where nothing is chosen, and saves in one transaction
		/// that also marks the index client as not pushed.
		/// </summary>
		public ICommand SaveCommand => new MvxCommand(() =>
		{
			Screening.HivStatus = HivStatus?.Display;
			Screening.Eligibility = Eligibility?.Display;
			Screening.Remarks = Remarks;
			Data.Save(Screening.ClientId, Screening);
			Nav.Close(this);
		});
	}

	public class MemberScreeningViewModel : ScreeningViewModel
	{
	}

	public class PartnerScreeningViewModel : ScreeningViewModel
	{
		public List<Lookup> YesNo { get; } = Data.Lookups("YesNo");

		/// <summary>
		/// Reads and writes the screening directly, so the choice is stored with the rest on save.
		/// </summary>
		public Lookup PnsAccepted
		{
			get => YesNo.FirstOrDefault(l => l.Display == Screening.PnsAccepted);
			set => Screening.PnsAccepted = value?.Display;
		}
	}

	/// <summary>
	/// The traces of one family member or partner of an index client.
	/// </summary>
	public abstract class TracingViewModel : MvxViewModel<(Guid ClientId, Guid MemberId)>
	{
		(Guid ClientId, Guid MemberId) _pair;

		/// <summary>
		/// Callbacks set from outside: the Add and Edit commands invoke the first two, and the
		/// trace dialog's save invokes the third.
		/// </summary>
		public Action AddTraceCommandAction { get; set; }
		public Action EditTraceCommandAction { get; set; }
		public Action CloseTraceCommandAction { get; set; }
		public Client Member { get; private set; }
		public ObservableCollection<Trace> Traces { get; private set; }
		public Trace SelectedTrace { get; private set; }

		public override void Prepare((Guid ClientId, Guid MemberId) parameter)
		{
			_pair = parameter;
			Member = Db.Find<Client>(parameter.MemberId);
			Traces = new ObservableCollection<Trace>(Db.Table<Trace>().Where(t => t.ClientId == parameter.ClientId && t.MemberId == parameter.MemberId).OrderBy(t => t.Date));
		}

		/// <summary>
		/// Not added to Traces here; TraceViewModel.SaveCommand adds it through Keep.
		/// </summary>
		internal Trace NewTrace() => new Trace { Id = Guid.NewGuid(), ClientId = _pair.ClientId, MemberId = _pair.MemberId };

		public ICommand AddTraceCommand => new MvxCommand(() => AddTraceCommandAction?.Invoke());
		public ICommand EditTraceCommand => new MvxCommand<Trace>(trace =>
		{
			// Set before the callback, so a dialog switched to edit mode reads this trace.
			SelectedTrace = trace;
			EditTraceCommandAction?.Invoke();
		});

		public ICommand SaveCommand => new MvxCommand(() =>
		{
			// Writes every trace in the list, edited or not; InsertOrReplace keeps one row per Id.
			Data.Save(_pair.ClientId, Traces.ToArray());
			Nav.Close(this);
		});
	}

	public class MemberTracingViewModel : TracingViewModel
	{
	}

	public class PartnerTracingViewModel : TracingViewModel
	{
	}

	/// <summary>
	/// The dialog for one trace of its parent's.
	/// </summary>
	public abstract class TraceViewModel : MvxViewModel
	{
		bool _editMode;

		/// <summary>
		/// Must be set before EditMode, whose setter reads Parent.SelectedTrace.
		/// </summary>
		public TracingViewModel Parent { get; set; }
		public List<Lookup> Modes { get; } = Data.Lookups("TraceMode");
		public List<Lookup> Outcomes { get; } = Data.Lookups("TraceOutcome");
		public string Date { get; set; }
		public Lookup Mode { get; set; }
		public Lookup Outcome { get; set; }

		/// <summary>
		/// True loads the parent's selected trace to edit it; false starts a new one, dated today.
		/// </summary>
		public bool EditMode
		{
			get => _editMode;
			set
			{
				_editMode = value;
				var trace = value ? Parent.SelectedTrace : null;
				// The edited trace's date, or today's for a new one, as yyyy-MM-dd text.
				Date = $"{trace?.Date ?? DateTime.Today:yyyy-MM-dd}";
				Mode = Modes.FirstOrDefault(l => l.Display == trace?.Mode);
				Outcome = Outcomes.FirstOrDefault(l => l.Display == trace?.Outcome);
			}
		}

		public ICommand SaveCommand => new MvxCommand(() =>
		{
			// The text must parse as yyyy-MM-dd, or nothing changes.
			if (!TryDate(Date, out var date))
			{
				Dialogs.Alert("The date must be yyyy-mm-dd");
				return;
			}
			// Editing changes the selected object in place, and Keep finds it by reference and
			// sets it back at its index, while a new trace is appended; nothing is stored until
			// the tracing screen saves.
			var trace = EditMode ? Parent.SelectedTrace : Parent.NewTrace();
			trace.Date = date;
			trace.Mode = Mode?.Display;
			trace.Outcome = Outcome?.Display;
			Parent.Traces.Keep(trace);
			Parent.CloseTraceCommandAction();
		});
	}

	public class PersonTraceViewModel : TraceViewModel
	{
	}

	public class PartnerTraceViewModel : TraceViewModel
	{
	}
}

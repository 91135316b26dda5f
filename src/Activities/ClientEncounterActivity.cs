/*
 * Hosts the client encounter form and turns the view model's ChangedDate requests into a date
 * picker dialog. The picked date is handed back as a TraceDateDTO tagged with the Id of the field
 * that asked. Rotation, screen-size and keyboard changes are handled in place, so OnCreate and its
 * event subscription do not run again on those changes.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.OS;
using LiveHTS.Presentation.ViewModel;
using LiveHTS.Presentation;
using LiveHTS.Presentation.Events;
using LiveHTS.Droid.Fragments;
using LiveHTS.Droid.Views;
using Acr.UserDialogs;
using LiveHTS.Presentation.DTO;
using LiveHTS.Droid.Custom;
using LiveHTS.Presentation.Transformers;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Client Encounter",
		LaunchMode=LaunchMode.SingleTop,
		WindowSoftInputMode=SoftInput.AdjustPan,
		ParentActivity = typeof(DashboardActivity),
		 ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class ClientEncounterActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<ClientEncounterViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ClientEncounterActivity);
			ViewModel.ChangedDate += ViewModel_ChangedDate;
			// The list's scroll events go to an ObsRecyclerListener built with this activity.
			FindViewById<ListView>(Resource.Id.listView).SetOnScrollListener (new ObsRecyclerListener (this));
		}


		/// <summary>
		/// The picker opens at e.Date. time.Date drops the time of day, so a pick at 14:30 on a day
		/// is stored as midnight of that day.
		/// </summary>
		void ViewModel_ChangedDate (object sender, ChangedDateEvent e)
		{
			DatePickerFragment frag = DatePickerFragment.NewInstance(delegate(DateTime time) {
				ViewModel.SelectedDate = new TraceDateDTO(e.Id,time.Date);
			}, e.Date);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// Back is handled by the view model instead of base, so this activity is not finished by
		/// default.
		/// </summary>
		public override void OnBackPressed ()
		{
			ViewModel.GoBack ();
		}

	}
}

/*
 * Hosts partner screening and answers two view model events, one for the screening date and one
 * for the booking date, with a date picker each. A picked date goes back into the matching
 * property as a TraceDateDTO carrying the event's Id. The two handlers differ only in the property
 * they set.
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
		Label = "Partner Screening",
		LaunchMode=LaunchMode.SingleTop,
		WindowSoftInputMode=SoftInput.AdjustPan,
		 ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class PartnerScreeningActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<PartnerScreeningViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.PartnerScreeningActivity);
			ViewModel.ChangedScreeningDate += ViewModel_ChangedScreeningDate;
			ViewModel.ChangedBookingDate += ViewModel_ChangedBookingDate;
		}

		/// <summary>
		/// The picker opens at e.Date. time.Date drops the clock part, so 09:15 on a day is stored
		/// as that day at midnight in SelectedScreeningDate.
		/// </summary>
		void ViewModel_ChangedScreeningDate (object sender, ChangedDateEvent e)
		{
			DatePickerFragment frag = DatePickerFragment.NewInstance(delegate(DateTime time) {
				ViewModel.SelectedScreeningDate = new TraceDateDTO(e.Id,time.Date);
			}, e.Date);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// Mirrors the screening handler but writes SelectedBookingDate. Both pickers are shown
		/// under the same DatePickerFragment.TAG.
		/// </summary>
		void ViewModel_ChangedBookingDate (object sender, ChangedDateEvent e)
		{
			DatePickerFragment frag = DatePickerFragment.NewInstance(delegate(DateTime time) {
				ViewModel.SelectedBookingDate = new TraceDateDTO(e.Id,time.Date);
			}, e.Date);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}
	}
}

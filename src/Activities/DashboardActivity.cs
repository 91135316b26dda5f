/*
 * Builds the client dashboard as a tabbed pager over four child view models held by
 * DashboardViewModel: encounters, family members, partners and summary. Each page is a
 * FragmentInfo that pairs a tab title, a fragment type and the view model that fragment binds to.
 * The caching state pager adapter creates the fragments from these entries. Back presses go to the
 * view model.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.OS;

using LiveHTS.Presentation.Events;
using LiveHTS.Presentation.ViewModel;
using LiveHTS.Droid.Fragments;
using LiveHTS.Droid.Custom;
using LiveHTS.Droid.Views;
using LiveHTS.Presentation;
using Acr.UserDialogs;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Transformers;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;

using MvvmCross.Droid.Support.V4;
using com.refractored;


namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Client Dashboard",
		ParentActivity = typeof(AppDashboardActivity),
		LaunchMode=LaunchMode.SingleTop,
		ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class DashboardActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<DashboardViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.DashboardActivity);

			var viewPager = FindViewById<ViewPager>( Resource.Id.viewPager );

			// Tabs follow insertion order, so encounters come first and summary last. Reordering
			// the Add calls reorders the tabs.
			var items = new List<MvxCachingFragmentStatePagerAdapter.FragmentInfo> ();

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.EncounterViewModel.Title,
				typeof(EncounterFragment),
				ViewModel.EncounterViewModel
			));

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.FamilyMemberViewModel.Title,
				typeof(FamilyMemberFragment),ViewModel.FamilyMemberViewModel
			));

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.PartnerViewModel.Title,
				typeof(PartnerFragment),
				ViewModel.PartnerViewModel
			));

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.SummaryViewModel.Title,
				typeof(SummaryFragment),ViewModel.SummaryViewModel
			));



			// The adapter takes SupportFragmentManager because the page fragments come from the
			// support library.
			viewPager.Adapter = new MvxCachingFragmentStatePagerAdapter(this, SupportFragmentManager, items);

			var tabs = FindViewById<PagerSlidingTabStrip>( Resource.Id.tabs );

			// The strip reads its titles from the pager's adapter, so it is attached only after
			// the adapter is set.
			tabs.SetViewPager( viewPager );

		}

		/// <summary>
		/// Back is routed to the view model, and base is not called.
		/// </summary>
		public override void OnBackPressed ()
		{
			ViewModel.GoBack ();
		}


	}
}

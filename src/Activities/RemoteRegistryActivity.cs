/*
 * Shows the remote registry as two tabs, cohorts and remote search, backed by child view models of
 * RemoteRegistryViewModel. The setup builds a FragmentInfo list, hands it to a caching state pager
 * adapter and binds the tab strip to the pager. Back is left to the default behaviour, so the
 * activity is simply finished.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.OS;

using LiveHTS.Presentation.ViewModel;
using LiveHTS.Droid.Fragments;
using LiveHTS.Droid.Views;
using Acr.UserDialogs;
using LiveHTS.Presentation.Events;
using LiveHTS.Droid.Custom;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Transformers;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;
using MvvmCross.Droid.Support.V4;
using com.refractored;




namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Remote Registry",
		ParentActivity=typeof(AppDashboardActivity),
		LaunchMode=LaunchMode.SingleTop,
		WindowSoftInputMode=SoftInput.StateHidden
	)]			
	public class RemoteRegistryActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<RemoteRegistryViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.RemoteRegistryActivity);

			var viewPager = FindViewById<ViewPager>( Resource.Id.viewPager );

			// Cohorts is added first, so it is the opening tab.
			var items = new List<MvxCachingFragmentStatePagerAdapter.FragmentInfo> ();

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.CohortViewModel.Title,
				typeof(CohortFragment),
				ViewModel.CohortViewModel
			));

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.RemoteSearchViewModel.Title,
				typeof(RemoteSearchFragment),ViewModel.RemoteSearchViewModel
			));

			// The adapter creates each fragment from its type and binds it to the paired view
			// model.
			viewPager.Adapter = new MvxCachingFragmentStatePagerAdapter(this, SupportFragmentManager, items);

			var tabs = FindViewById<PagerSlidingTabStrip>( Resource.Id.tabs );

			// The strip needs the adapter in place, so it is bound last.
			tabs.SetViewPager( viewPager );
		}
	}
}

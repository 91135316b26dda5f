/*
 * Shows client linkage as two tabs, referral and linked-to-care, each backed by a child view model
 * of LinkageViewModel. It follows the same pager setup as the dashboard: build a FragmentInfo
 * list, give it to a caching state pager adapter, then bind the tab strip. The soft keyboard pans
 * the window, and back presses go to the view model.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V4.View;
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
using MvvmCross.Droid.Support.V4;
using com.refractored;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Client Linkage",
		ParentActivity = typeof(DashboardActivity),
		LaunchMode=LaunchMode.SingleTop,
		WindowSoftInputMode=SoftInput.AdjustPan,
		 ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class LinkageActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxCachingFragmentCompatActivity<LinkageViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.LinkageActivity);
			var viewPager = FindViewById<ViewPager>( Resource.Id.viewPager );

			// Referral is added first, so it is the opening tab, and linked-to-care is second.
			var items = new List<MvxCachingFragmentStatePagerAdapter.FragmentInfo> ();

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.ReferralViewModel.Title,
				typeof(ReferralFragment),
				ViewModel.ReferralViewModel
			));

			items.Add (new MvxCachingFragmentStatePagerAdapter.FragmentInfo(
				ViewModel.LinkedToCareViewModel.Title,
				typeof(LinkedToCareFragment),ViewModel.LinkedToCareViewModel
			));

			// The adapter creates each fragment type on demand and binds it to the paired view
			// model.
			viewPager.Adapter = new MvxCachingFragmentStatePagerAdapter(this, SupportFragmentManager, items);

			var tabs = FindViewById<PagerSlidingTabStrip>( Resource.Id.tabs );

			// The strip takes its tabs from the adapter just assigned, so this must come after it.
			tabs.SetViewPager( viewPager );
		}

		/// <summary>
		/// Back calls GoBack on the view model instead of base.
		/// </summary>
		public override void OnBackPressed ()
		{
			ViewModel.GoBack ();
		}
	}
}

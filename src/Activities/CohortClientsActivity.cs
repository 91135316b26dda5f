/*
 * Lists the clients of a cohort under AppDashboardActivity. The keyboard starts hidden, and a
 * floating action button sits over the list.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using LiveHTS.Presentation.ViewModel;
using com.refractored.fab;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Cohort Clients",
		ParentActivity=typeof(AppDashboardActivity), 
		LaunchMode=LaunchMode.SingleTop,
		WindowSoftInputMode=SoftInput.StateHidden
	 )]			
	public class CohortClientsActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<CohortClientsViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CohortClientsActivity);
			var list = FindViewById<ListView>(Resource.Id.listView);
			FloatingActionButton fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
			// Attaching the button to the list lets the fab library react to the list's scrolling.
			// Both ids must be in the inflated layout, because a missing view comes back as null
			// and this call would throw.
			fab.AttachToListView (list);
		}
		

	}
}

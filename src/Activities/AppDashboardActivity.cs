/*
 * Shows the app dashboard bound to AppDashboardViewModel. SingleTop reuses an instance already at
 * the top of the task instead of stacking a second one.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Dashboard",
		LaunchMode=LaunchMode.SingleTop
	 )]			
	public class AppDashboardActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<AppDashboardViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.AppDashboardActivity);

		}

		/// <summary>
		/// Back goes to ViewModel.Quit without calling base, so the framework does not finish this
		/// screen itself.
		/// </summary>
		public override void OnBackPressed ()
		{
			ViewModel.Quit ();
		}
	}
}

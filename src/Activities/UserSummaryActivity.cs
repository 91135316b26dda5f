/*
 * Shows user stats bound to UserSummaryViewModel, with AppDashboardActivity as its parent, a
 * hidden keyboard on entry and SingleTop reuse.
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
		Label = "Stats",
		ParentActivity = typeof(AppDashboardActivity),
		WindowSoftInputMode = SoftInput.StateHidden, 
		LaunchMode=LaunchMode.SingleTop
	 )]			
	public class UserSummaryActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<UserSummaryViewModel>
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.UserSummaryActivity);
		}
	}
}

/*
 * Shows one client's dashboard bound to ClientDashboardViewModel, reusing a top-of-task instance
 * because of SingleTop.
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
		Label = "Client Dashboard",
		LaunchMode=LaunchMode.SingleTop
	 )]			
	public class ClientDashboardActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<ClientDashboardViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.ClientDashboard);
		}
			
		/// <summary>
		/// Back returns to the registry through the view model. Base is not called, so Android's
		/// default finishing is skipped.
		/// </summary>
		public override void OnBackPressed ()
		{
			ViewModel.ShowRegistry ();
		}
	}
}

/*
 * Shows the stand-by screen bound to StandByViewModel. NoHistory keeps it off the back stack.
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
		Label = "StandBy",NoHistory=true
	 )]			
	public class StandByActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<StandByViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.StandByActivity);

		}
	}
}

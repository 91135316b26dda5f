/*
 * Shows the push-data screen bound to PushDataViewModel. Orientation, screen-size and keyboard
 * changes are handled without recreating the activity.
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
		Label = "Push Data",
		ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class PushDataActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<PushDataViewModel>
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.PushDataActivity);
		}
	}
}

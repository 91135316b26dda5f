/*
 * Runs initial setup bound to SetupWizardViewModel and passes it the device's serial, model and
 * manufacturer after the layout is set. NoHistory keeps it off the back stack.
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
		Label = "Initial Setup",
		NoHistory=true,
		ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class SetupWizardActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<SetupWizardViewModel>
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.SetupWizardActivity);
			ViewModel.LoadDeviceInfo(Build.Serial,Build.Model,Build.Manufacturer);
		}
	}
}

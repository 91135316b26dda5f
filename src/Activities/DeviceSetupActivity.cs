/*
 * Shows device setup bound to DeviceViewModel and feeds it this device's hardware identity once
 * the layout exists.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using LiveHTS.Presentation.ViewModel;
using MvvmCross.Platform;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Device Setup",
		ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class DeviceSetupActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<DeviceViewModel>
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.DeviceSetupActivity);
			// Serial, model and manufacturer are read from Build and passed in that order.
			ViewModel.LoadDeviceInfo(Build.Serial,Build.Model,Build.Manufacturer);
		}
	}
}

/*
 * Shows sign-in, first passing the device identity and then the app's version name to
 * SignInViewModel. Back quits through the view model.
 */
using Android.Content.PM;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Views;

using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;

using LiveHTS.Droid.Views;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Activities
{
	[Activity(
		Label = "Sign In",
		WindowSoftInputMode=SoftInput.StateHidden
	)]
	public class SignInActivity :MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<SignInViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.SignInActivity);
			ViewModel.LoadDeviceInfo(Android.OS.Build.Serial,Android.OS.Build.Model,Android.OS.Build.Manufacturer);
			// Any exception from reading the version is swallowed, so sign-in still opens and only
			// the version is left unset.
			try{
				ShowVersion ();
			}catch{}
		}

		public override void OnBackPressed ()
		{
			ViewModel.Quit ();
		}

		private void ShowVersion()
		{
			// Reads versionName from this package's own PackageInfo, with flags 0, through the
			// application context.
			ViewModel.LoadVersion (Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Android.App.Application.Context.ApplicationContext.PackageName, 0).VersionName);
		}

	}
}

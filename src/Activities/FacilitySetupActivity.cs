/*
 * Shows facility setup bound to PracticeViewModel, inflating its layout after the base class has
 * created and attached the view model. Orientation, screen-size and keyboard changes are handled
 * without recreating the activity.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LiveHTS.Presentation.ViewModel;
using MvvmCross.Core.ViewModels;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "FacilitySetupActivity",
		ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class FacilitySetupActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<PracticeViewModel>
	{

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.FacilitySetupActivity);
		}
	}
}

/*
 * Entry screen bound to MainViewModel. Unlike the other screens it derives from plain MvxActivity
 * rather than the AppCompat variant, and it only inflates its layout.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;

using MvvmCross.Core.Navigation;
using MvvmCross.Platform;


using LiveHTS.Presentation.Utility;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Activities
{
	[Activity(
		Label = "LiveHTS")]
	public class MainActivity : MvvmCross.Droid.Views.MvxActivity<MainViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.MainActivity);

		}
	}
}

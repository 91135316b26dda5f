/*
 * Shows client registration bound to ClientRegistrationViewModel. NoHistory keeps it off the back
 * stack once left, and its base is the caching-fragment activity rather than the plain AppCompat
 * one.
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
		Label = "Registration",
		NoHistory=true,ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class ClientRegistrationActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxCachingFragmentCompatActivity<ClientRegistrationViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			
			SetContentView(Resource.Layout.ClientRegistrationActivity);
		}
	}
}

/*
 * Shows a client's relationships with ClientDashboardActivity declared as its parent. NoHistory
 * drops it from the back stack once the user leaves, and rotation or keyboard changes do not
 * recreate it.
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
		ParentActivity=typeof(ClientDashboardActivity), 
		Label = "Registry",NoHistory=true,ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class ClientRelationshipsActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxAppCompatActivity<ClientRelationshipsViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			
			SetContentView(Resource.Layout.ClientRelationshipsActivity);
		}
	}
}

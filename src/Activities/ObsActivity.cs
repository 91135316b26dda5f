/*
 * Hosts the observation screen bound to ObsViewModel and, on restore, hands saved Mvx state back
 * to the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;

using MvvmCross.Platform;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;

using LiveHTS.Presentation.ViewModel;
using MvvmCross.Platform.Platform;

namespace LiveHTS.Droid.Activities
{
	[Activity(
		Label = "LiveHTS"

	)]
	public class ObsActivity : MvxActivity<ObsViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ObsActivity);
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			// The converter is looked up through Mvx. Without one only a warning is logged, and
			// with a null bundle nothing is read.
			IMvxSavedStateConverter converter;
			if (!Mvx.TryResolve(out converter))
			{
				MvxTrace.Warning("Saved state converter not available - saving state will be hard");
			}
			else if (savedInstanceState != null)
			{
				var savedState = converter.Read(savedInstanceState);
				ViewModel.ReloadState(savedState);
			}

			// The view model is reloaded before the base class restores the rest of the saved
			// state.
			base.OnRestoreInstanceState(savedInstanceState);
		}
	}
}

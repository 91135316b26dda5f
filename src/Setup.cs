/*
 * Android startup for MvvmCross: registers the settings plugin's Android ISettings as a singleton,
 * then creates the shared Presentation App.
 */
using Android.Content;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;

namespace LiveHTS.Droid
{
	public class Setup : MvxAndroidSetup
	{
		public Setup(Context applicationContext) : base(applicationContext)
		{
		}

		protected override IMvxApplication CreateApp()
		{
			// The settings plugin's Android part.
			Mvx.RegisterSingleton<ISettings>(new Cheesebaron.MvxPlugins.Settings.Droid.Settings());
			return new Presentation.App();
		}
	}
}

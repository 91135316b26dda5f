/*
 * Registers one shared Database, Session and ServerClient in the IoC container, where Services
 * resolves them, then starts on MainViewModel.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using LiveHTS.Presentation.Utility;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Presentation
{
	public class App : MvxApplication
	{
		public override void Initialize()
		{
			Mvx.RegisterSingleton(new Database());
			Mvx.RegisterSingleton(new Session());
			Mvx.RegisterSingleton(new ServerClient());
			RegisterAppStart<MainViewModel>();
		}
	}
}

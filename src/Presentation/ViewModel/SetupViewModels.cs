/*
 * Handles first run and sign-in. MainViewModel checks the stored server URL and practice, then
 * opens either the setup wizard or sign-in. In the wizard, the device is registered first.
 * StandByViewModel then pulls from the server, and PracticeViewModel stores the chosen practice
 * and moves on to sign-in, which looks up a local User row and opens the dashboard. These steps
 * share the ServerUrl and Practice settings and UserSession.User. The dashboard can also reopen
 * DeviceViewModel and PracticeViewModel outside the wizard, where they close instead of moving on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using LiveHTS.Presentation.DTO;
using LiveHTS.Presentation.Utility;
using static LiveHTS.Presentation.Utility.Services;

namespace LiveHTS.Presentation.ViewModel
{
	public class MainViewModel : MvxViewModel
	{
		public override async void ViewAppearing()
		{
			// The default "" and a stored empty string look alike here, so both settings must be
			// non-empty to skip setup.
			if (Settings.GetValue(SettingsKeys.ServerUrl, "") == "" || Settings.GetValue(SettingsKeys.Practice, "") == "")
				await Nav.Navigate<SetupWizardViewModel>();
			else
				await Nav.Navigate<SignInViewModel>();
			// Runs after either navigation, so this view model is closed whichever branch was
			// taken.
			await Nav.Close(this);
		}
	}

	public abstract class DeviceInfoViewModel : MvxViewModel
	{
		public string Serial { get; set; }
		public string Model { get; set; }
		public string Manufacturer { get; set; }

		public void LoadDeviceInfo(string serial, string model, string manufacturer)
		{
			Serial = serial;
			Model = model;
			Manufacturer = manufacturer;
			// The three properties are plain auto-properties, so one notification for all of them
			// tells the view to reread them.
			RaiseAllPropertiesChanged();
		}
	}

	public class DeviceViewModel : DeviceInfoViewModel
	{
		/// <summary>
		/// Read once when the view model is built; an edited value goes back to Settings only after
		/// a successful registration.
		/// </summary>
		public string ServerUrl { get; set; } = Settings.GetValue(SettingsKeys.ServerUrl, "");

		public ICommand SaveCommand => new MvxAsyncCommand(async () =>
		{
			try
			{
				await Server.RegisterDevice(ServerUrl, new { Serial, Model, Manufacturer });
			}
			catch (Exception e) when (Unreachable(e))
			{
				AlertUnreachable(e);
				return;
			}
			Settings.AddOrUpdateValue(SettingsKeys.ServerUrl, ServerUrl);
			await Saved();
		});

		/// <summary>
		/// Called after the URL is saved: here it alerts and closes, while SetupWizardViewModel
		/// overrides it to continue to StandByViewModel.
		/// </summary>
		protected virtual async Task Saved()
		{
			Dialogs.Alert("Device saved");
			await Nav.Close(this);
		}
	}

	public class SetupWizardViewModel : DeviceViewModel
	{
		protected override Task Saved() => Nav.Navigate<StandByViewModel>();
	}

	public class StandByViewModel : MvxViewModel
	{
		string _message = "Getting practices and users from the server...";

		public string Message
		{
			get => _message;
			set => SetProperty(ref _message, value);
		}

		public override async void ViewAppearing()
		{
			try
			{
				var meta = await Server.Pull();
				Message = $"{meta} pulled";
			}
			catch (Exception e)
			{
				Message = $"Pulling from the server failed: {e.Message}";
				return;
			}
			await Nav.Navigate<PracticeViewModel>();
		}
	}

	public class PracticeViewModel : MvxViewModel
	{
		/// <summary>
		/// Read from the local table once, at construction, so it reflects that table as it was
		/// when this view model was built.
		/// </summary>
		public List<Practice> Practices { get; } = Db.Table<Practice>().ToList();
		public Practice SelectedPractice { get; set; }

		public ICommand SaveCommand => new MvxCommand(async () =>
		{
			if (SelectedPractice == null)
			{
				Dialogs.Alert("Select a practice");
				return;
			}
			Settings.AddOrUpdateValue(SettingsKeys.Practice, SelectedPractice.Id.ToString());
			// With no signed-in user (the wizard path) sign-in opens next; from the dashboard a
			// user exists and the view only closes.
			if (UserSession.User == null)
				await Nav.Navigate<SignInViewModel>();
			await Nav.Close(this);
		});
	}

	public class SignInViewModel : DeviceInfoViewModel
	{
		public string Version { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }

		public void LoadVersion(string version)
		{
			Version = version;
			RaisePropertyChanged(nameof(Version));
		}

		public ICommand SignInCommand => new MvxCommand(async () =>
		{
			// UserName and Password must both equal a stored row's values; no match gives null and
			// an alert.
			var user = Db.Table<User>().FirstOrDefault(u => u.UserName == UserName && u.Password == Password);
			if (user == null)
			{
				Dialogs.Alert("Wrong username or password");
				return;
			}
			UserSession.User = user;
			await Nav.Navigate<AppDashboardViewModel>();
			await Nav.Close(this);
		});

		public ICommand SetupCommand => new MvxCommand(() => Nav.Navigate<SetupWizardViewModel>());

		public void Quit() => Nav.Close(this);
	}

	public class AppDashboardViewModel : MvxViewModel
	{
		static readonly Dictionary<string, Type> _modules = new Dictionary<string, Type>
		{
			["Registry"] = typeof(RegistryViewModel),
			["Remote Registry"] = typeof(RemoteRegistryViewModel),
			["Pull Data"] = typeof(PullDataViewModel),
			["Push Data"] = typeof(PushDataViewModel),
			["Stats"] = typeof(UserSummaryViewModel),
			["Device Setup"] = typeof(DeviceViewModel),
			["Facility Setup"] = typeof(PracticeViewModel)
		};

		public string UserName => UserSession.User?.FullName;
		public List<string> Modules => _modules.Keys.ToList();
		/// <summary>
		/// The command argument must be one of the keys listed in Modules; any other label throws
		/// KeyNotFoundException.
		/// </summary>
		public ICommand ShowModuleCommand => new MvxCommand<string>(module => Nav.Navigate(_modules[module]));

		public void Quit() => Nav.Close(this);
	}

	public class PullDataViewModel : MvxViewModel
	{
		string _message;

		public string Message
		{
			get => _message;
			set => SetProperty(ref _message, value);
		}

		public ICommand PullCommand => new MvxAsyncCommand(async () =>
		{
			try
			{
				var meta = await Server.Pull();
				Message = $"{meta} pulled";
			}
			catch (Exception e) when (Unreachable(e))
			{
				AlertUnreachable(e);
			}
		});
	}
}

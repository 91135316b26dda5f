// Stand-in for MvvmCross 5's core: IoC, view models, commands, navigation and the application.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;

namespace MvvmCross.Platform
{
	public static class Mvx
	{
		static Dictionary<Type, Func<object>> map = new Dictionary<Type, Func<object>>();
		internal static void Reset() => map = new Dictionary<Type, Func<object>>();
		public static void RegisterSingleton<TInterface>(TInterface instance) => map[typeof(TInterface)] = () => instance;
		public static void RegisterType<TInterface, TType>() where TType : TInterface => map[typeof(TInterface)] = () => IocConstruct(typeof(TType));
		/// <summary>
		/// An unregistered type throws KeyNotFoundException here, where MvvmCross throws its own
		/// resolve exception.
		/// </summary>
		public static T Resolve<T>() => (T)map[typeof(T)]();
		public static bool TryResolve<T>(out T resolved)
		{
			resolved = map.TryGetValue(typeof(T), out var make) ? (T)make() : default;
			return map.ContainsKey(typeof(T));
		}
		public static object IocConstruct(Type type)
		{
			var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
			return ctor.Invoke(ctor.GetParameters().Select(p => map[p.ParameterType]()).ToArray());
		}
	}
}

namespace MvvmCross.Platform.Platform
{
	public static class MvxTrace { public static void Warning(string message) => Console.Error.WriteLine(message); }
}

namespace MvvmCross.Core.ViewModels
{
	public interface IMvxViewModel { }
	public interface IMvxBundle { IDictionary<string, string> Data { get; } }
	public class MvxBundle : IMvxBundle { public IDictionary<string, string> Data { get; } = new Dictionary<string, string>(); }

	public interface IMvxApplication { void Initialize(); }
	public class MvxApplication : IMvxApplication
	{
		internal Type StartType;
		public virtual void Initialize() { }
		protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel => StartType = typeof(TViewModel);
	}

	public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		public void RaiseAllPropertiesChanged() => RaisePropertyChanged(string.Empty);
		public void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			if (Equals(storage, value)) return false;
			storage = value;
			RaisePropertyChanged(propertyName);
			return true;
		}
	}

	public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
	{
		public virtual Task Initialize() => Task.CompletedTask;
		public virtual void ViewAppearing() { }
		public virtual void SaveStateToBundle(IMvxBundle bundle) { }
	}

	public abstract class MvxViewModel<TParameter> : MvxViewModel
	{
		public abstract void Prepare(TParameter parameter);
	}

	public class MvxCommand : ICommand
	{
		readonly Action<object> execute;
		public MvxCommand(Action execute) => this.execute = _ => execute();
		protected MvxCommand(Action<object> execute) => this.execute = execute;
		public event EventHandler CanExecuteChanged;
		/// <summary>
		/// CanExecute always gives true and CanExecuteChanged is never raised, whereas MvvmCross
		/// commands can take a canExecute check.
		/// </summary>
		public bool CanExecute(object parameter) => true;
		public void Execute(object parameter) => execute(parameter);
	}

	public class MvxCommand<T> : MvxCommand
	{
		public MvxCommand(Action<T> execute) : base(p => execute((T)p)) { }
	}

	public class MvxAsyncCommand : MvxCommand
	{
		public MvxAsyncCommand(Func<Task> execute) : base(async _ => await execute()) { }
	}
}

namespace MvvmCross.Core.Navigation
{
	public interface IMvxNavigationService
	{
		Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;
		Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel;
		Task Navigate(Type viewModelType);
		Task<bool> Close(IMvxViewModel viewModel);
	}

	class MvxNavigationService : IMvxNavigationService
	{
		public Task Navigate<TViewModel>() where TViewModel : IMvxViewModel => Navigate(typeof(TViewModel));
		public Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel => Watch(Show(typeof(TViewModel), new object[] { param }));
		public Task Navigate(Type viewModelType) => Watch(Show(viewModelType, null));
		public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(Android.Device.Current.Close(viewModel));

		// Keeps the device's loop busy until the navigation is done, whether or not its caller awaits it.
		static Task Watch(Task navigation)
		{
			async void Wait() => await navigation;
			Wait();
			return navigation;
		}

		static async Task Show(Type type, object[] param)
		{
			var viewModel = (MvxViewModel)MvvmCross.Platform.Mvx.IocConstruct(type);
			if (param != null) type.GetMethod("Prepare").Invoke(viewModel, param);
			await viewModel.Initialize();
			Android.Device.Current.Show(viewModel);
		}
	}
}

// Stand-in for MvvmCross 5 on Android: setup and splash, activities, fragments, the pager
// adapter, the saved-state converter and the local:MvxBind binder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace MvvmCross.Droid.Platform
{
	public interface IMvxSavedStateConverter
	{
		IMvxBundle Read(Bundle bundle);
		void Write(Bundle bundle, IMvxBundle savedState);
	}

	class MvxSavedStateConverter : IMvxSavedStateConverter
	{
		public IMvxBundle Read(Bundle bundle)
		{
			var state = new MvxBundle();
			foreach (var pair in bundle) state.Data[pair.Key] = pair.Value;
			return state;
		}
		public void Write(Bundle bundle, IMvxBundle savedState) { foreach (var pair in savedState.Data) bundle[pair.Key] = pair.Value; }
	}

	public abstract class MvxAndroidSetup
	{
		protected MvxAndroidSetup(Context applicationContext) { }
		protected abstract IMvxApplication CreateApp();
		internal void Initialize()
		{
			Mvx.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
			Mvx.RegisterSingleton<IMvxSavedStateConverter>(new MvxSavedStateConverter());
			var app = (MvxApplication)CreateApp();
			app.Initialize();
			Mvx.Resolve<IMvxNavigationService>().Navigate(app.StartType);
		}
	}
}

namespace MvvmCross.Droid.Views
{
	public class MvxSplashScreenActivity : Activity
	{
		readonly int layout;
		public MvxSplashScreenActivity(int resourceId) => layout = resourceId;
		protected override void OnCreate(Bundle bundle)
		{
			SetContentView(layout);
			var setup = GetType().Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(MvvmCross.Droid.Platform.MvxAndroidSetup)));
			SynchronizationContext.Current.Post(_ => ((MvvmCross.Droid.Platform.MvxAndroidSetup)Activator.CreateInstance(setup, Application.Context)).Initialize(), null);
		}
	}

	public class MvxActivity<TViewModel> : Activity where TViewModel : class
	{
		public TViewModel ViewModel => DataContext as TViewModel;
		protected override void OnCreate(Bundle bundle)
		{
			// The bundle is never read here. A view model already set by navigation is kept;
			// otherwise a new one is built through IoC and initialized without awaiting. MvvmCross
			// instead loads the view model from the launching request and gives it the saved state
			// through the saved-state converter.
			if (DataContext != null) return;
			DataContext = Mvx.IocConstruct(typeof(TViewModel));
			Initialize();
		}
		async void Initialize()
		{
			await ((MvxViewModel)DataContext).Initialize();
		}
		protected override void OnResume() => (DataContext as MvxViewModel)?.ViewAppearing();
		protected override void OnSaveInstanceState(Bundle outState)
		{
			var state = new MvxBundle();
			(DataContext as MvxViewModel)?.SaveStateToBundle(state);
			Mvx.Resolve<MvvmCross.Droid.Platform.IMvxSavedStateConverter>().Write(outState, state);
		}
	}
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
	public class MvxAppCompatActivity<TViewModel> : MvvmCross.Droid.Views.MvxActivity<TViewModel> where TViewModel : class { }
	public class MvxCachingFragmentCompatActivity<TViewModel> : MvxAppCompatActivity<TViewModel> where TViewModel : class { }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView { }

namespace MvvmCross.Droid.Shared.Attributes
{
	public class MvxFragmentAttribute : Attribute
	{
		public Type ParentActivityViewModelType;
		public int FragmentContentId;
		/// <summary>
		/// addToBackStack is ignored in this stub, while the library's attribute keeps it.
		/// </summary>
		public MvxFragmentAttribute(Type parentActivityViewModelType, int fragmentContentId, bool addToBackStack = false)
		{
			ParentActivityViewModelType = parentActivityViewModelType;
			FragmentContentId = fragmentContentId;
		}
	}
}

namespace MvvmCross.Droid.Support.V4
{
	using MvvmCross.Binding.Droid.BindingContext;

	public class MvxFragment<TViewModel> : Android.Support.V4.App.Fragment, IMvxFragmentView where TViewModel : class
	{
		public object DataContext { get; set; }
		public TViewModel ViewModel => DataContext as TViewModel;
	}

	public class MvxDialogFragment<TViewModel> : Android.Support.V4.App.DialogFragment, IMvxFragmentView where TViewModel : class
	{
		public object DataContext { get; set; }
		public TViewModel ViewModel => DataContext as TViewModel;
	}

	public class MvxCachingFragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		public class FragmentInfo
		{
			public string Title; public Type FragmentType; public object ViewModel; public View View;
			public FragmentInfo(string title, Type fragmentType, object viewModel) { Title = title; FragmentType = fragmentType; ViewModel = viewModel; }
		}

		readonly Activity activity;
		readonly List<FragmentInfo> fragments;
		public MvxCachingFragmentStatePagerAdapter(Context context, Android.Support.V4.App.FragmentManager fragmentManager, List<FragmentInfo> fragments)
		{
			activity = context as Activity;
			this.fragments = fragments;
		}
		public override int Count => fragments.Count;
		public override string GetPageTitle(int position) => fragments[position].Title;
		public override View PageView(int position)
		{
			var info = fragments[position];
			if (info.View == null)
			{
				var fragment = (Android.App.Fragment)Activator.CreateInstance(info.FragmentType);
				fragment.Activity = activity;
				((IMvxFragmentView)fragment).DataContext = info.ViewModel;
				// The page view is made once and kept in FragmentInfo for good, and the fragment
				// manager is never used. The library adapter creates fragments through the
				// fragment manager and can destroy and restore them.
				info.View = fragment.OnCreateView(new LayoutInflater(), null, null);
			}
			return info.View;
		}
	}
}

namespace MvvmCross.Binding.Droid.BindingContext
{
	public interface IMvxFragmentView { object DataContext { get; set; } }

	public static class MvxBindingContextExtensions
	{
		/// <summary>
		/// Both do nothing in this stub. The library sets up a binding context for the fragment,
		/// while here BindingInflate binds straight to DataContext.
		/// </summary>
		public static void EnsureBindingContextIsSet(this IMvxFragmentView fragment, Bundle savedInstanceState) { }
		public static void EnsureBindingContextSet(this IMvxFragmentView fragment, Bundle savedInstanceState) { }
		public static View BindingInflate(this IMvxFragmentView fragment, int resourceId, ViewGroup viewGroup) => LayoutInflater.Inflate(resourceId, fragment.DataContext);
	}

	// Reads and writes a binding's source path on its data context; "." is the context itself.
	static class MvxBinder
	{
		public static object Get(object context, string path) =>
			path == "." ? context : path.Split('.').Aggregate(context, (o, name) => o?.GetType().GetProperty(name)?.GetValue(o));

		public static void Set(object context, string path, object value)
		{
			var names = path.Split('.');
			var owner = Get(context, string.Join(".", names.SkipLast(1).DefaultIfEmpty(".")));
			var property = owner?.GetType().GetProperty(names.Last());
			if (property == null) return;
			var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
			try { property.SetValue(owner, value is string text && type != typeof(string) && type != typeof(object) ? (text == "" ? null : Convert.ChangeType(text, type)) : value); }
			catch (FormatException) { }
		}

		public static void Execute(object command, object parameter) { if (command is ICommand c && c.CanExecute(parameter)) c.Execute(parameter); }

		public static IList Items(View view) => (view.Get("ItemsSource") as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
	}
}

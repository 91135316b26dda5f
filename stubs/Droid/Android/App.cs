// Stand-in for the Android host's app model (activities, fragments, dialogs, bundles, build and
// package info, assets): only the members this app calls, run by the device in Device.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.Content
{
	public class Context
	{
		/// <summary>
		/// Returns this context itself, unlike Android, where an activity's ApplicationContext is
		/// the app's Application object.
		/// </summary>
		public Context ApplicationContext => this;
		public string PackageName => Manifest().Attribute("package")?.Value;
		public PackageManager PackageManager { get; } = new PackageManager();
		internal static XElement Manifest() => XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { Standard, SingleTop, SingleTask, SingleInstance }
	public enum ScreenOrientation { Unspecified, Portrait, Landscape }
	[Flags] public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, ScreenSize = 1024 }
	public class PackageInfo { public string VersionName; }
	public class PackageManager
	{
		/// <summary>
		/// Both arguments are ignored and the version comes from the manifest file, unlike Android,
		/// which looks up the named package and throws NameNotFoundException for an unknown one.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, int flags) =>
			new PackageInfo { VersionName = Context.Manifest().Attribute(XName.Get("versionName", "http://schemas.android.com/apk/res/android"))?.Value };
	}
}

namespace Android.OS
{
	public class Bundle : Dictionary<string, string> { }
	public static class Build
	{
		static string Read(string file, string other) => File.Exists(file) ? File.ReadAllText(file).Trim() : other;
		/// <summary>
		/// Reads the host machine's id file or name rather than a device serial.
		/// </summary>
		public static string Serial => Read("/etc/machine-id", Environment.MachineName);
		public static string Model => Read("/sys/class/dmi/id/product_name", Environment.MachineName);
		public static string Manufacturer => Read("/sys/class/dmi/id/sys_vendor", "unknown");
	}
}

namespace Android.Runtime
{
	public class RegisterAttribute : Attribute { public RegisterAttribute(string name) { } }
	public static class ResourceIdManager { public static void UpdateIdValues() { } }
}

namespace Android.Text { }
namespace Android.Views.Animations { }
namespace Android.Support.V7.App { }

namespace Android.App
{
	public class ActivityAttribute : Attribute
	{
		public string Label, Icon;
		public bool MainLauncher, NoHistory;
		public LaunchMode LaunchMode;
		public ScreenOrientation ScreenOrientation;
		public ConfigChanges ConfigurationChanges;
		public SoftInput WindowSoftInputMode;
		public Type ParentActivity;
	}

	public static class Application { public static Context Context { get; } = new Context(); }

	public class Activity : Context
	{
		public View ContentView;
		public object DataContext { get; set; }
		public Android.Support.V4.App.FragmentManager SupportFragmentManager { get; } = new Android.Support.V4.App.FragmentManager();
		public FragmentManager FragmentManager => SupportFragmentManager;
		public AssetManager Assets { get; } = new AssetManager();
		public View CurrentFocus => View.Focused;
		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnResume() { }
		protected virtual void OnSaveInstanceState(Bundle outState) { }
		protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
		public virtual void OnBackPressed() => Finish();
		public virtual void Finish() => Device.Current.Finish(this);
		public virtual void SetContentView(int layoutResId) => ContentView = LayoutInflater.Inflate(layoutResId, DataContext);
		public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
		internal void Create(Bundle state) { OnCreate(state); if (state != null) OnRestoreInstanceState(state); }
		internal void Resume() => OnResume();
		internal Bundle Save() { var b = new Bundle(); OnSaveInstanceState(b); return b; }
	}

	public class AssetManager { public Stream Open(string name) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", name)); }

	public class Dialog { public View View; internal Action<DateTime> DateSet; internal DateTime Date; }

	public class AlertDialog : Dialog
	{
		public class Builder
		{
			readonly AlertDialog dialog = new AlertDialog();
			public Builder(Context context) { }
			public Builder SetView(View view) { dialog.View = view; return this; }
			public AlertDialog Create() => dialog;
		}
	}

	public class DatePickerDialog : Dialog
	{
		public class DateSetEventArgs : EventArgs { public DateTime Date; }
		public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
		{
			Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
			DateSet = d => callBack(this, new DateSetEventArgs { Date = d });
		}
	}

	public class Fragment
	{
		public Activity Activity { get; internal set; }
		public FragmentManager FragmentManager => Activity?.SupportFragmentManager;
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
	}

	public class DialogFragment : Fragment
	{
		internal Dialog Dialog;
		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => null;
		public void Show(FragmentManager manager, string tag)
		{
			Activity = Device.Current.Top;
			// Any dialog already shown under the same tag is dropped here, unlike Android, where
			// show adds another fragment and leaves the earlier one.
			manager.Shown.RemoveAll(s => s.Tag == tag);
			Dialog = OnCreateDialog(null);
			manager.Shown.Add((tag, this));
		}
		public void Dismiss() => Activity?.SupportFragmentManager.Shown.RemoveAll(s => s.Fragment == this);
	}

	public class FragmentManager
	{
		internal readonly List<(string Tag, DialogFragment Fragment)> Shown = new List<(string, DialogFragment)>();
		public Fragment FindFragmentByTag(string tag) => Shown.LastOrDefault(s => s.Tag == tag).Fragment;
	}
}

namespace Android.Support.V4.App
{
	public class Fragment : Android.App.Fragment { }
	public class DialogFragment : Android.App.DialogFragment { }
	public class FragmentManager : Android.App.FragmentManager { }
}

// Stand-in for the Android device (the host): launches the app's MainLauncher activity on a data
// folder, keeps the activity stack, runs the app's work on one loop, prints each screen and takes
// the inputs tap, type, pick, tab, date, back and rotate.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using com.refractored;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Platform;

namespace Android
{
	public class Device
	{
		class Loop : SynchronizationContext
		{
			public readonly BlockingCollection<(SendOrPostCallback, object)> Work = new BlockingCollection<(SendOrPostCallback, object)>();
			public int Busy;
			public override void Post(SendOrPostCallback d, object state) => Work.Add((d, state));
			public override void OperationStarted() => Interlocked.Increment(ref Busy);
			public override void OperationCompleted() => Interlocked.Decrement(ref Busy);
		}

		public static Device Current { get; private set; }
		readonly TextWriter output;
		readonly Loop loop = new Loop();
		readonly List<Activity> stack = new List<Activity>();
		List<View> shown = new List<View>();
		public readonly List<string> Errors = new List<string>();
		public string Screen { get; private set; }
		public Device(TextWriter output) => this.output = output;

		internal Activity Top => stack.LastOrDefault();
		public bool Running => stack.Count > 0;
		public string Title => Top?.GetType().GetCustomAttribute<ActivityAttribute>().Label;
		public int Find(string idName) => shown.FindIndex(v => v.IdName == idName) + 1;
		Android.App.DialogFragment OpenDialog => Top?.SupportFragmentManager.Shown.LastOrDefault().Fragment;

		public void Launch(string dataFolder)
		{
			Directory.CreateDirectory(dataFolder = Path.GetFullPath(dataFolder));
			Environment.SetEnvironmentVariable("HOME", dataFolder);
			Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", dataFolder);
			Mvx.Reset();
			Current = this;
			stack.Clear();
			Run(() => Start(GetType().Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true), null, null));
		}

		public void Input(string line)
		{
			var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			View At(int i) => shown[int.Parse(words[i]) - 1];
			Run(() =>
			{
				switch (words.FirstOrDefault())
				{
					case "tap": At(1).Tap(); break;
					case "type": ((EditText)At(1)).Text = words.Length > 2 ? words[2] : ""; break;
					case "pick":
						var view = At(1);
						var item = MvxBinder.Items(view)[int.Parse(words[2])];
						if (view is Spinner) view.Set("SelectedItem", item); else MvxBinder.Execute(view.Get("ItemClick"), item);
						break;
					case "tab": shown.OfType<PagerSlidingTabStrip>().First().Pager.CurrentItem = int.Parse(words[1]); break;
					case "date":
						var picker = OpenDialog;
						picker.Dismiss();
						picker.Dialog.DateSet(DateTime.Parse(words[1]));
						break;
					case "back": if (OpenDialog != null) OpenDialog.Dismiss(); else Top?.OnBackPressed(); break;
					case "rotate":
						if (Top.GetType().GetCustomAttribute<ActivityAttribute>().ConfigurationChanges.HasFlag(ConfigChanges.Orientation)) break;
						Start(Top.GetType(), null, Top.Save(), true);
						break;
					case null: break;
					default: output.WriteLine("inputs: tap N | type N text | pick N i | tab i | date yyyy-mm-dd | back | rotate | quit"); break;
				}
			});
		}

		void Run(Action action)
		{
			var outer = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(loop);
			loop.Post(_ => action(), null);
			// Posted work runs only inside Run. Run returns after three empty 20 ms polls in a row
			// with no operation in progress and no queued thread-pool item. An Android main looper
			// keeps running, so here work posted later waits for the next input.
			for (var quiet = 0; quiet < 3;)
			{
				if (loop.Work.TryTake(out var work, 20))
				{
					quiet = 0;
					// A thrown exception is recorded in Errors, and its innermost message is shown
					// as an Error line on the next screen. The loop then goes on, whereas on
					// Android an unhandled exception on the main thread ends the app.
					try { work.Item1(work.Item2); }
					catch (Exception e) { Error(e); }
					continue;
				}
				// Work on its way back to the loop, such as a file write, is still queued on the thread pool.
				quiet = loop.Busy > 0 || ThreadPool.PendingWorkItemCount > 0 ? 0 : quiet + 1;
			}
			SynchronizationContext.SetSynchronizationContext(outer);
			Print();
		}

		void Error(Exception e)
		{
			while (e.InnerException != null) e = e.InnerException;
			Errors.Add(e.ToString());
			UserDialogs.Shown.Add("Error: " + e.Message);
		}

		void Start(Type type, object viewModel, Bundle state, bool replace = false)
		{
			var activity = (Activity)Activator.CreateInstance(type);
			var previous = Top;
			activity.DataContext = viewModel;
			if (replace) stack[stack.Count - 1] = activity; else stack.Add(activity);
			activity.Create(state);
			if (!replace && previous != null && previous.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory) stack.Remove(previous);
			activity.Resume();
		}

		static Type ViewModelOf(Type type)
		{
			for (; type != null; type = type.BaseType)
				if (type.IsGenericType) return type.GetGenericArguments()[0];
			return null;
		}

		internal void Show(MvvmCross.Core.ViewModels.MvxViewModel viewModel)
		{
			var types = GetType().Assembly.GetTypes();
			var activity = types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && ViewModelOf(t) == viewModel.GetType());
			if (activity != null) { Start(activity, viewModel, null); return; }
			var fragmentType = types.First(t => t.GetCustomAttribute<MvxFragmentAttribute>() != null && ViewModelOf(t) == viewModel.GetType());
			var host = fragmentType.GetCustomAttribute<MvxFragmentAttribute>();
			if (Top?.DataContext?.GetType() != host.ParentActivityViewModelType) return;
			var fragment = (Fragment)Activator.CreateInstance(fragmentType);
			fragment.Activity = Top;
			((IMvxFragmentView)fragment).DataContext = viewModel;
			var container = Top.FindViewById<ViewGroup>(host.FragmentContentId);
			container.Children.Clear();
			container.Children.Add(fragment.OnCreateView(new LayoutInflater(), container, null));
			viewModel.ViewAppearing();
		}

		internal bool Close(object viewModel)
		{
			var activity = stack.LastOrDefault(a => a.DataContext == viewModel);
			activity?.Finish();
			return activity != null;
		}

		internal void Finish(Activity activity)
		{
			var top = activity == Top;
			stack.Remove(activity);
			if (top) Top?.Resume();
		}

		void Print()
		{
			var screen = new StringWriter();
			UserDialogs.Shown.ForEach(screen.WriteLine);
			UserDialogs.Shown.Clear();
			shown = new List<View>();
			if (Top == null) screen.WriteLine("(the app has ended)");
			else
			{
				screen.WriteLine($"== {Title} ==");
				var dialog = OpenDialog?.Dialog;
				if (dialog is DatePickerDialog) screen.WriteLine($"Date picker: {dialog.Date:yyyy-MM-dd} (answer: date yyyy-mm-dd)");
				else if (dialog != null) { screen.WriteLine("Dialog:"); Print(screen, dialog.View, 1); }
				else Print(screen, Top.ContentView, 0);
			}
			Screen = screen.ToString();
			output.Write(Screen);
		}

		void Print(TextWriter screen, View view, int depth)
		{
			if (view == null || !view.Visible) return;
			if (view is ViewPager pager) { Print(screen, pager.Adapter?.PageView(pager.CurrentItem), depth); return; }
			var pad = new string(' ', depth * 2);
			var text = view switch
			{
				PagerSlidingTabStrip tabs => string.Join(" | ", Enumerable.Range(0, tabs.Pager.Adapter.Count)
					.Select(i => i == tabs.Pager.CurrentItem ? $"[{tabs.Pager.Adapter.GetPageTitle(i)}]" : tabs.Pager.Adapter.GetPageTitle(i))),
				TextView t => t.Text,
				Spinner s => $"{s.Get("SelectedItem")}  {{{string.Join(" | ", MvxBinder.Items(s).Cast<object>())}}}",
				_ => ""
			};
			if (!(view is ViewGroup) || view is ListView || view.Binds.ContainsKey("Click"))
			{
				shown.Add(view);
				screen.WriteLine($"{pad}{shown.Count}. {view.Kind} {view.IdName}: {text}".TrimEnd(' ', ':'));
				depth++;
			}
			if (view is ListView)
			{
				var items = MvxBinder.Items(view);
				for (var i = 0; i < items.Count; i++)
				{
					screen.WriteLine($"{pad}  [{i}] {(view.Template == null ? items[i] : "")}".TrimEnd());
					if (view.Template == null) continue;
					var rows = ((ListView)view).Rows;
					if (!rows.ContainsKey(items[i])) rows[items[i]] = LayoutInflater.Inflate(view.Template, items[i]);
					Print(screen, rows[items[i]], depth + 1);
				}
			}
			foreach (var child in view.Children) Print(screen, child, depth);
		}
	}
}

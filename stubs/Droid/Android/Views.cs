// Stand-in for Android's views and layout inflation: a layout's axml becomes a tree of views by
// element name; ids map to Resource.Id constants, and MvvmCross binding attributes are kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MvvmCross.Binding.Droid.BindingContext;

namespace Android.Views
{
	public enum SoftInput { StateHidden = 2, AdjustPan = 32 }

	public class View
	{
		/// <summary>
		/// One focused view for the whole process, where Android keeps focus per window.
		/// </summary>
		internal static View Focused;
		public int Id { get; set; }
		internal string IdName, Kind, Text0, Template;
		internal Dictionary<string, string> Binds = new Dictionary<string, string>();
		internal Dictionary<string, object> Values = new Dictionary<string, object>();
		internal object DataContext;
		internal List<View> Children = new List<View>();
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool Visible => !Binds.ContainsKey("Visible") || Get("Visible") is true;
		public event EventHandler Click;
		public bool RequestFocus() { Focused = this; return true; }
		public void ClearFocus() { if (Focused == this) Focused = null; }
		public T FindViewById<T>(int id) where T : View =>
			Id == id && this is T me ? me : Children.Select(c => c.FindViewById<T>(id)).FirstOrDefault(v => v != null);
		internal object Get(string target) => Values.GetValueOrDefault(target);
		internal void Set(string target, object value) { if (Binds.TryGetValue(target, out var path)) MvxBinder.Set(DataContext, path, value); Refresh(target); }
		void Refresh(string target) => Values[target] = MvxBinder.Get(DataContext, Binds[target]);

		// A binding takes its source's value now, and again each time the source says that it changed.
		internal void Bind()
		{
			foreach (var target in Binds.Keys) Refresh(target);
			if (DataContext is INotifyPropertyChanged source)
				source.PropertyChanged += (sender, e) =>
				{
					foreach (var target in Binds.Keys.Where(t => string.IsNullOrEmpty(e.PropertyName) || Binds[t].Split('.')[0] == e.PropertyName).ToList())
						Refresh(target);
				};
		}
		internal void Tap() { if (Binds.ContainsKey("Click")) MvxBinder.Execute(Get("Click"), null); else Click?.Invoke(this, EventArgs.Empty); }
	}

	public class ViewGroup : View { }

	public class LayoutInflater
	{
		static Type Layouts => typeof(View).Assembly.GetTypes().First(t => t.Name == "Layout" && t.DeclaringType?.Name == "Resource");
		static int next = -1;

		internal static View Inflate(int layoutResId, object dataContext) =>
			Inflate(Layouts.GetFields().First(f => (int)f.GetValue(null) == layoutResId).Name, dataContext);

		internal static View Inflate(string name, object dataContext) =>
			Build(XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".axml")), dataContext);

		static View Build(XElement e, object dataContext)
		{
			var kind = e.Name.LocalName.Split('.').Last();
			// An element that names no known view type becomes a plain ViewGroup, unlike Android's
			// inflater, which throws an InflateException for an unknown class.
			var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => (t.Name == kind || "Mvx" + t.Name == kind) && typeof(View).IsAssignableFrom(t)) ?? typeof(ViewGroup);
			var view = (View)Activator.CreateInstance(type);
			string Attr(string n) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == n)?.Value;
			view.Kind = kind;
			view.DataContext = dataContext;
			view.Text0 = Attr("text");
			view.Template = Attr("MvxItemTemplate")?.Split('/').Last();
			view.IdName = Attr("id")?.Split('/').Last();
			if (view.IdName != null)
				view.Id = (int?)Layouts.DeclaringType.GetNestedType("Id").GetField(view.IdName)?.GetValue(null) ?? next--;
			foreach (var bind in (Attr("MvxBind") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				var parts = bind.Split(',')[0].Trim().Split(' ', 2);
				view.Binds[parts[0]] = parts.Length > 1 ? parts[1].Trim() : ".";
			}
			view.Bind();
			view.Children.AddRange(e.Elements().Select(c => Build(c, dataContext)));
			return view;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public enum ScrollState { Idle, TouchScroll, Fling }
	public class LinearLayout : ViewGroup { }
	public class FrameLayout : ViewGroup { }
	public class TextView : View
	{
		public string Text { get => Binds.ContainsKey("Text") ? Get("Text")?.ToString() : Text0; set { if (Binds.ContainsKey("Text")) Set("Text", value); else Text0 = value; } }
	}
	public class EditText : TextView { }
	public class Button : TextView { }
	public class Spinner : View { }
	public class AbsListView : ViewGroup
	{
		public interface IOnScrollListener
		{
			void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
		}
		internal IOnScrollListener ScrollListener;
		public void SetOnScrollListener(IOnScrollListener listener) => ScrollListener = listener;
	}
	public class ListView : AbsListView { internal readonly Dictionary<object, View> Rows = new Dictionary<object, View>(); }
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter
	{
		public abstract int Count { get; }
		public abstract string GetPageTitle(int position);
		public abstract Android.Views.View PageView(int position);
	}

	public class ViewPager : Android.Views.ViewGroup
	{
		public PagerAdapter Adapter { get; set; }
		public int CurrentItem { get; set; }
	}
}

// Stand-in for com.refractored's PagerSlidingTabStrip and FloatingActionButton.
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace com.refractored
{
	public class PagerSlidingTabStrip : View
	{
		internal ViewPager Pager;
		public void SetViewPager(ViewPager pager) => Pager = pager;
	}
}

namespace com.refractored.fab
{
	public class FloatingActionButton : View
	{
		/// <summary>
		/// Does nothing in this stub; the library's button hides and shows itself as the list
		/// scrolls.
		/// </summary>
		public void AttachToListView(AbsListView listView) { }
	}
}

using Android.App;
using Android.Widget;

namespace LiveHTS.Droid.Custom
{
	/// <summary>
	/// Once the list starts scrolling, the focused field gives up its focus.
	/// </summary>
	public class ObsRecyclerListener : AbsListView.IOnScrollListener
	{
		readonly Activity _activity;

		public ObsRecyclerListener(Activity activity)
		{
			_activity = activity;
		}

		public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
		}

		public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
		{
			if (scrollState != ScrollState.Idle)
				_activity.CurrentFocus?.ClearFocus();
		}
	}
}

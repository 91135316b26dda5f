/*
 * Shows the remote client search screen by inflating the RemoteClientSearch layout bound to a
 * RemoteSearchViewModel.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using com.refractored;
using com.refractored.fab;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.RecyclerView;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Views
{
	public class RemoteSearchFragment : MvxFragment<RemoteSearchViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			// With a null parent the returned view is not yet attached; the fragment manager
			// places it in the container.
			return this.BindingInflate(Resource.Layout.RemoteClientSearch, null);
		}
	}
}

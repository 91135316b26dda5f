/*
 * Shows the family member list bound to a FamilyMemberViewModel and links its floating add button
 * to the list's scrolling.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using LiveHTS.Presentation.ViewModel;
using Android.Views.Animations;
using com.refractored.fab;
using Android.Widget;

namespace LiveHTS.Droid.Views
{	
	public class FamilyMemberFragment : MvxFragment<FamilyMemberViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			var view = this.BindingInflate(Resource.Layout.FamilyMemberFragment, null);

			// Both ids must be in the layout; a missing one gives null here, and the attach call
			// below then throws.
			var listView = view.FindViewById<ListView>(Resource.Id.FamilyMembersListView);
			var fab = view.FindViewById<FloatingActionButton>(Resource.Id.fab);
			fab.AttachToListView(listView);

			return view;
		}
	}
}

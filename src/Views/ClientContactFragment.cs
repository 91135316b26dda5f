/*
 * Shows the client contact screen as a fragment placed inside the client registration activity,
 * bound to a ClientContactViewModel.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using com.refractored;
using com.refractored.fab;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Acr.UserDialogs;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Views
{
	/// <summary>
	/// Hosts this fragment in the content_fragment container of the ClientRegistrationViewModel's
	/// view; the false argument keeps it off the back stack.
	/// </summary>
	[MvxFragment(typeof(ClientRegistrationViewModel), Resource.Id.content_fragment, false)]
	[Register("livehts.droid.views.ClientContactFragment")]
	public class ClientContactFragment : MvxFragment<ClientContactViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			// With a null parent the view is not attached here; the fragment manager attaches the
			// returned view itself.
			return this.BindingInflate(Resource.Layout.ClientContactFragment, null);
		}

    }
}

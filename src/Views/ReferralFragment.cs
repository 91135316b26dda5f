/*
 * Shows ReferralViewModel in a support fragment: the binding context is set before base creation,
 * then ReferralView is inflated with bindings and no parent root.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Views
{	
	public class ReferralFragment : MvxFragment<ReferralViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			return this.BindingInflate(Resource.Layout.ReferralView, null);
		}
	}
}

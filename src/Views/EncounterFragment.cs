/*
 * Builds the encounter screen by inflating its layout bound to the fragment's EncounterViewModel,
 * and returns it without further setup.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using LiveHTS.Presentation.ViewModel;

namespace LiveHTS.Droid.Views
{	
	public class EncounterFragment : MvxFragment<EncounterViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			// The base view is discarded; only this bound view is shown.
			var view = this.BindingInflate(Resource.Layout.EncounterFragment, null);

			return view;
		}
	}
}

/*
 * Shows partner tracing as a dialog. The dftrace layout, bound to a PartnerTraceViewModel, is
 * wrapped in a plain AlertDialog with no buttons, so any actions must come from the layout's own
 * bindings.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using LiveHTS.Presentation.ViewModel;
using Android.Widget;

namespace LiveHTS.Droid.Views
{
	[Register("livehts.droid.views.PartnerTraceFragment")]
	public class PartnerTraceFragment : MvxDialogFragment<PartnerTraceViewModel>
	{		
		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			this.EnsureBindingContextSet(savedInstanceState);

			var fragview = this.BindingInflate(Resource.Layout.dftrace, null);

			AlertDialog.Builder sbuilder = new AlertDialog.Builder(Activity);
			sbuilder.SetView(fragview);

			return sbuilder.Create();

		}
	}
}

/*
 * Shows person tracing in a dialog. The pftrace layout is bound to a PersonTraceViewModel and set
 * as the whole body of an AlertDialog that has no builder buttons; the layout's bindings supply
 * all behaviour.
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
	[Register("livehts.droid.views.PersonTraceFragment")]
	public class PersonTraceFragment : MvxDialogFragment<PersonTraceViewModel>
	{		
		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			this.EnsureBindingContextSet(savedInstanceState);

			var fragview = this.BindingInflate(Resource.Layout.pftrace, null);

			AlertDialog.Builder sbuilder = new AlertDialog.Builder(Activity);
			sbuilder.SetView(fragview);

			return sbuilder.Create();

		}
	}
}

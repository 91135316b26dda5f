/*
 * Shows a single test as a dialog. The TestScreen layout is bound to a TestViewModel, which the
 * caller assigns as DataContext before Show, and is wrapped in an AlertDialog.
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
	[Register("livehts.droid.views.TestFragment")]
	public class TestFragment : MvxDialogFragment<TestViewModel>
	{
		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			this.EnsureBindingContextSet(savedInstanceState);

			var fragview = this.BindingInflate(Resource.Layout.TestScreen, null);
			// The result spinner takes initial focus; the layout must contain it, or the lines
			// below throw.
			var spTestResult = fragview.FindViewById<Spinner>(Resource.Id.spTestResult);
            spTestResult.Focusable = true;
            spTestResult.FocusableInTouchMode = true;
            spTestResult.RequestFocus();

            AlertDialog.Builder sbuilder = new AlertDialog.Builder(Activity);
			sbuilder.SetView(fragview);

			return sbuilder.Create();

		}
	}
}

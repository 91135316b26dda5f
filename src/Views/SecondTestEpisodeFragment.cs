/*
 * Wires the test dialog for the second test episode the same way as for the first. The view
 * model's add, edit and close actions show or dismiss a TestFragment bound to one shared
 * TestViewModel whose Parent is this view model.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using LiveHTS.Presentation.ViewModel;
using Android.Widget;
using Android.Support.V4.App;

namespace LiveHTS.Droid.Views
{
	public class SecondTestEpisodeFragment : MvxFragment<SecondTestEpisodeViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			var view = this.BindingInflate(Resource.Layout.SecondTestEpisodeFragment, null);
			var testViewModel = new TestViewModel();
			testViewModel.Parent = ViewModel;

            ViewModel.AddTestCommandAction = () =>
            {
                testViewModel.EditMode = false;
                var dialog = new TestFragment();
                dialog.DataContext = testViewModel;
                // This tag differs from the first episode's, so each close action dismisses only
                // its own dialog.
                dialog.Show(FragmentManager, "T2Episode01");
            };

            ViewModel.CloseTestCommandAction = () =>
            {
                var dialog = FragmentManager.FindFragmentByTag("T2Episode01");
                if (dialog != null)
                    ((TestFragment)dialog).Dismiss();
            };

            // Edit differs from add only in EditMode; both hand the dialog the same TestViewModel
            // instance.
            ViewModel.EditTestCommandAction = () =>
            {
                testViewModel.EditMode = true;
                var dialog = new TestFragment();
                dialog.DataContext = testViewModel;
                dialog.Show(FragmentManager, "T2Episode01");
            };

			return view;
		}
	}
}

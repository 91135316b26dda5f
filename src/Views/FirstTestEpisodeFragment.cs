/*
 * Shows the first test episode screen. The actions set here let its view model open, edit and
 * close a test dialog without holding Android references. One TestViewModel, whose Parent is this
 * episode's view model, is shared by every dialog opened from this view.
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
	public class FirstTestEpisodeFragment : MvxFragment<FirstTestEpisodeViewModel>
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet(savedInstanceState);

			base.OnCreateView(inflater, container, savedInstanceState);

			var view = this.BindingInflate(Resource.Layout.FirstTestEpisodeFragment, null);
			// Gives the add button initial focus when the screen opens.
			var button = view.FindViewById<Button>(Resource.Id.btnFTestAdd);
			button.Focusable = true;
			button.FocusableInTouchMode = true;
			button.RequestFocus();
			var testViewModel = new TestViewModel();
			testViewModel.Parent = ViewModel;

            ViewModel.AddTestCommandAction = () =>
			{
				testViewModel.EditMode = false;
				var dialog = new TestFragment();
				dialog.DataContext = testViewModel;
				dialog.Show(FragmentManager, "T1Episode01");
            };

            ViewModel.CloseTestCommandAction = () =>
            {
                // The shared tag finds the dialog that the add or edit action showed; if no dialog
                // is showing, nothing happens.
                var dialog = FragmentManager.FindFragmentByTag("T1Episode01");
                if (dialog != null)
                    ((TestFragment)dialog).Dismiss();
            };

			ViewModel.EditTestCommandAction = () =>
			{
				testViewModel.EditMode = true;
				var dialog = new TestFragment();
				dialog.DataContext = testViewModel;
				dialog.Show(FragmentManager, "T1Episode01");
            };

			return view;
		}
	}
}

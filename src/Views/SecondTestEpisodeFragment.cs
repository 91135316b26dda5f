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
			// One TestViewModel serves every dialog here; add and edit only switch EditMode, so
			// other state carries over between dialogs.
			var dtvm = new TestViewModel();
			dtvm.Parent = ViewModel;

            ViewModel.AddTestCommandAction = () =>
            {
                dtvm.EditMode = false;
                var wfrag = new TestFragment();
                wfrag.DataContext = dtvm;
                // CloseTestCommandAction finds the dialog by this tag, which differs from the
                // first episode's.
                wfrag.Show(FragmentManager, "T2Episode01");
            };

            ViewModel.CloseTestCommandAction = () =>
            {
                var dframe = FragmentManager.FindFragmentByTag("T2Episode01");
                // Null when no dialog is showing under the tag, and close then does nothing.
                if (dframe != null)
                    ((TestFragment)dframe).Dismiss();
            };

            ViewModel.EditTestCommandAction = () =>
            {
                dtvm.EditMode = true;
                var wfrag = new TestFragment();
                wfrag.DataContext = dtvm;
                wfrag.Show(FragmentManager, "T2Episode01");
            };

			return view;
		}
	}
}

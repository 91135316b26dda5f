/*
 * Hosts member tracing and gives the view model three delegates that open, close or edit a trace
 * entry in a dialog. One PersonTraceViewModel, created here with the tracing view model as its
 * Parent, is shared by every dialog this activity opens. Only EditMode changes between the add and
 * the edit case.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.OS;
using LiveHTS.Presentation.ViewModel;
using LiveHTS.Presentation;
using LiveHTS.Presentation.Events;
using LiveHTS.Droid.Fragments;
using LiveHTS.Droid.Views;
using Acr.UserDialogs;
using LiveHTS.Presentation.DTO;
using LiveHTS.Droid.Custom;
using LiveHTS.Presentation.Transformers;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace LiveHTS.Droid.Activities
{
	[Activity (
		Label = "Member Tracing",
		LaunchMode=LaunchMode.SingleTop,
		WindowSoftInputMode=SoftInput.AdjustPan,
		 ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden
	 )]			
	public class MemberTracingActivity : MvvmCross.Droid.Support.V7.AppCompat.MvxCachingFragmentCompatActivity<MemberTracingViewModel>
	{

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.MemberTracingActivity);

			// The trace view model is built once per OnCreate, so add and edit dialogs see the
			// same instance and its current field values.
			var traceViewModel = new PersonTraceViewModel();
			traceViewModel.Parent = ViewModel;

			// Add clears EditMode before showing the dialog. The tag "Trace01" is how the close
			// action finds the dialog again.
			ViewModel.AddTraceCommandAction = () =>
			{
				traceViewModel.EditMode = false;
				Android.Support.V4.App.DialogFragment dialog =  new PersonTraceFragment()
				{
					DataContext= traceViewModel
				};
				dialog.Show(SupportFragmentManager,"Trace01");
			};

			ViewModel.CloseTraceCommandAction = () =>
			{
				// The lookup uses the same "Trace01" tag. If no dialog is showing, frag is null
				// and the ?. skips Dismiss.
				var frag = SupportFragmentManager.FindFragmentByTag("Trace01");
				((PersonTraceFragment)frag)?.Dismiss();
			};

			// Edit is the same as add except that EditMode is set to true first.
			ViewModel.EditTraceCommandAction = () =>
			{
				traceViewModel.EditMode = true;
				Android.Support.V4.App.DialogFragment dialog = new PersonTraceFragment()
				{
					DataContext = traceViewModel
				};
				dialog.Show(SupportFragmentManager,"Trace01");
			};

		}
	}
}

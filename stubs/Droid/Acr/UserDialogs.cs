// Stand-in for Acr.UserDialogs: alerts and toasts are printed by the device, which keeps the last ones.
using System.Collections.Generic;
using Android.App;

namespace Acr.UserDialogs
{
	public interface IUserDialogs
	{
		void Alert(string message, string title = null, string okText = null);
		void Toast(string title);
	}

	public class UserDialogs : IUserDialogs
	{
		public static IUserDialogs Instance { get; private set; }
		internal static readonly List<string> Shown = new List<string>();
		public static string LastAlert, LastToast;
		public static void Init(Activity activity) => Instance = new UserDialogs();
		public void Alert(string message, string title = null, string okText = null) => Shown.Add("Alert: " + (LastAlert = message));
		public void Toast(string title) => Shown.Add("Toast: " + (LastToast = title));
	}
}

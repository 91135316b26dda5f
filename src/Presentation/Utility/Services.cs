/*
 * Static shortcuts to the shared services, which the view models reach through using static. Each
 * property asks the container or the dialogs instance again on every access, so nothing is cached
 * here.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using SQLite;

namespace LiveHTS.Presentation.Utility
{
	/// <summary>
	/// The services that the view models share, resolved from the IoC container.
	/// </summary>
	public static class Services
	{
		public static IMvxNavigationService Nav => Mvx.Resolve<IMvxNavigationService>();
		public static Database Data => Mvx.Resolve<Database>();
		public static SQLiteConnection Db => Data.Connection;
		public static ISettings Settings => Mvx.Resolve<ISettings>();
		public static Session UserSession => Mvx.Resolve<Session>();
		public static ServerClient Server => Mvx.Resolve<ServerClient>();
		public static IUserDialogs Dialogs => UserDialogs.Instance;

		/// <summary>
		/// Counts these exceptions as the server being out of reach, the case AlertUnreachable
		/// reports.
		/// </summary>
		public static bool Unreachable(Exception e) =>
			e is HttpRequestException || e is InvalidOperationException || e is TaskCanceledException || e is UriFormatException;

		public static void AlertUnreachable(Exception e) => Dialogs.Alert($"The server could not be reached: {e.Message}");

		/// <summary>
		/// Adds a new item, or shows an edited one again.
		/// </summary>
		public static void Keep<T>(this ObservableCollection<T> items, T item)
		{
			// Contains uses Equals, which for Trace is reference equality, so an edited trace
			// already in the list is set back at its index, raising a replace notice, and a new
			// one is appended.
			if (items.Contains(item)) items[items.IndexOf(item)] = item; else items.Add(item);
		}

		/// <summary>
		/// Only the exact yyyy-MM-dd form parses, whatever the device's culture; null or other text
		/// gives false.
		/// </summary>
		public static bool TryDate(string text, out DateTime date) =>
			DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
	}
}

/*
 * Keys under which the server URL and the chosen practice id are kept in settings.
 */
namespace LiveHTS.Presentation.Utility
{
	public static class SettingsKeys
	{
		public const string ServerUrl = "server.url";
		public const string Practice = "practice.id";
	}
}

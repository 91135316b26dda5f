/*
 * Holds the signed-in user; while it is null, new records get Guid.Empty as UserId.
 */
using LiveHTS.Presentation.DTO;

namespace LiveHTS.Presentation.Utility
{
	public class Session
	{
		public User User { get; set; }
	}
}

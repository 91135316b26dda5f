/*
 * Carries which record's date is being picked, and the date it holds now.
 */
using System;

namespace LiveHTS.Presentation.Events
{
	public class ChangedDateEvent : EventArgs
	{
		public Guid Id { get; }
		public DateTime Date { get; }

		public ChangedDateEvent(Guid id, DateTime date)
		{
			Id = id;
			Date = date;
		}
	}
}

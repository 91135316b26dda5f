/*
 * Shows a date picker dialog that opens on a given date and hands the picked date to the callback
 * passed to NewInstance; its TAG works out to "X:DATEPICKERFRAGMENT".
 */
using System;
using Android.App;
using Android.OS;

namespace LiveHTS.Droid.Fragments
{
	public class DatePickerFragment : DialogFragment
	{
		public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();

		Action<DateTime> _dateSelectedHandler = delegate { };
		DateTime _date;

		public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected, DateTime date)
		{
			return new DatePickerFragment { _dateSelectedHandler = onDateSelected, _date = date };
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// Android counts months from 0.
			return new DatePickerDialog(Activity, (sender, e) => _dateSelectedHandler(e.Date), _date.Year, _date.Month - 1, _date.Day);
		}
	}
}

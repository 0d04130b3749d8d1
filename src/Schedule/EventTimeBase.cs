/*
 * Time units from seconds up to months, numbered 1 through 6.
 */
namespace Schedule {
	public enum EventTimeBase {
		BySecond = 1,
		ByMinute = 2,
		Hourly = 3,
		Daily = 4,
		Weekly = 5,
		Monthly = 6
	}
}

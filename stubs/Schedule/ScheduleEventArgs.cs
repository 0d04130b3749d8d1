// Stand-in for the event arguments of the scheduling library (namespace Schedule) whose timer class is not part of this
// code base: the existing public delegates ExceptionEventHandler and ReportEventHandler take them; no member is used.
using System;

namespace Schedule
{
	public class ExceptionEventArgs : EventArgs
	{
	}

	public class ReportEventArgs : EventArgs
	{
	}
}

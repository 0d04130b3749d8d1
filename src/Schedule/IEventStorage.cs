/*
 * Contract for storing the last recorded event time and reading it back.
 */
using System;

namespace Schedule {
	public interface IEventStorage {
		void RecordLastTime(System.DateTime Time);

		System.DateTime ReadLastTime();
	}
}

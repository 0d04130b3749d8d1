using System;

namespace Schedule {
    /// <summary>
    /// An ArrayList containing EventInstance must be submitted to this delegate to filter out EventInstances which
    /// the client deems unnecessary.
    /// </summary>
	public interface IResultFilter {
        /// <summary>
        /// Returns nothing, so it must change List in place.
        /// </summary>
        void FilterResultsInInterval(DateTime Start, DateTime End, System.Collections.ArrayList List);
	}
}

namespace LumenWorks.Framework.IO.Csv
{
	/// <summary>
	/// Indicates the action that must be taken when a field is missing from a record.
	/// </summary>
	public enum MissingFieldAction
	{
		/// <summary>
		/// A <see cref="MissingFieldCsvException"/> is thrown.
		/// </summary>
		ParseError,

		/// <summary>
		/// The field is replaced by an empty value.
		/// </summary>
		ReplaceByEmpty,

		/// <summary>
		/// The field is replaced by a null value.
		/// </summary>
		ReplaceByNull
	}

	/// <summary>
	/// Indicates the action that should be taken when a <see cref="MalformedCsvException"/> is raised.
	/// </summary>
	public enum ParseErrorAction
	{
		/// <summary>
		/// A parse error event is raised.
		/// </summary>
		RaiseEvent,

		/// <summary>
		/// The recovery is made by advancing to the next line.
		/// </summary>
		AdvanceToNextLine,

		/// <summary>
		/// The exception is re-thrown.
		/// </summary>
		ThrowException
	}
}

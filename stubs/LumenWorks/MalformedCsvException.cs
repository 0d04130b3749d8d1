// Stand-in for the CSV reader library's MalformedCsvException (LumenWorks.Framework.IO.Csv), which is not part of this
// code base: only the constructors that the existing MissingFieldCsvException calls.
using System;
using System.Runtime.Serialization;

namespace LumenWorks.Framework.IO.Csv
{
	/// <summary>
	/// Thrown when a CSV record is malformed; the message says where.
	/// </summary>
	[Serializable]
	public class MalformedCsvException : Exception
	{
		public MalformedCsvException() : base()
		{
		}

		public MalformedCsvException(string message) : base(message)
		{
		}

		public MalformedCsvException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public MalformedCsvException(string rawData, int currentPosition, long currentRecordIndex, int currentFieldIndex) :
			this(rawData, currentPosition, currentRecordIndex, currentFieldIndex, null)
		{
		}

		public MalformedCsvException(string rawData, int currentPosition, long currentRecordIndex, int currentFieldIndex, Exception innerException) :
			base("The CSV appears to be corrupt near record " + currentRecordIndex + " field " + currentFieldIndex + " at position " + currentPosition + ".", innerException)
		{
		}

		protected MalformedCsvException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}

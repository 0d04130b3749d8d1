/*
 * Exception for a record that lacks a field. It adds no state of its own: each constructor passes
 * its arguments unchanged to MalformedCsvException.
 */
using System;
using System.Runtime.Serialization;


namespace LumenWorks.Framework.IO.Csv
{
	
	[Serializable]
	public class MissingFieldCsvException : MalformedCsvException
	{
		public MissingFieldCsvException() :
			base()
		{
		}

		public MissingFieldCsvException(string message) :
			base(message)
		{
		}

		public MissingFieldCsvException(string message, Exception innerException) :
			base(message, innerException)
		{
		}

		/// <summary>
		/// Takes the raw data, the position within it, the record index and the field index, and
		/// hands all four to the base constructor.
		/// </summary>
		public MissingFieldCsvException(string rawData, int currentPosition, long currentRecordIndex, int currentFieldIndex) :
			base(rawData, currentPosition, currentRecordIndex, currentFieldIndex)
		{
		}

		public MissingFieldCsvException(string rawData, int currentPosition, long currentRecordIndex, int currentFieldIndex, Exception innerException) :
			base(rawData, currentPosition, currentRecordIndex, currentFieldIndex, innerException)
		{
		}

		/// <summary>
		/// The runtime uses this constructor to rebuild a serialized instance; it forwards to the
		/// base.
		/// </summary>
		protected MissingFieldCsvException(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
		}
	}
}

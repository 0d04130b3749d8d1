using System;

#region PrivilegeException
namespace Org.Mentalis.Utilities {
	/// <summary>
	/// This exception is used when a privilege cannot be found or enabled.
	/// </summary>
	public class PrivilegeException: System.Exception {
		/// <summary>
		/// Initializes a new instance of the PrivilegeException class.
		/// </summary>
		public PrivilegeException() {
		}
		/// <summary>
		/// Initializes a new instance of the PrivilegeException class.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception. </param>
		public PrivilegeException(string message): base(message) {
		}
	}
}
#endregion

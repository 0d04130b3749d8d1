using System.Runtime.InteropServices;

#region TOKEN_PRIVILEGES
namespace Org.Mentalis.Utilities {
	/// <summary>
	/// The TOKEN_PRIVILEGES structure contains information about a set of privileges for an access token.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TOKEN_PRIVILEGES {
		/// <summary>
		/// Specifies the number of privileges in the array
		/// </summary>
		public int PrivilegeCount;
		/// <summary>
		/// Specifies a pointer to an array of LUID_AND_ATTRIBUTES structures. Each structure contains the LUID and attributes of a privilege. 
		/// </summary>
		public LUID_AND_ATTRIBUTES Privileges;
	}
}
#endregion

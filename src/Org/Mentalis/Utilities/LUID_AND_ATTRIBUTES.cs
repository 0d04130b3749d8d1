using System.Runtime.InteropServices;

#region LUID_AND_ATTRIBUTES
namespace Org.Mentalis.Utilities {
	/// <summary>
	/// The LUID_AND_ATTRIBUTES structure represents a locally unique identifier (LUID) and its attributes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID_AND_ATTRIBUTES {
		/// <summary>
		/// Specifies the LUID.
		/// </summary>
		public LUID pLuid;
		/// <summary>
		/// Specifies attributes of the LUID.
		/// </summary>
		public int Attributes;
	}
}
#endregion

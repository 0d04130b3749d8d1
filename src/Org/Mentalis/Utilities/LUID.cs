using System.Runtime.InteropServices;

#region LUID
namespace Org.Mentalis.Utilities {
	/// <summary>
	/// The LUID structure is 64 bits in size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID {
		/// <summary>
		/// Specifies the low part.
		/// </summary>
		public int LowPart;
		/// <summary>
		/// Specifies the high part.
		/// </summary>
		public int HighPart;
	}
}
#endregion

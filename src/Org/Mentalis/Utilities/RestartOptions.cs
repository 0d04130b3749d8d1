#region RestartOptions
namespace Org.Mentalis.Utilities {
	/// <summary>
	/// Specifies various restart options.
	/// </summary>
	public enum RestartOptions {
		/// <summary>
		/// Specifies that the current user should be logged off.
		/// </summary>
		LogOff		= 0x00000000,
		/// <summary>
		/// Specifies that the system should be shut down and powered off, and that the computer should be turned off as well.
		/// </summary>
		PowerOff	= 0x00000008,
		/// <summary>
		/// Specifies that the computer should be restarted.
		/// </summary>
		Reboot		= 0x00000002,
		/// <summary>
		/// Specifies that the system should be shut down.
		/// </summary>
		ShutDown	= 0x00000001,
		/// <summary>
		/// Specifies that the system should be put in a sleeping state. The BIOS must support this state.
		/// </summary>
		Suspend		= -1,
		/// <summary>
		/// Specifies that the system should be put in a hibernating state. The BIOS must support this state.
		/// </summary>
		Hibernate	= -2
	}
}
#endregion

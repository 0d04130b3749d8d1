/*
 * Handler signature that receives ExceptionEventArgs from a sender.
 */
namespace Schedule {
	public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs Args);
}

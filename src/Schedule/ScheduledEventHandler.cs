/*
 * Handler signature that receives ScheduledEventArgs from a sender.
 */
namespace Schedule {
	public delegate void ScheduledEventHandler(object sender, ScheduledEventArgs e);
}

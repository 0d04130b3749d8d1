/*
 * Handler signature that receives ReportEventArgs from a sender.
 */
namespace Schedule {
	public delegate void ReportEventHandler(object sender, ReportEventArgs e);
}

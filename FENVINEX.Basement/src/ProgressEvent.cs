/*
 * Handler signature for progress notifications that carry a ProgressEventArgs payload.
 */
namespace FENVINEX.Basement
{
	public delegate void ProgressEvent(object sender, ProgressEventArgs args);


}

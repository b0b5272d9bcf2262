/*
 * Lists three wrapping modes, with None as the zero default.
 */
namespace FENVINEX.Basement
{
	public enum WrapKind
	{
		None = 0,
		Original = 1,
		Negative = 2
	}
}

/*
 * Declares a void callback type that receives a row index and a column index.
 */
namespace PriceMatcher.Controls
{
	public delegate void CellContentClickDelegate(int rowIndex, int columnIndex);

}

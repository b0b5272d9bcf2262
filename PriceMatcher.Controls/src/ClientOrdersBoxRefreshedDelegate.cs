/*
 * Declares a void callback type that receives two ruble sums as doubles, one excluding delivery
 * cost and fee.
 */
namespace PriceMatcher.Controls
{
	public delegate void ClientOrdersBoxRefreshedDelegate(double sumInRubles, double sumInRublesWithoutDeliveryCostAndFee);

}

/*
 * Declares a void callback type that receives the start and finish of a period and an order count.
 */
using System;

namespace PriceMatcher.Controls
{
	public delegate void ClientOrdersBoxRefreshingDelegate(DateTime periodStart, DateTime periodFinish, int ordersCount);

}

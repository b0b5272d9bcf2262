/*
 * Declares a void callback type that receives a single client order identifier as a Guid.
 */
using System;

namespace PriceMatcher.Controls
{
	public delegate void OrderReadyToBeExpandedDelegate(Guid clientOrderId);

}

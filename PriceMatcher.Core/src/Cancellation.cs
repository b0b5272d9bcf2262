/*
 * Stores an order id, fixed at construction with no setter, beside the object's own id passed to
 * SetId.
 */
namespace PriceMatcher.Core
{
    using System;
    using FENVINEX.Basement;

    public sealed class Cancellation : UniqueChild
    {
        private Guid _orderId;

        public Guid OrderId { get { return _orderId; } }

        public Cancellation(Guid id, Guid orderId)
        {
            SetId(id);
            _orderId = orderId;
        }
    }
}

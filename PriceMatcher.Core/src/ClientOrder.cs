/*
 * Represents a client order as a mostly fixed record: the public constructor sets every readonly
 * field, and only approve date, discount and state have public setters. Other code in the assembly
 * can also set the internal number, date, kind, state, status and distributor-order fields
 * directly. Orders loaded from stored data go through the owner's BuildClientOrder and are then
 * copied field by field, and GetNumberAsString formats a display number whose shape depends on the
 * order kind.
 */
namespace PriceMatcher.Core
{
    using System;

    using FENVINEX.Basement;

    public sealed class ClientOrder : UniqueChild
    {
        /// <summary>
        /// Способы доставки (идентификаторы способов доставки витрины).
        /// </summary>
        public enum DeliveryKinds : short
        {
            /// <summary>
            /// Values run from 0 in declaration order, so Courier is 1 and CustomizedDelivery is
            /// 12; DeliveryKind stores a raw short, and the constructor does not check it against
            /// this range.
            /// </summary>
            None, Courier, SelfExport, KGT1, KGT2, KGT3, Post, SpbCourier, Express, TransportCompany, SelfExportPvz, EMS, CustomizedDelivery
        }

        private readonly short _deliveryKind;
        private readonly short _paymentKind;
        private readonly Guid _creatorId;
        internal Int32 _number;
        private readonly string _dispatchNumber;
        private readonly double _logistics;
        private readonly double _frozenSum;
        private readonly Int32 _pointOfSaleNumber;
        private readonly int _showcaseInternalNumber;
        internal DateTime _date;
        private DateTime _approveDate;
        private readonly string _comment;
        private readonly double _fee;
        private readonly double _delivery;
        private double _discount;
        private readonly Guid _pointOfSaleId;
        internal ClientOrderKind _kind;
        private readonly Guid _clientId;
        internal ClientOrderStates _state;
        internal ClientOrderStatus _status;
        // Fields of an order built from a distributor order (Project.GetClientOrders).
        internal OrderRace _race;
        internal DateTime _dateOfEdit;
        internal string _customer;
        internal PointOfSale _originalPS;
        internal PointOfSale _distributorPS;
        /// <summary>
        /// Write-only property that forwards to the base Id setter, letting assembly code assign
        /// the id with field-style syntax.
        /// </summary>
        internal Guid _id { set { Id = value; } }

        public short DeliveryKind { get { return _deliveryKind; } } public short PaymentKind { get { return _paymentKind; } }
        /// <summary>
        /// Picks the format by kind. Phone orders with a point-of-sale number of 0 or more, and all
        /// orders placed through a point of sale, use the first two letters of that point of sale's
        /// upper-cased name plus its number, so "Center" and 15 give "CE 15". Phone orders with a
        /// negative number use "D" and Number, such as "D 42", and internal orders use "V" and
        /// Number. The name needs at least two characters, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string GetNumberAsString(INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            switch (_kind)
            {
                case ClientOrderKind.ByPhone:
                    {
                        if (PointOfSaleNumber >= 0)
                        {
                            return string.Format("{0} {1}", allPointsOfSales[_pointOfSaleId].Name.ToUpper().Substring(0, 2),
                                PointOfSaleNumber.ToString(System.Globalization.CultureInfo.CurrentCulture));
                        }
                        else
                        {
                            return string.Format("D {0}", Number.ToString(System.Globalization.CultureInfo.CurrentCulture));
                        }
                    }
                case ClientOrderKind.Internal:
                    {
                        return string.Format("V {0}", Number.ToString(System.Globalization.CultureInfo.CurrentCulture));
                    }
                case ClientOrderKind.ViaPointOfSale:
                    {
                        return string.Format("{0} {1}", allPointsOfSales[_pointOfSaleId].Name.ToUpper().Substring(0, 2),
                            PointOfSaleNumber.ToString(System.Globalization.CultureInfo.CurrentCulture));
                    }
                // Any other kind reaches Assert.Fail and, if that call returns, yields
                // Constants.NullNotDefinedString.
                default:
                    {
                        Assert.Fail();
                        return Constants.NullNotDefinedString;
                    }
            }
        }

        public Guid CreatorId { get { return _creatorId; } }
        public Int32 Number { get { return _number; } }
        public string DispatchNumber { get { return _dispatchNumber; } }
        public double FrozenSum { get { return _frozenSum; } }
        public double Logistics { get { return _logistics; } }
        public Int32 PointOfSaleNumber { get { return _pointOfSaleNumber; } }
        public int ShowcaseInternalNumber { get { return _showcaseInternalNumber; } }
        public DateTime Date { get { return _date; } }
        public DateTime ApproveDate { get { return _approveDate; } set { _approveDate = value; } }
        public string Comment { get { return _comment; } }
        public double Delivery { get { return _delivery; } }        
        public double Fee { get { return _fee; } }
        public double Discount { get { return _discount; } set { _discount = value; } }
        public Guid PointOfSaleId { get { return _pointOfSaleId; } }
        public ClientOrderKind Kind { get { return _kind; } }
        public Guid ClientId { get { return _clientId; } }
        public ClientOrderStates State { get { return _state; } set { _state = value; } }
        public ClientOrderStatus Status { get { return _status; } }

        /// <summary>
        /// Copies every argument into its field without checks; the distributor-order fields are
        /// not parameters, so they keep their default values.
        /// </summary>
        public ClientOrder(Guid id, Guid creatorId, Int32 number, string dispatchNumber, double logistics, double frozenSum,
            Int32 pointOfSaleNumber, int showcaseInternalNumber,
            DateTime date, DateTime approveDate, string comment, short deliveryKind, short paymentKind, double fee, double delivery, 
            double discount, Guid pointOfSaleId, ClientOrderKind kind, Guid clientId, ClientOrderStates state, ClientOrderStatus status)
        {
            SetId(id);
            _creatorId = creatorId;
            _number = number;
            _dispatchNumber = dispatchNumber;
            _frozenSum = frozenSum;
            _logistics = logistics;
            _pointOfSaleNumber = pointOfSaleNumber;
            _showcaseInternalNumber = showcaseInternalNumber;
            _date = date;
            _approveDate = approveDate;
            _comment = comment;
            _deliveryKind = deliveryKind;
            _paymentKind = paymentKind;
           _fee = fee;
            _delivery = delivery;
            _discount = discount;
            _pointOfSaleId = pointOfSaleId;
            _kind = kind;
            _clientId = clientId;
            _state = state;
            _status = status;
        }

        /// <summary>
        /// Leaves every field at its default. Readonly fields such as comment, fee and point of
        /// sale can only be assigned in a constructor, so an order made this way keeps 0, null or
        /// Guid.Empty in them, and only the internal fields and public setters can fill it in.
        /// </summary>
        internal ClientOrder()
        {
        }

        /// <summary>
        /// Order from a record of the client orders table (NamedHierarchy.Create).
        /// </summary>
        internal ClientOrder(INamedList data, IClientOrders owner)
            : this(owner.BuildClientOrder(data))
        {
        }

        /// <summary>
        /// Copies only the values the public constructor takes from an order built by the owner;
        /// the distributor-order fields, such as race, customer and the two points of sale, are not
        /// passed and stay default in the copy.
        /// </summary>
        private ClientOrder(ClientOrder order)
            : this(order.Id, order._creatorId, order._number, order._dispatchNumber, order._logistics, order._frozenSum, order._pointOfSaleNumber,
                order._showcaseInternalNumber, order._date, order._approveDate, order._comment, order._deliveryKind, order._paymentKind, order._fee,
                order._delivery, order._discount, order._pointOfSaleId, order._kind, order._clientId, order._state, order._status)
        {
        }        
    }
}

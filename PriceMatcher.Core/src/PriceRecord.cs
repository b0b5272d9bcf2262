/*
 * Holds one row of a price list with its history. Each PriceRevision is a read-only price,
 * currency and quantity. A PriceRecord keeps an array of these revisions with its owning price's
 * Guid, its index, a modification state and two usage flags. Null slots count as deleted
 * revisions, and the record is deleted when its final slot is null. Values hands out copies, while
 * GetLastNotDeletedRevision returns the stored instance itself.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class PriceRevision
    {
        private double _price;

        private Currency _currency;

        private int _quantity;

        public double Price
        {
            get { return _price; }
        }

        public Currency Currency
        {
            get { return _currency; }
        }

        public int Quantity
        {
            get { return _quantity; }
        }

        public PriceRevision(double price, Currency currency, int quantity)
        {
            _price = price;
            _currency = currency;
            _quantity = quantity;
        }
    }

    public sealed class PriceRecord: Named
    {
        private Guid _priceId;

        private int _index;

        private int _revisionsCount;

        private PriceRecordModificationState _state;

        private bool _used;

        private bool _alwaysInStock;

        /// <summary>
        /// The last element is treated as the newest: IsDeleted and GetLastNotDeletedRevision both
        /// look from the end.
        /// </summary>
        private PriceRevision[] _values;

        private bool _isDeleted;

        public Guid PriceId
        {
            get { return _priceId; }
        }

        public int Index
        {
            get { return _index; }
        }

        public bool Used
        {
            get { return _used; }
            set { _used = value; }
        }

        public bool AlwaysInStock
        {
            get { return _alwaysInStock; }
            set { _alwaysInStock = value; }
        }

        /// <summary>
        /// Stored separately from the length of the revision array and never checked against it.
        /// </summary>
        public int RevisionsCount
        {
            get { return _revisionsCount; }
            set { _revisionsCount = value; }
        }

        public PriceRecordModificationState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
        }
       
        /// <summary>
        /// Builds a new array of the same length and copies each non-null revision into a new
        /// PriceRevision, keeping nulls as nulls. Callers therefore cannot replace entries in the
        /// stored array.
        /// </summary>
        public PriceRevision[] Values
        {
            get
            {
                PriceRevision[] values = new PriceRevision[_values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    PriceRevision value = null;
                    if (_values[i] != null)
                    {
                        value = new PriceRevision(_values[i].Price, _values[i].Currency, _values[i].Quantity);                        
                    }

                    values[i] = value;
                }

                return values;
            }
        }

        /// <summary>
        /// Scans from the end and returns the first non-null entry. For {r1, r2, null} it returns
        /// r2. If every slot is null, or the array is empty, it returns null.
        /// </summary>
        public PriceRevision GetLastNotDeletedRevision()
        {
            for (int i = _values.Length - 1; i >= 0; i--)
            {
                if (_values[i] != null)
                {
                    return _values[i];
                }
            }

            return null;
        }

        public PriceRecord(Guid priceId, int index, string name, PriceRevision[] values, PriceRecordModificationState state, bool used, int revisionsCount, bool alwaysInStock)
        {
            _priceId = priceId;
            SetName(name);
            _index = index;
            _values = values;
            _state = state;
            _used = used;
            _alwaysInStock = alwaysInStock;
            _revisionsCount = revisionsCount;
            // Computed once from the final slot, with no setter. An empty array makes this index
            // -1 and throws, so at least one slot is required.
            _isDeleted = _values[_values.Length - 1] == null;
        }
    }
}

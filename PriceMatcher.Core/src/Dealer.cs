/*
 * Holds a dealer's settings as a named record with a Guid identity: a DealerKind, an activity
 * flag, contact text, and several ordering and mailing values. The constructor fills every field
 * once, and each field stays writable through its property. No setter checks or normalises its
 * value, so strings may be null and numbers are unrestricted.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class Dealer: Named
    {
        private DealerKind _kind;

        private bool _active;

        private bool _goInPurchaseList;

        private bool _firstAlways;

        private string _phone;

        private string _email;

        private string _address;

        private string _comment;

        private bool _sendMail;

        /// <summary>
        /// A byte, so values are limited to 0 through 255; Order is a separate int, and the shown
        /// code never compares or combines the two.
        /// </summary>
        private byte _priority;

        private int _order;

        public DealerKind Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        public bool GoInPurchaseList
        {
            get { return _goInPurchaseList; }
            set { _goInPurchaseList = value; }
        }

        public bool FirstAlways
        {
            get { return _firstAlways; }
            set { _firstAlways = value; }
        }

        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public string EMail
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public bool SendMail
        {
            get { return _sendMail; }
            set { _sendMail = value; }
        }

        public byte Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }


        /// <summary>
        /// Takes thirteen arguments by position. Active comes before kind here, although the fields
        /// are declared the other way round, so callers must follow this parameter order rather
        /// than the field order. The dealer's own Guid goes through the inherited Id property,
        /// while its name goes through SetName.
        /// </summary>
        public Dealer(Guid id, string name, bool active, DealerKind kind, bool goInPurchaseList, bool firstAlways, string phone, string email, string address, string comment, bool sendMail, byte priority, int order)
        {
            Id = id;
            SetName(name);
            _active = active;
            _kind = kind;
            _goInPurchaseList = goInPurchaseList;
            _firstAlways = firstAlways;
            _phone = phone;
            _email = email;
            _address = address;
            _comment = comment;
            _sendMail = sendMail;
            _priority = priority;
            _order = order;
        }
    }
}

/*
 * Holds a named item with a Guid identity plus an integer Extra and a flag named ExtraUsed; the
 * constructor sets both, and both stay writable afterwards.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class Brend: Named
    {
        private bool _extraUsed;

        private int _extra;


        public bool ExtraUsed
        {
            get { return _extraUsed; }
            set { _extraUsed = value; }
        }

        public int Extra
        {
            get { return _extra; }
            set { _extra = value; }
        }

        /// <summary>
        /// Identity and name go through the inherited Id and SetName members; the two extra values
        /// are stored as given, with no range check.
        /// </summary>
        public Brend(Guid id, string name, bool extraUsed, int extra)
        {
            Id = id; 
            SetName(name);
            _extraUsed = extraUsed;
            _extra = extra;
        }
    }
}

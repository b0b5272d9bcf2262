/*
 * Holds a serializable range with left and right bounds, an integer percent and a double absolute
 * value, all freely settable.
 */
using System;

namespace PriceMatcher.Core
{
    [Serializable]
    public sealed class RetailRange
    {
        private double _left;
        private double _right;
        private int _percent;
        private double _absolute;

        public double Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public double Right
        {
            get { return _right; }
            set { _right = value; }
        }

        public int Percent
        {
            get { return _percent; }
            set { _percent = value; }
        }

        public double Absolute
        {
            get { return _absolute; }
            set { _absolute = value; }
        }

        /// <summary>
        /// Defaults are left 0, right 30, percent 38 and absolute 0. In neither constructor does
        /// anything check that Left is below Right or that the percent is non-negative.
        /// </summary>
        public RetailRange()
        {
            _left = 0;
            _right = 30;
            _percent = 38;
            _absolute = 0;
        }

        public RetailRange(double left, double right, int percent, double absolute)
        {
            _left = left;
            _right = right;
            _percent = percent;
            _absolute = absolute;
        }

    }
}

/*
 * Describes a spreadsheet file by name, time and sheet names. The names are kept as an array but
 * exposed as a List that is rebuilt on each read, so editing the returned list changes nothing
 * here. Assigning a list copies it into a new array.
 */
using System;
using System.Collections.Generic;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    [Serializable]
    public sealed class PriceFile: Named
    {
        private DateTime _time;

        private string[] _sheets;

        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public List<string> Sheets
        {
            get 
            {
                List<string> sheets = new List<string>();
                for (int i = 0; i < _sheets.Length; i++)
                {
                    sheets.Add(_sheets[i]);
                }
                return sheets; 
            }
            set
            {
                _sheets = value.ToArray();
            }
        }


        public PriceFile(string name, DateTime time, string[] sheets)
        {
            SetName(name);
            _time = time;
            _sheets = sheets;
        }

        /// <summary>
        /// Gives an empty name, the NullDate constant and an empty sheet array, so Sheets returns
        /// an empty list.
        /// </summary>
        public PriceFile()
        {
            SetName(string.Empty);
            _time = Constants.NullDate;
            _sheets = new string[0];
        }
    }
}

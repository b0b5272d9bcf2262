using System;
using System.Collections.Generic;
namespace PriceMatcher.Core
{
    /// <summary>
    /// Consumer price statistics built from records and costs that the caller has already sorted in
    /// descending order. Both lists are expected to be parallel, with the same order and length.
    /// </summary>
    public class PricesStatistics
    {
        /// <summary>
        /// Получает ячейки прайс-листа по убыванию потребительской цены
        /// </summary>
        public PriceRecord[] SortedDescRecords
        {
            // Returns a copy, so callers cannot reorder the internal list.
            get { return _sortedDescRecords.ToArray(); }
        }

        /// <summary>
        /// Получает потребительские цены по убыванию
        /// </summary>
        public Double[] SortedDescCosts
        {
            get { return _sortedDescCosts.ToArray(); }
        }

        /// <summary>
        /// Количество ячеек
        /// </summary>
        public int Count
        {
            get { return _sortedDescRecords.Count; }
        }

        /// <summary>
        /// Минимальное значение потребительской цены (ошибочных цен не учитывается)
        /// metod<GetMin(int offset)>
        /// Метод возвращает минимальное значение потребительской цены со сдвигом.
        /// При offset = 0 метод вернет минимальное значение потребительской цены.
        /// При offset = 1 метод вернет второе  (по возрастанию) значение потребительской цены.
        /// </summary>
        /// <return type="double">Возвращает потребительскую цену либо double.MaxValue если такого элемента не существует.</return>
        public double GetMin(int offset)
        {
            // Offsets count from the cheapest price at the end of the list. With costs {9, 5, 3},
            // offset 0 gives 3, offset 1 gives 5, and offset 3 gives double.MaxValue.
            if (_sortedDescCosts.Count <= offset)
                return double.MaxValue;
            return _sortedDescCosts[_sortedDescCosts.Count - 1 - offset];
        }

        /// <summary>
        /// Возвращает ячейку прайс-листа с потребительской ценой равной GetMin()
        /// metod<GetRecordWithMin(int offset)>
        /// Метод возвращает ячейку с минимальной потребительской ценой со сдвигом.
        /// При offset = 0 метод вернет ячейку содержащую минимальное значение потребительской цены.
        /// При offset = 1 метод вернет ячейку содержащую второе  (по возрастанию) значение потребительской цены.
        /// </summary>
        /// <return type="PriceRecord">Возвращает ячейку или null если ячейка не существует</return>
        public PriceRecord GetRecordWithMin(int offset)
        {
            if (_sortedDescRecords.Count <= offset)
                return null;
            return _sortedDescRecords[_sortedDescRecords.Count - 1 - offset];
        }


        /// <summary>
        /// Максимальное значение потребительской цены (ошибочных цен не учитывается)
        /// </summary>
        public double Max
        {
            get
            {
                // Returns double.MinValue when there are no prices, so any real price compares as
                // larger.
                if (_sortedDescCosts.Count <= 0)
                    return double.MinValue;
                return _sortedDescCosts[0];
            }
        }

        /// <summary>
        /// Возвращает ячейку прайс-листа с потребительской ценой равной Max
        /// </summary>
        public PriceRecord RecordWithMax
        {
            get
            {
                if (_sortedDescRecords.Count <= 0)
                    return null;
                return _sortedDescRecords[0];
            }
        }

        /// <summary>
        /// Возвращает среднее арефметическое потребительских цен
        /// </summary>
        public double Avg
        {
            get { return _avg; }
        }

        /// <summary>
        /// Null lists are replaced with empty ones, so every member works on empty input. The lists
        /// are stored as given and are not re-sorted.
        /// </summary>
        public PricesStatistics(List<PriceRecord> sortedDescRecords, List<double> sortedDescCosts, double avg)
        {
            _sortedDescRecords = sortedDescRecords;
            if (_sortedDescRecords == null)
                _sortedDescRecords = new List<PriceRecord>();
            _sortedDescCosts = sortedDescCosts;
            if (_sortedDescCosts == null)
                _sortedDescCosts = new List<double>();
            _avg = avg;
        }

        private List<PriceRecord> _sortedDescRecords;
        private List<double> _sortedDescCosts;
        private double _avg;
    }
}

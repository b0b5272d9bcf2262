/*
 * Holds one statement line: date, operation, client order number, name, count, purchase, debt and
 * sum, plus a purchase flag. Rows order by date alone through CompareTo, so List.Sort or
 * Array.Sort arranges them chronologically. Rows sharing a date keep no guaranteed order. Only
 * Debt can change after construction.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class StatementRow: IComparable<StatementRow>
    {
        private DateTime m_dtDate;

        private string m_sOperation;

        private string m_sClientOrderNumber;
        private string m_sName;
        private int m_Count;
        private double m_dPurchase;
        private double m_dDebt;

        private double m_dSum;

        private bool m_bPurchase;

        /// <summary>
        /// The parameter bPurchase comes before dSum, while the fields are assigned in the opposite
        /// order; argument position, not assignment order, decides which value lands where.
        /// </summary>
        public StatementRow(DateTime dtDate,
                            string sOperation,
                            string sClientOrderNumber,
                            string sName,
                            int Count, double dPurchas, double dDebt, bool bPurchase,
                            double dSum)
        {
            m_dtDate = dtDate;
            m_sOperation = sOperation;
            m_sClientOrderNumber = sClientOrderNumber;
            m_sName = sName;
            m_Count = Count;
            m_dPurchase = dPurchas;
            m_dDebt = dDebt;
            m_dSum = dSum;
            m_bPurchase = bPurchase;
        }

        public bool bPurchase
        {
            get { return m_bPurchase; }
        }

        public double Sum
        {
            get { return m_dSum; }
        }

        public DateTime Date
        {
            get { return m_dtDate; }
        }

        public string Operation
        {
            get { return m_sOperation; }
        }

        public string ClientOrderNumber
        {
            get { return m_sClientOrderNumber; }
        }
        public string Name
        {
            get { return m_sName; }
        }
        public int Count
        {
            get { return m_Count; }
        }
        public double Purchase
        {
            get { return m_dPurchase; }
        }
        /// <summary>
        /// The only value writable after construction, so it can be recomputed without rebuilding
        /// the row.
        /// </summary>
        public double Debt
        {
            get { return m_dDebt; }
            set { m_dDebt = value; }
        }


        /// <summary>
        /// Compares only the dates with DateTime.Compare. It returns a negative number when this
        /// row is earlier, zero on equal dates and a positive number when it is later. A null
        /// argument throws when its Date is read.
        /// </summary>
        public int CompareTo(StatementRow obj)
        {
            return DateTime.Compare(m_dtDate, obj.Date);
        }
    }
}

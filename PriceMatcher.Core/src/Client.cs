/*
 * Holds a client's contact, discount and showcase account data, all fixed at construction and
 * exposed read-only. FullName joins last name, name and father name; CompareTo orders clients by
 * it, and IsNameSimilarTo matches search text against it. Both inputs to the match go through
 * PrepareClientName, which turns text into distinct lowercase words, so matching ignores case,
 * word order and repeated words.
 */
namespace PriceMatcher.Core
{
    using System;
    using System.Collections.Generic;
    using FENVINEX.Basement;

    public sealed class Client : IComparable<Client>
    {
        /// <summary>
        /// Counts the full-name words that appear in the query; because both lists hold distinct
        /// words, the count equals the query's word count exactly when every query word is in the
        /// full name. For example, "john smith" against "Smith John Paul" gives 2 of 2 and matches,
        /// while "john doe" gives 1 of 2 and fails. An empty or blank query gives 0 of 0 and
        /// matches any client.
        /// </summary>
        public bool IsNameSimilarTo(string searchQuery)
        {
            List<string> preparedSearchQuery = new List<string>();
            preparedSearchQuery.AddRange(PrepareClientName(searchQuery));
            string[] preparedFullName = PrepareClientName(FullName);
            int isSimilarCount = 0;
            foreach (string word in preparedFullName)
            {
                if (preparedSearchQuery.Contains(word))
                {
                    ++isSimilarCount;
                }
            }
            return isSimilarCount == preparedSearchQuery.Count;
        }

        /// <summary>
        /// Lowercases with the current culture, splits only on spaces, and drops empty pieces and
        /// repeated words while keeping first-seen order; tabs and punctuation stay inside words.
        /// </summary>
        private static string[] PrepareClientName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return new string[0];
            }
            
            string[] words = name.ToLower().Split
                (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            
            List<string> result = new List<string>();

            foreach (string word in words)
            {
                if (!result.Contains(word))
                {
                    result.Add(word);
                }
            }

            return result.ToArray();
        }
        
        string _city, _address, _phone, _comment, _email, _lastName, _fatherName, _mobilePhone, _country, _zipCode, _region, _metro;
        double _discount;
        Guid _id;
        string _name, _showcaseUserLogin, _showcaseUserPassword;
        int _showcaseUserId;
        PointOfSale _showcaseUserPointOfSale;
        bool _subscribe;
        
        /// <summary>
        /// Joins the three parts with single spaces, then replaces double spaces until none remain,
        /// so a missing middle part leaves one space: last name "Smith", a null name and father
        /// name "Paul" give "Smith Paul".
        /// </summary>
        public string FullName { get { string result = string.Format("{0} {1} {2}", LastName, Name, FatherName); for (; result.IndexOf("  ") >= 0;result = result.Replace("  ", " ")) { } return result; } }
        public Guid Id { get { return _id; } }
        public string Name { get { return _name; } }
        public int ShowcaseUserId { get { return _showcaseUserId; } }
        public string ShowcaseUserLogin { get { return _showcaseUserLogin; } }
        public string ShowcaseUserPassword { get { return _showcaseUserPassword; } }
        public PointOfSale ShowcaseUserPointOfSale { get { return _showcaseUserPointOfSale; } }
        public string City { get { return _city; } }
        public string Address { get { return _address; } }
        /// <summary>
        /// The raw phone text is stored unchanged and passed through StringsProcessing.ProcessPhone
        /// on every read.
        /// </summary>
        public string Phone { get { return FENVINEX.Basement.StringsProcessing.ProcessPhone(_phone); } }
        public double Discount { get { return _discount; } }
        public string Comment { get { return _comment; } }
        public string EMail { get { return _email; } }
        public string LastName { get { return _lastName; } }
        public string FatherName { get { return _fatherName; } }
        public string MobilePhone { get { return _mobilePhone; } }
        public string Country { get { return _country; } }
        public string ZipCode { get { return _zipCode; } }
        public string Region { get { return _region; } }
        public string Metro { get { return _metro; } }
        public bool Subscribe { get { return _subscribe; } }

        public Client(Guid id, string name, 
            string city, string address, string phone, 
            double discount, string comment, string email, string lastName, string fatherName, string mobilePhone, 
            string country, string zipCode, string region, string metro, bool subscribe, int showcaseUserId, string showcaseUserLogin, string showcaseUserPassword,
            PointOfSale showcaseUserPointOfSale)
        {
            _id = id;
            _name = name;            
            _city = city;
            _address = address;
            _phone = phone;
            _discount = discount;
            _comment = comment;
            _email = email;
            _lastName = lastName;
            _fatherName = fatherName;
            _mobilePhone = mobilePhone;
            _country = country;
            _zipCode = zipCode;
            _region = region;
            _metro = metro;
            _subscribe = subscribe;
            _showcaseUserId = showcaseUserId;
            _showcaseUserLogin = showcaseUserLogin;
            _showcaseUserPassword = showcaseUserPassword;
            _showcaseUserPointOfSale = showcaseUserPointOfSale;
        }

        /// <summary>
        /// Uses string.Compare on FullName, which is culture-sensitive under the current culture; a
        /// null argument throws NullReferenceException because its FullName is read.
        /// </summary>
        public int CompareTo(Client obj)
        {
            return string.Compare(FullName, obj.FullName);
        }
    }
}

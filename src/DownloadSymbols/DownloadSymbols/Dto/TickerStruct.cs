/*
 * Holds descriptive and status data for one ticker symbol as a mutable, serializable record. The
 * constructor sets the defaults, and each property reads or writes its own backing field with no
 * checks or conversion.
 */
using System;
using System.Collections.Generic;

namespace DownloadSymbols
{
    /// <summary>
    /// Formatters that honor this attribute write out every private field, including the index
    /// list.
    /// </summary>
    [Serializable]
    public class TickerStruct
    {
        private int provider;
        private bool isActive;
        private bool isTradable;
        private string name;
        private string name1;
        private string name2;
        private string name3;
        private string website;
        private string fullName;
        private string description;
        private string address;
        private string country;
        private string currency;
        private string market;
        private string industry;
        private List<string> index;
        private string symbolGroup;

        /// <summary>
        /// After construction every string field except name holds an empty string rather than
        /// null. Name stays null when symbolName is null, because the upper-casing below is
        /// skipped.
        /// </summary>
        public TickerStruct(string symbolName)
        {
            provider = 0;
            // Invariant-culture upper-casing gives the same result whatever the current culture,
            // so "msft" becomes "MSFT".
            if (symbolName != null) name = symbolName.ToUpperInvariant();
            // A new ticker starts as tradable and active, with provider 0, until a caller changes
            // these flags.
            isTradable = true;
            isActive = true;
            name1 = string.Empty;
            name2 = string.Empty;
            name3 = string.Empty;
            website = string.Empty;
            description = string.Empty;
            fullName = string.Empty;
            address = string.Empty;
            country = string.Empty;
            currency = string.Empty;
            market = string.Empty;
            industry = string.Empty;
            // Index starts as an empty list, so callers can add to it without a null check. The
            // setter can still replace it with null.
            index = new List<string>();
            symbolGroup = string.Empty;
        }

        public int Provider
        {
            get { return provider; }
            set { provider = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public bool IsTradable
        {
            get { return isTradable; }
            set { isTradable = value; }
        }

        /// <summary>
        /// Unlike the constructor, this setter does not upper-case, so an assigned value keeps its
        /// case.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Name1
        {
            get { return name1; }
            set { name1 = value; }
        }

        public string Name2
        {
            get { return name2; }
            set { name2 = value; }
        }

        public string Name3
        {
            get { return name3; }
            set { name3 = value; }
        }

        public string Website
        {
            get { return website; }
            set { website = value; }
        }

        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public string Market
        {
            get { return market; }
            set { market = value; }
        }

        public string Industry
        {
            get { return industry; }
            set { industry = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so a caller that adds to or removes from it
        /// changes this ticker's index.
        /// </summary>
        public List<string> Index
        {
            get { return index; }
            set { index = value; }
        }

        public string SymbolGroup
        {
            get { return symbolGroup; }
            set { symbolGroup = value; }
        }
    }
}

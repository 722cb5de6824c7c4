using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Globalization;

namespace PriveTra
{
    /// <summary>
    /// A class to store information about a phone number to be used to dial in to a conference.
    /// </summary>
    [Serializable()]
    public class AccessNumber : IEquatable<AccessNumber>, IComparable<AccessNumber>
    {
        public enum TollTypes { Toll, TollFree };

        public string FullStringWithType { get; set; }

        public string Number { get; set; }

        public string CountryName { get; set; }

        [System.Xml.Serialization.XmlAttribute()]
        public TollTypes TollType { get; set; }

        [System.Xml.Serialization.XmlAttribute()]
        public bool ShowNumber { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        private Regex rxCountryName = new Regex("[A-Za-z]+((\\s[A-Za-z]+)+)?");

        [System.Xml.Serialization.XmlIgnore()]
        private Regex rxNumber = new Regex("\\+\\d+\\s(\\(\\d+\\)\\s)?\\d+[\\-\\s]{0,2}\\d+"); 

        /// <summary>
        /// An access number for an HDX conference call. 
        /// </summary>
        /// <param name="countryAndNumber">The string the access number is parsed from. The string must include the country name and the number itself.</param>
        /// <param name="tollType">Whether the number is toll or toll-free.</param>
        public AccessNumber(string countryAndNumber, TollTypes tollType)
        {
            //Means country is in 2-letter code
            string countryCode = rxCountryName.Match(countryAndNumber).Value;
            this.TollType = tollType;
            this.FullStringWithType = countryAndNumber + " - " + TollType;
            // If the text holds no number in the expected pattern, Number becomes an empty string
            // rather than null.
            this.Number = rxNumber.Match(countryAndNumber).Value;
            // A match exactly two letters long is treated as a region code and turned into its
            // English name; RegionInfo throws if the code is not a known region.
            this.CountryName = (countryCode.Length == 2) ? (new RegionInfo(countryCode)).EnglishName : countryCode.Trim();
            this.ShowNumber = false;
        }

        /// <summary>
        /// XmlSerializer needs a constructor with no parameters; this one leaves the regex-derived
        /// fields unset and waits for the XML to fill them.
        /// </summary>
        private AccessNumber()
        {
            // xml-skel for initializing from config
        }
 
        public override string ToString()
        {
            // ToString removes the suffix added in the constructor, e.g. "US +1 555 1234 - Toll"
            // becomes "US +1 555 1234".
            return this.FullStringWithType.Replace(" - " + this.TollType, "");
        }

        #region IEquatable
        public bool Equals(AccessNumber other)
        {
            // Equality ignores ShowNumber and FullStringWithType, so the same number is a match
            // whether or not it is selected for display.
            if (this.CountryName == other.CountryName && this.Number == other.Number
                && this.TollType == other.TollType)
                return true;

            return false;
        }
        #endregion

        #region IComparable
        public int CompareTo(AccessNumber other)
        {
            // The order puts the local country's numbers first, then the others by name; within
            // one country, toll numbers come before toll-free ones.
            int strCompare = this.CountryName.CompareTo(other.CountryName);
            string localCountry = RegionInfo.CurrentRegion.EnglishName;

            if (strCompare == 0) {
                if (this.TollType == TollTypes.Toll && other.TollType == TollTypes.TollFree) {
                    return -1;
                }
                else if (this.TollType == TollTypes.TollFree && other.TollType == TollTypes.Toll) {
                    return 1;
                } else {
                    return 0;
                }
            } else if (this.CountryName == localCountry) {
                return -1;
            } else if (other.CountryName == localCountry) {
                return 1;
            } else {
                return strCompare;
            }
        }
        #endregion
    }
}

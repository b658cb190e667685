/*
 * Holds one cached unfiltered search: the key (the alphabets as given and the anagram flag) and
 * the results found for it. The controller looks cached items up by this class's ToString text,
 * and Equals compares that same text.
 */
using System;
using System.Collections.ObjectModel;

namespace Melvatia.Descrambler.Engine
{
    internal class DescramblerCacheItem
    {
        protected string alphabets;
        protected bool isAnagram;
        protected Collection<string> searchResults;

        public DescramblerCacheItem(string alphabets, bool isAnagram)
        {
            this.alphabets = alphabets;
            this.isAnagram = isAnagram;
        }

        public Collection<string> SearchResults
        {
            get { return this.searchResults; }
            set { this.searchResults = value; }
        }

        public override bool Equals(object obj)
        {
            DescramblerCacheItem item = obj as DescramblerCacheItem;
            if (item == null)
            {
                return false;
            }
            // Equality goes by the key text, so "cab"/true and "abc"/true differ; the alphabets
            // are not sorted here.
            return this.ToString().Equals(item.ToString());
        }

        public override int GetHashCode()
        {
            // Needs non-null alphabets, or this throws.
            return this.alphabets.GetHashCode() ^ this.isAnagram.GetHashCode();
        }

        public override string ToString()
        {
            return "Alphabets=" + this.alphabets + "\n" +
                   "IsAnagram=" + this.isAnagram.ToString() + "\n";
        }
    }

}

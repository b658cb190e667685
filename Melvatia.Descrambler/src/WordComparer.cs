using System.Collections.Generic;

namespace Melvatia.Descrambler
{
    /// <summary>
    /// Orders words by their text, or by their length, ascending or descending.
    /// </summary>
    internal sealed class WordComparer : IComparer<string>
    {
        private bool byLength;
        private bool ascending;

        public WordComparer(bool byLength, bool ascending)
        {
            this.byLength = byLength;
            this.ascending = ascending;
        }

        public int Compare(string x, string y)
        {
            int result = this.byLength ? x.Length.CompareTo(y.Length) : string.CompareOrdinal(x, y);
            return this.ascending ? result : -result;
        }
    }
}

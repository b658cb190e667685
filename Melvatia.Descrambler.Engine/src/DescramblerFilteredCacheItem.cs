/*
 * Extends the unfiltered cache key with the regex pattern, so the same letters filtered by
 * different patterns are cached apart.
 */
namespace Melvatia.Descrambler.Engine
{
    internal sealed class DescramblerFilteredCacheItem : DescramblerCacheItem
    {
        private string regexPattern;

        public DescramblerFilteredCacheItem(string alphabets, string regexPattern, bool isAnagram)
            : base(alphabets, isAnagram)
        {
            this.regexPattern = regexPattern;
        }

        public override bool Equals(object obj)
        {
            DescramblerFilteredCacheItem item = obj as DescramblerFilteredCacheItem;
            if (item == null)
            {
                return false;
            }
            // The pattern line is part of the compared text, so a filtered item never equals an
            // unfiltered item with the same letters.
            return this.ToString().Equals(item.ToString());
        }

        public override int GetHashCode()
        {
            // Needs a non-null pattern, or this throws.
            return base.GetHashCode() ^ this.regexPattern.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString() +
                   "RegexPattern=" + this.regexPattern.ToString() + "\n";
        }
    }
}

using System;
using System.Collections.ObjectModel;

namespace Melvatia.Descrambler.Engine
{
    /// <summary>
    /// Controller of Descrambler. 
    /// <para>
    /// Has the ability to cache search result.
    /// </para>
    /// </summary>
    public sealed class DescramblerController
    {
        #region Fields

        /// <summary>
        /// The core word list
        /// </summary>
        private WordCollection wordList;

        /// <summary>
        /// The search engine
        /// </summary>
        private DescramblerEngine descramblerEngine;

        /// <summary>
        /// True if cache enabled, otherwise false.
        /// </summary>
        private bool cacheEnabled;

        /// <summary>
        /// The application search cache
        /// </summary>
        private CacheHybridCollection<DescramblerCacheItem> descramblerCacheItems;

        /// <summary>
        /// The application search result after applying filter cache
        /// </summary>
        private CacheHybridCollection<DescramblerFilteredCacheItem> descramblerFilteredCacheItems;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DescramblerController"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="cacheEnabled">Determines whether the cache is enabled or not</param>
        /// <param name="unfilteredCacheCount">The unfiltered cache count.</param>
        /// <param name="filteredCacheCount">The filtered cache count.</param>
        public DescramblerController(string fileName, bool cacheEnabled, int unfilteredCacheCount, int filteredCacheCount)
        {
            this.wordList = new WordCollection(fileName);
            this.descramblerEngine = new DescramblerEngine(this.wordList);

            this.cacheEnabled = cacheEnabled;

            // Only zero is rejected here; the cache treats zero as having no limit.
            if (unfilteredCacheCount == 0)
            {
                throw new ArgumentOutOfRangeException("unfilteredCacheCount", "Must be greater than 0");
            }

            if (filteredCacheCount == 0)
            {
                throw new ArgumentOutOfRangeException("filteredCacheCount", "Must be greater than 0");
            }

            this.descramblerCacheItems = new CacheHybridCollection<DescramblerCacheItem>(unfilteredCacheCount);
            this.descramblerFilteredCacheItems = new CacheHybridCollection<DescramblerFilteredCacheItem>(filteredCacheCount);
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether [cache enabled].
        /// </summary>
        /// <value><c>true</c> if [cache enabled]; otherwise, <c>false</c>.</value>
        public bool CacheEnabled
        {
            get
            {
                return this.cacheEnabled;
            }
            set
            {
                this.cacheEnabled = value;
            }
        }

        /// <summary>
        /// Gets the word list.
        /// </summary>
        public WordCollection WordList
        {
            get
            {
                return this.wordList;
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// Searches the specified alphabets on the available word list.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <returns></returns>
        public Collection<string> Search(string alphabets, bool isAnagram)
        {
            // The cache can be switched off at runtime; entries already stored are kept and used
            // again once it is turned back on.
            if (this.cacheEnabled == false)
            {
                return this.descramblerEngine.Search(alphabets, isAnagram);
            }
            else
            {
                // The lookup key is the item's ToString text, so the alphabets are used exactly as
                // given, without sorting; "ba" and "ab" are cached apart.
                DescramblerCacheItem itemSearchForCache = new DescramblerCacheItem(alphabets, isAnagram);
                DescramblerCacheItem cachedItem;
                if (!this.descramblerCacheItems.TryGetValue(itemSearchForCache.ToString(), out cachedItem))
                {
                    itemSearchForCache.SearchResults = this.descramblerEngine.Search(alphabets, isAnagram);
                    this.descramblerCacheItems.Add(itemSearchForCache);
                }
                else
                {
                    itemSearchForCache = cachedItem;
                }
                // The cached collection itself is returned, so a caller that changes it also
                // changes the cached results for later calls.
                return itemSearchForCache.SearchResults;
            }
        }

        /// <summary>
        /// Searches the specified alphabets.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <param name="regexPattern">The regular expression pattern.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <returns></returns>
        public Collection<string> Search(string alphabets, string regexPattern, bool isAnagram)
        {
            if (this.cacheEnabled == false)
            {
                return this.descramblerEngine.Search(alphabets, regexPattern, isAnagram);
            }
            else
            {
                DescramblerFilteredCacheItem itemSearchForCache = new DescramblerFilteredCacheItem(alphabets, regexPattern, isAnagram);
                DescramblerFilteredCacheItem cachedFilteredItem;
                // Filtered results have their own cache keyed by letters, pattern and anagram
                // flag, so repeating the same filter does no work at all.
                if (!this.descramblerFilteredCacheItems.TryGetValue(itemSearchForCache.ToString(), out cachedFilteredItem))
                {
                    // On a filtered miss the unfiltered results are still looked up or stored, so
                    // later filters on the same letters skip the engine search.
                    DescramblerCacheItem itemSearchForCacheToFindFromUnfilterdCache = new DescramblerCacheItem(alphabets, isAnagram);
                    DescramblerCacheItem cachedItem;
                    if (!this.descramblerCacheItems.TryGetValue(itemSearchForCacheToFindFromUnfilterdCache.ToString(), out cachedItem))
                    {
                        itemSearchForCacheToFindFromUnfilterdCache.SearchResults = this.descramblerEngine.Search(alphabets, isAnagram);
                        this.descramblerCacheItems.Add(itemSearchForCacheToFindFromUnfilterdCache);
                    }
                    else
                    {
                        itemSearchForCacheToFindFromUnfilterdCache = cachedItem;
                    }
                    // The filter runs on the cached unfiltered results and leaves them as they
                    // are, because it builds a new collection.
                    itemSearchForCache.SearchResults = DescramblerEngine.RegexFilter(itemSearchForCacheToFindFromUnfilterdCache.SearchResults, regexPattern);

                    this.descramblerFilteredCacheItems.Add(itemSearchForCache);
                }
                else
                {
                    itemSearchForCache = cachedFilteredItem;
                }

                return itemSearchForCache.SearchResults;
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Melvatia.Common.Data;
using System.Collections.ObjectModel;

namespace Melvatia.Descrambler.Engine
{
    /// <summary>
    /// Main searcher class.
    /// </summary>
    public sealed class DescramblerEngine
    {
        /// <summary>
        /// Available word list for search on.
        /// </summary>
        private WordCollection wordCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="DescramblerEngine"/> class.
        /// </summary>
        public DescramblerEngine(WordCollection wordCollection)
        {
            this.wordCollection = wordCollection;
        }

        /// <summary>
        /// Gets the word collection.
        /// </summary>
        /// <value>The word collection.</value>
        public WordCollection WordCollection
        {
            get { return this.wordCollection; }
        }

        /// <summary>
        /// Searches the specified alphabets.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <returns></returns>
        public Collection<string> Search(string alphabets, bool isAnagram)
        {
            if (string.IsNullOrEmpty(alphabets))
            {
                throw new ArgumentNullException("alphabets");
            }

            //Alphabets need to be sorted in order to pick the correct alphabet set.
            alphabets = SortAlphabets(alphabets);

            //The output for user. Contains words that are possible based on the inputs.
            Collection<string> searchResults = new Collection<string>();

            //Count the wild cards and remove them from the alphabets.
            int wildCardCount = alphabets.Length;
            // Wildcards are counted as the drop in length after removing every "?", e.g. "a?b?"
            // gives 4 - 2 = 2 wildcards and leaves "ab".
            alphabets = alphabets.Replace(WordCollection.WildCardChar.ToString(), string.Empty);
            wildCardCount -= alphabets.Length;

            // With only wildcards there are no letters to match, so words are chosen by length
            // alone.
            if (alphabets.Length == 0)
            {//Alphabets consists of all "?"
                searchResults = this.SearchByLength(isAnagram, wildCardCount);
            }
            else
            {
                // Built after the wildcards are removed, so "?" never appears as a key.
                Dictionary<char, int> alphabetCounts = CountChars(alphabets);

                if (wildCardCount == 0)
                {
                    // Without wildcards, every letter of a matching word must come from the input,
                    // so only the sets for the input letters are scanned.
                    searchResults = this.SearchByAlphabets(alphabets, isAnagram, alphabetCounts);
                }
                else
                {//Search with alphabets and wild card.
                    // A wildcard can stand for the first letter of a word, so every letter set has
                    // to be scanned.
                    searchResults = this.SearchByAlphabetsAndWildCard(alphabets, isAnagram, wildCardCount, alphabetCounts);
                }
            }

            return searchResults;
        }

        /// <summary>
        /// Searches the specified alphabets.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <param name="regexPattern">The regex pattern.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <returns></returns>
        public Collection<string> Search(string alphabets, string regexPattern, bool isAnagram)
        {
            return RegexFilter(this.Search(alphabets, isAnagram), regexPattern);
        }

        /// <summary>
        /// Searches the words with specified length. (Wild card only)
        /// </summary>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <param name="wildCardCount">The wild card count.</param>
        /// <returns></returns>
        private Collection<string> SearchByLength(bool isAnagram, int wildCardCount)
        {
            Collection<string> searchResults = new Collection<string>();

            foreach (Collection<string> wordSetWithSameFirstAlphabet in this.wordCollection)
            {
                foreach (string currentWord in wordSetWithSameFirstAlphabet)
                {
                    if (isAnagram)
                    {
                        // An anagram uses every wildcard, so the length must equal the wildcard
                        // count exactly.
                        if (currentWord.Length == wildCardCount)
                        {
                            searchResults.Add(currentWord);
                        }
                    }
                    else if (currentWord.Length <= wildCardCount)
                    {
                        searchResults.Add(currentWord);
                    }
                }
            }

            return searchResults;
        }

        /// <summary>
        /// Searches the words with specified alphabet. (Without wild card)
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <param name="alphabetCounts">The alphabet counts.</param>
        private Collection<string> SearchByAlphabets(string alphabets, bool isAnagram, Dictionary<char, int> alphabetCounts)
        {
            int alphabetsCount = alphabets.Length;
            Collection<string> searchResults = new Collection<string>();

            // Each key of alphabetCounts is looked up once, so a letter given twice does not scan
            // its set twice or add duplicate results.
            foreach (char alphabet in alphabetCounts.Keys)
            {
                // A digit or a letter outside a-z has no word set; it begins no word.
                if (alphabet < WordCollection.FirstAlphabetAsciiCode || alphabet >= WordCollection.FirstAlphabetAsciiCode + WordCollection.AlphabetCount)
                {
                    continue;
                }

                //Word correct alphabet set.
                Collection<string> correctAlphabetSet = this.wordCollection[alphabet - WordCollection.FirstAlphabetAsciiCode];

                //Loop through all words in the alphabet set.
                foreach (string wordToSearch in correctAlphabetSet)
                {
                    if (isAnagram)
                    {
                        // Comparing lengths first avoids the per-letter count for most words;
                        // equal length plus no letter over its count means the letters are exactly
                        // the input.
                        if (wordToSearch.Length == alphabetsCount && IsMatch(alphabetCounts, wordToSearch))
                        {//Found something.
                            searchResults.Add(wordToSearch);
                        }
                    }
                    else
                    {//When there is no wild card and isAnagram is false, then return them all.
                        if (wordToSearch.Length <= alphabetsCount && IsMatch(alphabetCounts, wordToSearch))
                        {//Found something.
                            searchResults.Add(wordToSearch);
                        }
                    }
                }
            }

            return searchResults;
        }

        /// <summary>
        /// Searches the words with specified alphabet and wild card count.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <param name="wildCardCount">The wild card count.</param>
        /// <param name="alphabetCounts">The alphabet counts.</param>
        private Collection<string> SearchByAlphabetsAndWildCard(string alphabets, bool isAnagram, int wildCardCount, Dictionary<char, int> alphabetCounts)
        {
            int alphabetsCount = alphabets.Length;
            Collection<string> searchResults = new Collection<string>();

            //Loop through all words.
            foreach (Collection<string> wordSetWithSameFirstAlphabet in this.wordCollection)
            {
                //Loop through all words in the alphabet set.
                foreach (string wordToSearch in wordSetWithSameFirstAlphabet)
                {
                    if (isAnagram)
                    {
                        // The length must equal letters plus wildcards, so every given letter and
                        // every wildcard is used.
                        if (wordToSearch.Length == alphabetsCount + wildCardCount && IsMatch(alphabetCounts, wildCardCount, wordToSearch, isAnagram))
                        {//Found something.
                            searchResults.Add(wordToSearch);
                        }
                    }
                    else
                    {
                        if (wordToSearch.Length <= alphabetsCount + wildCardCount && IsMatch(alphabetCounts, wildCardCount, wordToSearch, isAnagram))
                        {//Found something.
                            searchResults.Add(wordToSearch);
                        }
                    }
                }
            }
            return searchResults;
        }

        /// <summary>
        /// Sorts the alphabets.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <returns></returns>
        private static string SortAlphabets(string alphabets)
        {
            char[] alphabetsArray = alphabets.ToCharArray();
            Array.Sort(alphabetsArray);
            return new string(alphabetsArray);
        }

        #region Search Results Filter

        /// <summary>
        /// Filters the search results with the regex pattern specified.
        /// </summary>
        /// <param name="searchResults">The search results.</param>
        /// <param name="regexPattern">The regex pattern.</param>
        /// <returns></returns>
        public static Collection<string> RegexFilter(Collection<string> searchResults, string regexPattern)
        {
            // The pattern is grouped and anchored at both ends, so it, each of its alternatives
            // too, must match the whole word, not a part of it.
            Regex regex = new Regex("^(?:" + regexPattern + ")$", RegexOptions.Compiled);
            Collection<string> regexResults = new Collection<string>();

            foreach (string result in searchResults)
            {
                if (regex.IsMatch(result))
                {
                    regexResults.Add(result);
                }
            }

            return regexResults;
        }

        #region Validations

        /// <summary>
        /// Validateses the alphabets entered by user before searching.
        /// This is to prevent invalid input from user and waste the time
        /// to search.
        /// </summary>
        /// <param name="alphabets">The alphabets.</param>
        /// <returns></returns>
        public static bool ValidateAlphabets(string alphabets)
        {
            // Allows word characters and "?", one or more of them; an empty string fails, and a
            // null string throws.
            return ValidateAlphabetsRegex.IsMatch(alphabets);
        }

        /// <summary>
        /// Tests the RegEx pattern specified.
        /// </summary>
        /// <param name="regexPattern">The regex pattern.</param>
        public static void TestRegexPattern(string regexPattern)
        {
            if (string.IsNullOrEmpty(regexPattern))
            {
                throw new ArgumentNullException("regexPattern");
            }
            // Matching against an empty string only makes the constructor parse the pattern, so an
            // invalid pattern throws here before any search is run.
            Regex.Match(string.Empty, regexPattern, RegexOptions.Compiled);
        }

        /// <summary>
        /// Validate Alphabets RegEx
        /// </summary>
        private static readonly Regex ValidateAlphabetsRegex = new Regex(@"^[\w\?]+$", RegexOptions.Compiled);

        #endregion

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Counts the duplicated characters in each word and stores them as
        /// single character in the collection together with the number of
        /// occurances.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns></returns>
        private static Dictionary<char, int> CountChars(string word)
        {
            Dictionary<char, int> charCountDictionary = new Dictionary<char, int>();

            // Each pass removes every copy of the first character, so a character is never added
            // twice; for "abca" the result is a=2, b=1, c=1.
            while (!string.IsNullOrEmpty(word))
            {
                int originalLength;
                char currentChar = word[0];

                originalLength = word.Length;

                word = word.Replace(currentChar.ToString(), string.Empty);

                charCountDictionary.Add(currentChar, originalLength - word.Length);
            }
            return charCountDictionary;
        }

        /// <summary>
        /// Determines whether the word specified is possible from the specified alphabets.
        /// </summary>
        /// <param name="alphabetCounts">The alphabet counts.</param>
        /// <param name="wordToSearch">The word to search.</param>
        /// <returns>
        /// 	<c>true</c> if [is match] [the specified alphabet counts]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsMatch(Dictionary<char, int> alphabetCounts, string wordToSearch)
        {
            // The word must not be empty, because its first character is read before any check.
            bool isMatch = true; //Matched?
            do
            {
                int originalLength;
                char currentChar = wordToSearch[0];

                if (!alphabetCounts.ContainsKey(currentChar))
                {
                    isMatch = false;
                    break;
                }

                originalLength = wordToSearch.Length;

                // Removing every copy of the character counts its occurrences in one step and
                // makes sure no character is checked twice.
                wordToSearch = wordToSearch.Replace(currentChar.ToString(), string.Empty);


                int currentCharCount = originalLength - wordToSearch.Length;

                // A word may use a letter no more often than the input gives it; "all" fails for
                // input "al".
                if (currentCharCount > alphabetCounts[currentChar])
                {
                    isMatch = false;
                    break;
                }
            } while (!string.IsNullOrEmpty(wordToSearch) && isMatch != false);

            return isMatch;
        }

        /// <summary>
        /// Determines whether the word specified is possible from the specified alphabets and wild card count.
        /// </summary>
        /// <param name="alphabetCounts">The alphabet counts.</param>
        /// <param name="wildCardCount">The wild card count.</param>
        /// <param name="wordToSearch">The word to search.</param>
        /// <param name="isAnagram">if set to <c>true</c> [is anagram].</param>
        /// <returns>
        /// 	<c>true</c> if [is match] [the specified alphabet counts]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsMatch(Dictionary<char, int> alphabetCounts, int wildCardCount, string wordToSearch, bool isAnagram)
        {
            // The word must not be empty, because its first character is read before any check.
            bool isMatch = true; //Matched?
            int wildCardRequired = 0; //Missing alphabet count = minimum wildcard required.
            do
            {
                int originalLength;
                char currentChar = wordToSearch[0];

                originalLength = wordToSearch.Length;
                wordToSearch = wordToSearch.Replace(currentChar.ToString(), string.Empty);
                int currentCharCount = originalLength - wordToSearch.Length;

                // A letter missing from the input must be supplied wholly by wildcards.
                if (!alphabetCounts.ContainsKey(currentChar))
                {//Assume it's wild card.

                    wildCardRequired += currentCharCount;
                }
                else
                {
                    if (isAnagram)
                    {//Anagram must exactly the same alpabets.
                        // An anagram must use every given copy of a letter; a word with fewer
                        // copies fails straight away, because wildcards cannot take letters away.
                        if (alphabetCounts[currentChar] > currentCharCount)
                        {//Unexpected alphabet count.
                            isMatch = false;
                            break;
                        }
                        else
                        {
                            // Extra copies beyond what was given are covered by wildcards, e.g.
                            // given one "e" and a word with three, 2 more wildcards are needed.
                            wildCardRequired += currentCharCount - alphabetCounts[currentChar];
                        }
                    }
                    else
                    {//Not Anagram
                        // For shorter words, unused given letters are allowed; only the shortfall
                        // counts against the wildcards.
                        if (alphabetCounts[currentChar] < currentCharCount)
                        {//Assume it's wild card.
                            wildCardRequired += currentCharCount - alphabetCounts[currentChar];
                        }
                    }
                }
                // Checked on every pass so the loop can stop as soon as the wildcards run out.
                if (wildCardRequired > wildCardCount)
                {//Wild card not enough.
                    isMatch = false;
                }
            } while (!string.IsNullOrEmpty(wordToSearch) && isMatch != false);

            return isMatch;
        }
        #endregion

    }
}

using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.IO;
using Melvatia.Common.Data;
using System.Text;

namespace Melvatia.Descrambler.Engine
{
    /// <summary>
    /// Available Alphabet Set.
    /// </summary>
    public sealed class WordCollection : Collection<Collection<string>>, ICloneable, IDirty
    {
        #region Constants

        public const char FirstAlphabetAsciiCode = 'a';
        public const int AlphabetCount = 26;
        public const char WildCardChar = '?';

        #endregion

        #region Fields

        /// <summary>
        /// Specifies the text file path of custom keyword list.
        /// </summary>
        private string wordListFileName;

        /// <summary>
        /// Determines whether the file is compressed or not.
        /// </summary>
        private bool isGZip;

        private bool dirty;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the count of the word in the sub word list.
        /// </summary>
        /// <value>The count in sub word list.</value>
        public int CountInSubWordList
        {
            get
            {
                int totalWordCount = 0;

                foreach (Collection<string> subWordList in this)
                {
                    totalWordCount += subWordList.Count;
                }

                return totalWordCount;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WordCollection"/> class.
        /// </summary>
        public WordCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WordCollection"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public WordCollection(string fileName)
            : this()
        {
            this.Load(fileName);
        }

        #endregion

        #region Data Access

        /// <summary>
        /// Loads the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void Load(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            
            this.wordListFileName = fileName;
            // Loading replaces the whole list; the 26 sets are built again from scratch.
            this.Clear();

            string wordList = string.Empty;

            try
            {
                // A file that is not valid GZip throws InvalidDataException and is read as plain
                // text instead; the format found is kept so Save writes the same format back.
                wordList = GZipFileHelper.ReadToEnd(fileName);
                this.isGZip = true;
            }
            catch (InvalidDataException)
            {
                wordList = File.ReadAllText(fileName);
                this.isGZip = false;
            }

            // Carriage returns are removed so that the "$" in multiline mode does not leave "\r"
            // on the end of each word.
            wordList = wordList.Replace("\r", string.Empty);

            for (int i = 0; i < WordCollection.AlphabetCount; i++)
            {
                // Each word goes into the set of its first letter, indexed from 0 for 'a'; lines
                // that begin with any other character are dropped.
                MatchCollection words = Regex.Matches(wordList,
                                                       '^' + ((char)(WordCollection.FirstAlphabetAsciiCode + i)).ToString() + @".*$",
                                                       RegexOptions.Multiline | RegexOptions.Compiled);

                // One set is added for each letter even when it has no words, so an index from a
                // letter always finds its set.
                this.Add(new Collection<string>());

                for (int j = 0; j < words.Count; j++)
                {
                    this[i].Add(words[j].Value);
                }
            }
        }

        /// <summary>
        /// Saves all content to the file the word list was loaded from.
        /// </summary>
        public void Save()
        {
            StringBuilder builder = new StringBuilder();

            foreach (Collection<string> subWordList in this)
            {
                string[] words = new string[subWordList.Count];

                subWordList.CopyTo(words, 0);

                // Sets are written in letter order, one word per line, and each set ends with
                // "\n", including empty sets.
                builder.Append(string.Join("\n", words));
                builder.Append("\n");
            }

            string directoryName = Path.GetDirectoryName(this.wordListFileName);
            if(!string.IsNullOrEmpty(directoryName) && Directory.Exists(directoryName) == false)
            {
                Directory.CreateDirectory(directoryName);
            }

            if (this.isGZip)
            {
                GZipFileHelper.Write(this.wordListFileName, builder.ToString());
            }
            else
            {
                if (File.Exists(this.wordListFileName) == false)
                {
                    // File.WriteAllText would create the file anyway; this step only makes sure
                    // the file exists before writing.
                    File.Create(this.wordListFileName).Dispose();
                }
                File.WriteAllText(this.wordListFileName, builder.ToString());
            }

        }

        #region Validations

        /// <summary>
        /// Validate Word RegEx
        /// </summary>
        private static readonly Regex ValidateWordRegex = new Regex("^[a-z]+$", RegexOptions.Compiled);

        /// <summary>
        /// Validates the word.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns></returns>
        public static bool ValidateWord(string word)
        {
            return WordCollection.ValidateWordRegex.IsMatch(word);
        }

        #endregion

        #endregion

        #region Cloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the original object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            WordCollection wordCollection = new WordCollection();
            wordCollection.wordListFileName = this.wordListFileName;
            // The GZip flag is copied, so saving the copy writes the format that was loaded.
            wordCollection.isGZip = this.isGZip;
            wordCollection.dirty = this.dirty;

            foreach (Collection<string> subWordList in this)
            {
                Collection<string> wordsCopied = new Collection<string>();

                foreach (string word in subWordList)
                {
                    wordsCopied.Add(word);
                }
                wordCollection.Add(wordsCopied);
            }

            return wordCollection;
        }
        #endregion

        #region IDirty Members

        public bool Dirty
        {
            get
            {
                return this.dirty;
            }
            set
            {
                this.dirty = value;
            }
        }

        #endregion

    }
}

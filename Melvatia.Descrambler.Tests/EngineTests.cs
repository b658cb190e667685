using System;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Melvatia.Descrambler.Engine;
using Xunit;

namespace Melvatia.Descrambler.Tests
{
    /// <summary>
    /// The engine as the program uses it: WordCollection for the list, DescramblerController for
    /// the searches.
    /// </summary>
    public sealed class EngineTests : IDisposable
    {
        /// <summary>
        /// Ten words in file order. Every search result below is worked out from this list, so
        /// changing it changes the expected strings.
        /// </summary>
        private const string Words = "act\ncat\ntac\ncart\nscat\nal\nall\ndog\ngod\ngood\n";

        private readonly string plainFile = Path.GetTempFileName();
        private readonly string gzipFile = Path.GetTempFileName();

        public EngineTests()
        {
            File.WriteAllText(this.plainFile, Words);
            // Disposing the GZipStream writes the gzip trailer. The file can only be read back
            // once the using block has closed.
            using (GZipStream gzip = new GZipStream(File.Create(this.gzipFile), CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Words);
                gzip.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            File.Delete(this.plainFile);
            File.Delete(this.gzipFile);
        }

        private static string Sorted(Collection<string> words)
        {
            // Results are sorted ordinally before comparing, so the tests do not depend on the
            // order a search returns words in.
            return string.Join(" ", words.OrderBy(word => word, StringComparer.Ordinal));
        }

        [Fact]
        public void PlainAndGZipListsLoadIntoTheSameLetterSets()
        {
            WordCollection plain = new WordCollection(this.plainFile);
            WordCollection gzip = new WordCollection(this.gzipFile);

            Assert.Equal(WordCollection.AlphabetCount, gzip.Count);
            // Buckets are indexed by first letter, so 'c' is 2. Words keep their file order inside
            // a bucket: "cat" comes before "cart".
            Assert.Equal(new[] { "cat", "cart" }, gzip[2]);
            // The same words must land in the same buckets whether the file is plain or gzip.
            Assert.Equal(plain, gzip);
        }

        [Fact]
        public void SaveWritesTheFormatThatLoadFound()
        {
            foreach (string file in new[] { this.plainFile, this.gzipFile })
            {
                WordCollection list = new WordCollection(file);
                list[0].Add("ant");
                list.Save();

                // 0x1f is the first gzip magic byte. A gzip file must still start with it after
                // Save, and a plain file must not.
                Assert.Equal(file == this.gzipFile, File.ReadAllBytes(file)[0] == 0x1f);
                Assert.Equal(new[] { "act", "al", "all", "ant" }, new WordCollection(file)[0]);
            }
        }

        [Fact]
        public void ControllerCacheGivesTheSameResultsAndDropsTheOldest()
        {
            // Both controllers get the cache counts 10 and 10; only the first has the cache
            // switched on.
            DescramblerController cached = new DescramblerController(this.plainFile, true, 10, 10);
            DescramblerController uncached = new DescramblerController(this.plainFile, false, 10, 10);

            Collection<string> first = cached.Search("tacs", false);
            Collection<string> filtered = cached.Search("tacs", "s.*", false);
            Assert.Equal(Sorted(uncached.Search("tacs", false)), Sorted(first));
            Assert.Equal(new[] { "scat" }, filtered);
            // A repeated search must hand back the very same collection from the cache, not an
            // equal copy.
            Assert.Same(first, cached.Search("tacs", false));
            Assert.Same(filtered, cached.Search("tacs", "s.*", false));

            // Eleven distinct wildcard sets, more than the 10 entries given, push "tacs" out of
            // the cache.
            for (int i = 0; i < 11; i++)
            {
                cached.Search(new string('?', i + 1), false);
            }

            Collection<string> again = cached.Search("tacs", false);
            // After eviction the result is recomputed: a new instance with the same words.
            Assert.NotSame(first, again);
            Assert.Equal(first, again);
        }

        [Theory]
        [InlineData("tacs", false, "act cat scat tac")]
        [InlineData("tacs", true, "scat")]
        [InlineData("??", false, "al")]
        [InlineData("???", true, "act all cat dog god tac")]
        [InlineData("do?", false, "dog god")]
        [InlineData("c?a", true, "act cat tac")]
        [InlineData("al", false, "al")]
        [InlineData("all", false, "al all")]
        [InlineData("tac1", false, "act cat tac")]
        [InlineData("tac1", true, "")]
        public void SearchFollowsTheLettersWildcardsAndAnagramRules(string letters, bool anagram, string expected)
        {
            // "tacs" without anagram gives every word made from some of the letters, each letter
            // used at most once ("al" does not give "all"). With anagram, every letter must be
            // used. '?' stands for any one letter. A digit passes validation but matches no
            // letter, so "tac1" as an anagram finds nothing.
            DescramblerEngine engine = new DescramblerEngine(new WordCollection(this.plainFile));

            Assert.Equal(expected, Sorted(engine.Search(letters, anagram)));
        }

        [Fact]
        public void PatternMustMatchTheWholeWord()
        {
            DescramblerEngine engine = new DescramblerEngine(new WordCollection(this.plainFile));

            // The pattern is anchored to the whole word: ".a." takes "cat" and "tac" but not
            // "scat".
            Assert.Equal("cat tac", Sorted(engine.Search("tacs", ".a.", false)));
            // The anchor covers the whole alternation, so the branch "ta" does not match inside
            // "tac".
            Assert.Equal("cat scat", Sorted(engine.Search("tacs", "cat|ta|scat", false)));
        }

        [Fact]
        public void ChecksRefuseBadLettersAndPatterns()
        {
            Assert.True(DescramblerEngine.ValidateAlphabets("ab?1"));
            Assert.False(DescramblerEngine.ValidateAlphabets("ab-c"));
            Assert.False(DescramblerEngine.ValidateAlphabets(string.Empty));
            Assert.Throws<ArgumentException>(() => DescramblerEngine.TestRegexPattern("a("));
            // Assert.Throws wants the exact type. An empty pattern must raise
            // ArgumentNullException, which derives from ArgumentException, rather than the plain
            // ArgumentException a malformed pattern raises.
            Assert.Throws<ArgumentNullException>(() => DescramblerEngine.TestRegexPattern(string.Empty));
        }
    }
}

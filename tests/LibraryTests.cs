/*
 * Checks the add-in's library code without a host: the password transforms against fixed strings,
 * how access numbers parse, compare and sort, that decrypting a cloned user config leaves the
 * original alone, and that the logger writes a message to its file once.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PriveTra;
using Xunit;

namespace PriveTra.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void PasswordTransforms()
        {
            // Encrypt and decrypt are pinned to one pair in both directions; the settings test
            // expects the same stored form in the user config file.
            Assert.Equal("2ufsdfT", PasswordUtils.EncryptPassword("Secret1"));
            Assert.Equal("Secret1", PasswordUtils.DecryptPassword("2ufsdfT"));
            // Null gives an empty string rather than null or an exception.
            Assert.Equal("", PasswordUtils.EncryptPassword(null));
            // The key-based transforms and the hash are pinned to exact values only, with a padded
            // key for encoding and a one-character key for decoding.
            Assert.Equal("c`", PasswordUtils.EncodeWithKey("ab", " 1 "));
            Assert.Equal("ab", PasswordUtils.DecodeWithKey("`c", "1"));
            Assert.Equal(975f, PasswordUtils.HashCode("ab"));
        }

        [Fact]
        public void AccessNumberParsesEqualsAndOrders()
        {
            var ukToll = new AccessNumber("GB +44 (20) 7946-0958", AccessNumber.TollTypes.Toll);
            // A leading country code is turned into the country name, Number keeps only the rest,
            // and ToString gives back the text as it was passed in.
            Assert.Equal("United Kingdom", ukToll.CountryName);
            Assert.Equal("+44 (20) 7946-0958", ukToll.Number);
            Assert.Equal("GB +44 (20) 7946-0958", ukToll.ToString());

            var shownAgain = new AccessNumber("United Kingdom +44 (20) 7946-0958", AccessNumber.TollTypes.Toll) { ShowNumber = true };
            // Equality ignores ShowNumber and whether the country is written as a code or a name,
            // but not the toll type, as the next line checks.
            Assert.True(ukToll.Equals(shownAgain));
            Assert.False(ukToll.Equals(new AccessNumber("GB +44 (20) 7946-0958", AccessNumber.TollTypes.TollFree)));

            var numbers = new List<AccessNumber>
            {
                new AccessNumber("United States +1 (555) 123-4567", AccessNumber.TollTypes.Toll),
                new AccessNumber("GB +44 (800) 046-0958", AccessNumber.TollTypes.TollFree),
                ukToll,
                new AccessNumber("Germany +49 (30) 901820", AccessNumber.TollTypes.Toll),
            };
            numbers.Sort();
            // The expected order puts the countries alphabetically by name (Germany, United
            // Kingdom, United States), and of the two UK numbers the toll one comes first.
            Assert.Equal(new[] { "+49 (30) 901820", "+44 (20) 7946-0958", "+44 (800) 046-0958", "+1 (555) 123-4567" }, numbers.Select(n => n.Number));
        }

        [Fact]
        public void CloneKeepsTheSharedConfigEncrypted()
        {
            var config = new UserConfig { Password = "2ufsdfT", AccessNumbers = new List<AccessNumber> { new AccessNumber("Germany +49 (30) 901820", AccessNumber.TollTypes.Toll) } };
            UserConfig copy = ConfigLoader.Clone(config);
            // Only the copy is decrypted, as the add-in does with a working copy of the shared
            // config.
            copy.DecryptPasswords();

            Assert.Equal("Secret1", copy.Password);
            // The original keeps its stored form, so decrypting the copy did not reach it.
            Assert.Equal("2ufsdfT", config.Password);
            // The access numbers are carried into the copy and compare equal under
            // AccessNumber.Equals.
            Assert.True(copy.AccessNumbers.Single().Equals(config.AccessNumbers.Single()));
        }

        [Fact]
        public void LoggerWritesEachLineOnce()
        {
            string path = Path.GetTempFileName();
            Logger.CreateListener(path);
            Logger.WriteError(new IOException("disk full"), "Saving failed: ");
            // The test takes CreateListener's listener to be the last one added; closing it
            // flushes the file, and removing it keeps other tests' trace lines out.
            TraceListener log = Trace.Listeners[Trace.Listeners.Count - 1];
            log.Close();
            Trace.Listeners.Remove(log);

            // Each line ends with " - " followed by the prefix and the exception message, and
            // Single fails if that line was written twice.
            Assert.Single(File.ReadAllLines(path), line => line.EndsWith(" - Saving failed: disk full"));
        }
    }
}

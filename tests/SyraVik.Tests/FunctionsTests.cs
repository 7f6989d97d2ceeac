/*
 * Exercises the static helpers and extension methods of Functions one at a time, using only a temp
 * file and the Settings folder beside the assembly as outside state. The tests cover the UTF-16
 * log writer, the encode and decode pair, creation of the settings folder, flattening of exception
 * messages, joining of filter expressions, and the null, empty and boolean checks. Several of them
 * pin exact outputs, so any change to formats, separators or rules makes them fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SyraVik.Tests
{
    /// <summary>
    /// Jobs 7 to 12: the helpers of Functions.
    /// </summary>
    public class FunctionsTests
    {
        [Fact]
        public async Task AddToLogAsyncAppendsUtf16LinesWithTheTimestamp()
        {
            string logFile = Path.GetTempFileName();
            try
            {
                await Functions.AddToLogAsync(logFile, "pornire");
                await Functions.AddToLogAsync(logFile, "oprire");

                // Each appended line ends with a newline, so two appends split into three parts
                // with an empty last one.
                string[] linii = Encoding.Unicode.GetString(File.ReadAllBytes(logFile)).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Equal(3, linii.Length);
                // Each line is a dotted date with a four-digit year, a space, a dotted time, a
                // colon, a space and the text.
                Assert.Matches(@"^\d{2}\.\d{2}\.\d{4} \d{2}\.\d{2}\.\d{2}: pornire$", linii[0]);
                Assert.Matches(@"^\d{2}\.\d{2}\.\d{4} \d{2}\.\d{2}\.\d{2}: oprire$", linii[1]);
                Assert.Equal("", linii[2]);
            }
            finally
            {
                File.Delete(logFile);
            }
        }

        [Fact]
        public void DecodeStringGivesBackTheEncodedText()
        {
            string encoded = Functions.EncodeString("Parola mea lunga, cu ăîș!", "cheie");

            Assert.NotEqual("Parola mea lunga, cu ăîș!", encoded);
            Assert.Equal("Parola mea lunga, cu ăîș!", Functions.DecodeString(encoded, "cheie"));
            // Pins the exact one-character result for a fixed input, so any change to the encoding
            // scheme is caught.
            Assert.Equal(((char)163).ToString(), Functions.EncodeString("A", "b"));
            // A null input gives an empty string instead of throwing.
            Assert.Equal("", Functions.EncodeString(null, "cheie"));
            Assert.Equal("", Functions.DecodeString("", "cheie"));
        }

        [Fact]
        public void GetSettingsFolderCreatesSettingsBesideTheAssemblyFolder()
        {
            // The expected path is Settings in the parent of the assembly's directory; GetFullPath
            // resolves the "..".
            string asteptat = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Functions).Assembly.Location), "..", "Settings"));
            // Deleting the folder first makes the test prove that GetSettingsFolder creates it,
            // not just finds it.
            if (Directory.Exists(asteptat))
                Directory.Delete(asteptat, true);

            Assert.Equal(asteptat, Functions.GetSettingsFolder());
            Assert.True(Directory.Exists(asteptat));
        }

        [Fact]
        public void GetFullErrorMessageListsEveryMessageOneALine()
        {
            Exception cuInterior = new Exception("exterior", new Exception("mijloc", new Exception("interior")));
            var agregat = new AggregateException(cuInterior, new Exception("al doilea"));
            string nl = Environment.NewLine;

            // Inner exceptions are listed outermost first, one message per line; false leaves out
            // the stack trace.
            Assert.Equal("exterior" + nl + "mijloc" + nl + "interior", cuInterior.GetFullErrorMessage(false));
            // An aggregate lists its first inner chain in full before the second inner exception,
            // and its own message does not appear.
            Assert.Equal("exterior" + nl + "mijloc" + nl + "interior" + nl + "al doilea", agregat.GetFullErrorMessage(false));
            Assert.Equal("unu" + nl + "doi", new List<Exception> { new Exception("unu"), new Exception("doi") }.GetFullErrorMessage(false));

            try
            {
                throw new InvalidOperationException("aruncata");
            }
            catch (Exception ex)
            {
                // With the default argument, a thrown exception's message is followed by a STACK
                // TRACE header line.
                Assert.StartsWith("aruncata" + nl + "STACK TRACE" + nl, ex.GetFullErrorMessage());
            }
        }

        [Fact]
        public void CompuneFiltruJoinsAsItsSummarySays()
        {
            // With no operator, AND is used and only the left part "A=1 OR B=2" is bracketed; with
            // OR both parts are bracketed; an empty or null part drops out together with its
            // operator.
            Assert.Equal("(A=1 OR B=2) AND C=3", Functions.CompuneFiltru("A=1 OR B=2", "C=3", null));
            Assert.Equal("(A=1) OR (C=3)", Functions.CompuneFiltru("A=1", "C=3", "OR"));
            Assert.Equal("A=1 AND C=3", Functions.CompuneFiltru("A=1", "C=3", ""));
            Assert.Equal("C=3", Functions.CompuneFiltru(null, "C=3", "OR"));
            Assert.Equal("A=1", Functions.CompuneFiltru("A=1", "", null));
        }

        [Fact]
        public void ValueChecksFollowTheirComments()
        {
            Assert.True(Functions.IsNullOrEmpty(null));
            Assert.True(DBNull.Value.IsNullOrEmpty());
            // A whitespace-only string counts as empty, while the number 0 does not.
            Assert.True(" \t".IsNullOrEmpty());
            Assert.False(0.IsNullOrEmpty());
            Assert.True(DBNull.Value.IsNullOrDBNull());
            Assert.False("".IsNullOrDBNull());

            // Surrounding spaces and letter case are ignored; 1 and "Da" give true, and "nu" and
            // null give false.
            Assert.True(" TRUE ".ParseBoolObject());
            Assert.True(1.ParseBoolObject());
            Assert.True("Da".ParseBoolObject());
            Assert.False("nu".ParseBoolObject());
            Assert.False(Functions.ParseBoolObject(null));

            // These assert facts about the test host, so they fail unless it runs on Linux outside
            // .NET Core.
            Assert.True(Functions.IsLinux());
            Assert.False(Functions.IsNetCore());
        }
    }
}

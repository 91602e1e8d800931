using System.IO;
using Xunit;

namespace Tests
{
    public class SmartStreamTests
    {
        private const string Exe = "SmartStreamTest.exe";

        [Fact]
        public void S1_MissingArgumentsAreEachNamedInErrorsTxt()
        {
            string tFolder = ProcessRunner.NewFolder();
            string tOutput;
            Assert.Equal(1, ProcessRunner.Run(Exe, tFolder, "", out tOutput));
            string tErrors = File.ReadAllText(Path.Combine(tFolder, "errors.txt"));
            foreach (string tParameter in new[] { "-error=", "-input=", "-output=", "-templateFile=", "-width=", "-height=" })
            {
                Assert.Contains("(use parameter '" + tParameter, tErrors);
            }

            Assert.Equal(1, ProcessRunner.Run(Exe, tFolder, "-input=missing.tsv -width=100 -height=50", out tOutput));
            tErrors = File.ReadAllText(Path.Combine(tFolder, "errors.txt"));
            Assert.Contains("Error: input file (missing.tsv) does not exist!", tErrors);
            Assert.DoesNotContain("no width", tErrors);
        }
    }
}

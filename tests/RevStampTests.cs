/*
 * Runs the built RevStamp.exe under mono as a separate process and checks what it prints and the
 * files it leaves in a temporary directory. xUnit builds a new instance for each test, so each
 * test gets its own directory with a fresh template, which Dispose deletes again. Repositories are
 * made on the spot with svnadmin and svn, so these tests need those tools and mono on the path.
 */
namespace VaultExplorer.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    /// <summary>
    /// RevStamp as users run it: the built exe under mono, against a repository made here.
    /// </summary>
    public class RevStampTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public RevStampTests()
        {
            Directory.CreateDirectory(this.dir);
            File.WriteAllText(Path.Combine(this.dir, "template"), "v1.0.${revision}");
        }

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        /// <summary>
        /// Reads all of standard output before waiting, so a full pipe cannot stall the child.
        /// Standard error is not redirected and goes to the test run's own. HostTests also uses
        /// this to send the kill signal.
        /// </summary>
        internal static string Run(string fileName, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        private string RevStamp(string arguments)
        {
            return Run("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RevStamp.exe") + " " + arguments);
        }

        [Fact]
        public void StampsTheLatestRevisionIntoTheOutput()
        {
            string url = "file://" + Path.Combine(this.dir, "repo");
            // Creating the repository makes revision 0, and each mkdir commits one more, so the
            // latest revision is 2 and the template's ${revision} becomes v1.0.2.
            Run("svnadmin", "create " + Path.Combine(this.dir, "repo"));
            Run("svn", "mkdir -m one " + url + "/one");
            Run("svn", "mkdir -m two " + url + "/two");

            this.RevStamp(url + " " + this.dir + "/template " + this.dir + "/output");

            Assert.Equal("v1.0.2", File.ReadAllText(Path.Combine(this.dir, "output")));
        }

        [Fact]
        public void AnyOtherArgumentCountPrintsTheHelpOnly()
        {
            // With two arguments instead of three, the usage text is printed and nothing is
            // written, so the directory still holds only the template.
            Assert.Contains("Usage:", this.RevStamp("file:///nowhere " + this.dir + "/template"));
            Assert.Equal(new[] { Path.Combine(this.dir, "template") }, Directory.GetFiles(this.dir));
        }

        [Fact]
        public void AnUnreachableRepositoryLeavesTheOutputAsItWas()
        {
            // The output is pre-filled so the test can show that a failed connection leaves it
            // untouched.
            File.WriteAllText(Path.Combine(this.dir, "output"), "v1.0.1");

            string printed = this.RevStamp("file://" + this.dir + "/missing " + this.dir + "/template " + this.dir + "/output");

            Assert.Contains("Could not connect to SVN repository.", printed);
            Assert.Equal("v1.0.1", File.ReadAllText(Path.Combine(this.dir, "output")));
        }

        [Fact]
        public void AMissingTemplateIsReported()
        {
            // The repository does not exist either, yet the template error must still be printed.
            Assert.Contains("Error opening template file.", this.RevStamp("file:///nowhere " + this.dir + "/missing " + this.dir + "/output"));
        }
    }
}

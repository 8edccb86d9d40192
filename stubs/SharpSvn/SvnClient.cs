// Stand-in for SharpSvn's client (a Windows mixed-mode assembly that Mono cannot load):
// only the members RevStamp calls, answered by Debian's svn client.
namespace SharpSvn
{
    using System;
    using System.Diagnostics;
    using System.Xml.Linq;

    public abstract class SvnTarget
    {
        public abstract string TargetName { get; }
    }

    public class SvnUriTarget : SvnTarget
    {
        private readonly string uri;

        public SvnUriTarget(string uri)
        {
            this.uri = uri;
        }

        public override string TargetName
        {
            get
            {
                return this.uri;
            }
        }
    }

    public class SvnInfoEventArgs : EventArgs
    {
        public long Revision { get; internal set; }
    }

    public class SvnClient : IDisposable
    {
        /// <summary>
        /// Each GetInfo call ends its own svn process, so there is nothing left to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Runs "svn info --xml" on the target; throws with svn's own message when it fails.
        /// </summary>
        public bool GetInfo(SvnTarget target, out SvnInfoEventArgs info)
        {
            ProcessStartInfo start = new ProcessStartInfo("svn", "info --xml --non-interactive \"" + target.TargetName + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process svn = Process.Start(start))
            {
                var error = svn.StandardError.ReadToEndAsync();
                string output = svn.StandardOutput.ReadToEnd();
                svn.WaitForExit();
                if (svn.ExitCode != 0)
                {
                    throw new InvalidOperationException(error.Result.Trim());
                }

                info = new SvnInfoEventArgs { Revision = long.Parse(XDocument.Parse(output).Root.Element("entry").Attribute("revision").Value) };
                return true;
            }
        }
    }
}

/*
 * Fills a text template with a Subversion revision number: every "${revision}" in the template
 * file becomes the Revision that SvnClient.GetInfo reports for the given URL, and the result is
 * written to the output file. Main checks the arguments and hands them to rev, which opens the
 * template, queries the repository and only then opens the output, closing the template on each
 * early exit.
 */
using System;
using System.IO;
using SharpSvn;
 
namespace RevStamp {
    class Program {
 
        static void Main(string[] args) {
            // Exactly three arguments are needed; any other count prints the help text and touches
            // no file.
            if (args.Length != 3) {
                PrintHelpMessage();
                return;
            }
            try {
                rev(args[0], args[1], args[2]);
            }
            catch (System.Exception e ) {
                // rev catches its own open and connect errors, so this mostly prints failures from
                // reading, writing or closing, with the full exception text.
                Console.Write(e);
            }
        }
 
        private static void PrintHelpMessage() {
            Console.Write("\nREVSTAMP is a tool to create a text file from a template with SVN revision\n");
            Console.Write("information replacing predefined variables in the template file.\n\n\n");
            Console.Write("Usage:\n\n");
            Console.Write("  REVSTAMP.EXE [svnurl] [template] [output]\n\n");
            Console.Write("    svnurl     The URL to the SVN repository the latest revision number\n");
            Console.Write("               should be retrieved from.\n\n");
            Console.Write("    template   File to be used as a template for file generation. All\n");
            Console.Write("               instances of ${revision} will be replaced with the latest\n");
            Console.Write("               revison number of the repository located at [svnurl].\n\n");
            Console.Write("    output     The file to be writen based on the [template] file with\n");
            Console.Write("               SVN string replacements applied.\n\n\n");
            Console.Write("Example:\n\n");
            Console.Write("  REVSTAMP.EXE http://myapp.com/svn/trunk tmpl.txt AssemblyInfo.cs\n");
        }
 
        private static void rev(string url, string templatePath, string outputPath) {
            StreamReader templateReader;
            StreamWriter outputWriter;
            SvnInfoEventArgs info;
 
            try {
                templateReader = new StreamReader(templatePath);
            }
            catch (Exception e) {
                Console.WriteLine("Error opening template file. {0}",e.Message);
                return;
            }
 
 
            try {
                // Any exception from GetSvnInfo, such as a bad URL or an unreachable server, lands
                // here.
                info = GetSvnInfo(url);
            }
            catch (Exception e) {
                Console.WriteLine("Could not connect to SVN repository. {0}", e.Message);
                templateReader.Close();
                return;
            }
 
            try {
                // Passing false truncates any existing output file; it is opened only after the
                // repository has answered, so a failed connection leaves it as it was.
                outputWriter = new StreamWriter(outputPath,false);
            }
            catch (Exception e) {
                Console.WriteLine("Error opening output file. {0}", e.Message);
                templateReader.Close();
                return;
            }
 
            // The whole template is read into memory before the replacement.
            string fileBuffer = templateReader.ReadToEnd();
            templateReader.Close();
            // Replace swaps every case-sensitive match; with revision 42, "v1.${revision}" becomes
            // "v1.42".
            fileBuffer = fileBuffer.Replace("${revision}", info.Revision.ToString());
 
            outputWriter.Write(fileBuffer);
            outputWriter.Close();
        }
 
        private static SvnInfoEventArgs GetSvnInfo(string url) {
            // The using block disposes the client even when GetInfo throws, and the exception
            // travels on to rev's handler.
            using (SvnClient client = new SvnClient()) {
                SvnTarget target = new SvnUriTarget(url);
                SvnInfoEventArgs sinfo;
                client.GetInfo(target, out sinfo);
                return sinfo;
            }
        }
    }
}

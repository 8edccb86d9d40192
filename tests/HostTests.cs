/*
 * Starts the host's start script on a free loopback port, waits for it to answer, then fetches
 * pages, resources and a download over HTTP as a browser would, checking both plug-ins' output.
 * Once started, the host is signalled and awaited in the finally block, so a failed assertion does
 * not leave it running. It borrows the revision GUIDs from ContentPreviewTests and the process
 * helper from RevStampTests.
 */
namespace VaultExplorer.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using Xunit;

    /// <summary>
    /// The host example started by its README command and asked as a browser would.
    /// </summary>
    public class HostTests
    {
        /// <summary>
        /// Each search begins at the index where the previous text was found, so the texts must
        /// occur in the given order. Because the search starts at that match's own index, a text
        /// listed twice in a row matches the same occurrence.
        /// </summary>
        private static void AssertInOrder(string page, params string[] texts)
        {
            int at = 0;
            foreach (string text in texts)
            {
                at = page.IndexOf(text, at, StringComparison.Ordinal);
                Assert.True(at >= 0, text + " missing or out of order");
            }
        }

        [Fact]
        public async Task ServesBothPluginsForTheChosenRevision()
        {
            // Binding to port 0 lets the system pick a free port, and the listener is stopped at
            // once so the host can bind that port itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string start = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../host/start"));
            // bash receives the script as $0 and the port as $1. Exec replaces bash with the
            // script, so host.Id is the server's own process and the TERM signal below reaches it;
            // its output is discarded rather than mixed into the test run's.
            Process host = Process.Start(new ProcessStartInfo("bash", "-c 'exec \"$0\" \"$1\" >/dev/null 2>&1' " + start + " " + port) { UseShellExecute = false });
            try
            {
                // Redirects are not followed, so the download check below sees the redirect
                // response and its Location header.
                HttpClient browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + port), Timeout = TimeSpan.FromMinutes(2) };
                // Polls up to 120 times at 500 ms, about a minute, while the host starts; refused
                // connections and error statuses both throw HttpRequestException. If every try
                // fails the loop simply ends, and the next request fails the test.
                for (int i = 0; i < 120; i++)
                {
                    try
                    {
                        (await browser.GetAsync("/")).EnsureSuccessStatusCode();
                        break;
                    }
                    catch (HttpRequestException)
                    {
                        await Task.Delay(500);
                    }
                }

                string page = await browser.GetStringAsync("/?revisionGuid=" + ContentPreviewTests.Both);
                // Content Preview's summary, tree entries and download link must appear in this
                // order on the same page that then carries the Lifecycle diagram.
                AssertInOrder(page, "Content Preview", "There are 4 released documents and 5 design documents", "Controller.PrjPcb", "PCB Project", "Assembly.pdf", "Sheets", "Power.SchDoc", "Logic.SchDoc", "Controller.PcbDoc", "README", "Fabrication.OutJob", "Libraries", "Parts.SchLib", "Schematic Library", "Parts.PcbLib", "Download all documents");
                AssertInOrder(page, "Lifecycle", "In Design", "PRJ-0001-1.A", "Planned", "Released", "PRJ-0001-1.B", "Planned", "In Design", "PRJ-0001-2", "Planned");

                string noDocuments = await browser.GetStringAsync("/?revisionGuid=" + ContentPreviewTests.NoDocuments);
                Assert.Contains("There are no documents to preview", noDocuments);
                // For a revision with no documents, the page shows the summary message and no
                // Lifecycle section.
                Assert.DoesNotContain("Lifecycle", noDocuments);

                AssertInOrder(await browser.GetStringAsync("/AspectContentPreview/Aspect/AspectContentRelDoc?RevisionGuid=" + ContentPreviewTests.Both), "Controller.PrjPcb", "Logic.SchDoc");
                Assert.Equal("image/png", (await browser.GetAsync("/AspectContentPreview/Resources/GetResource?location=Content.Images.Folder.png")).Content.Headers.ContentType.MediaType);
                // The Lifecycle route names the assembly that holds the resource, while Content
                // Preview's takes only the resource location.
                Assert.Equal("image/png", (await browser.GetAsync("/AspectLifecycle/Resources/GetResource?assemblyName=Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle&resourceName=Content.Images.Expand.png")).Content.Headers.ContentType.MediaType);

                HttpResponseMessage download = await browser.GetAsync("/AspectContentPreview/Aspect/DownloadAllDocuments?revisionGuid=" + ContentPreviewTests.Both);
                Assert.Equal(HttpStatusCode.Redirect, download.StatusCode);
                Assert.Equal("http://localhost/vault/ItemRevisions/" + ContentPreviewTests.Both + "/Download", download.Headers.Location.ToString());
            }
            finally
            {
                RevStampTests.Run("kill", "-TERM " + host.Id);
                host.WaitForExit();
            }
        }
    }
}

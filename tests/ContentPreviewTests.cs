/*
 * Calls the Content Preview plug-in's controllers and view model directly, without a web server,
 * over the sample vault read from SampleVault.xml in the output directory. HostTests and
 * LifecycleTests reuse the three revision GUIDs and the shared Vault, so changing them changes
 * those tests too.
 */
namespace VaultExplorer.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web.Mvc;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Controllers;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.ViewModel;
    using Melnotro.Sdk.DxpAppServer;
    using Xunit;

    /// <summary>
    /// The Content Preview plug-in over the sample vault, through VaultRepository.
    /// </summary>
    public class ContentPreviewTests
    {
        /// <summary>
        /// These are revision GUIDs in the sample vault. The expected summaries below show
        /// ReleasedOnly with one released document, Both with released and design documents, and
        /// NoDocuments with none.
        /// </summary>
        internal const string ReleasedOnly = "6f1a2c3e-0001-4a00-8000-00000000001a";

        internal const string Both = "6f1a2c3e-0001-4a00-8000-00000000001b";

        internal const string NoDocuments = "6f1a2c3e-0002-4a00-8000-000000000001";

        /// <summary>
        /// The field is static, so every test class shares one repository over the sample file. The
        /// base URL given here is the prefix that DownloadAllDocuments is expected to redirect
        /// under.
        /// </summary>
        internal static readonly VaultRepository Vault = new VaultRepository(new VaultClient(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleVault.xml"), "http://localhost/vault"));

        private readonly AspectController aspect = new AspectController(Vault);

        [Fact]
        public void TreesHoldTheFoldersAndFilesWithSheetsFlattened()
        {
            AspectViewModel model = AspectViewModel.Create(Vault, Both);

            // Each row is Hrid, ParentGuid, ImagePath, IsEbbeddedImage and ContentType, in tree
            // order: a folder comes before its children, and they carry its key as ParentGuid, so
            // Power.SchDoc and Logic.SchDoc follow Sheets with parent 1b-sheets. Folders and typed
            // files get embedded image names, while Assembly.pdf gets its bare extension with
            // False, the form GetFileTypeIcon takes.
            Assert.Equal(
                new[]
                {
                    "Released||Content.Images.Folder.png|True|",
                    "Controller.PrjPcb|1b-rel|Content.Images.PrjPcb.png|True|PCB Project",
                    "Assembly.pdf|1b-rel|.pdf|False|document",
                    "Sheets|1b-rel|Content.Images.Folder.png|True|",
                    "Power.SchDoc|1b-sheets|Content.Images.SchDoc.png|True|Schematic",
                    "Logic.SchDoc|1b-sheets|Content.Images.SchDoc.png|True|Schematic"
                },
                model.ReleasedDocuments.Select(n => string.Join("|", n.Hrid, n.ParentGuid, n.ImagePath, n.IsEbbeddedImage, n.ContentType)));
            // The root folder has an empty parent, and a file without an extension such as README
            // still appears under its folder.
            Assert.Equal(
                new[] { "Design|", "Controller.PcbDoc|1b-des", "README|1b-des", "Fabrication.OutJob|1b-des", "Libraries|1b-des", "Parts.SchLib|1b-lib", "Parts.PcbLib|1b-lib" },
                model.DesignSnapshot.Select(n => n.Hrid + "|" + n.ParentGuid));
        }

        /// <summary>
        /// Only files count, not folders. In Both, the released tree has Controller.PrjPcb,
        /// Assembly.pdf, Power.SchDoc and Logic.SchDoc, giving 4, and the design tree has five
        /// files beside its Design and Libraries folders.
        /// </summary>
        [Theory]
        [InlineData(ReleasedOnly, "There are 1 released documents")]
        [InlineData(Both, "There are 4 released documents and 5 design documents")]
        [InlineData(NoDocuments, "There are no documents to preview")]
        public void SummaryCountsTheDocuments(string revisionGuid, string summary)
        {
            PartialViewResult result = (PartialViewResult)this.aspect.AspectSummary(revisionGuid);

            Assert.Equal("_AspectContentPreviewSummary", result.ViewName);
            Assert.Equal(summary, result.Model);
        }

        [Fact]
        public void ContentAndTreeCallbacksRenderTheirViewWithTheRevisionsModel()
        {
            // All three callbacks take the same GUID, and each model must echo it back as
            // RevisionGuid.
            PartialViewResult[] results = { (PartialViewResult)this.aspect.AspectContent(Both), (PartialViewResult)this.aspect.AspectContentRelDoc(Both), (PartialViewResult)this.aspect.AspectContentDesignSnap(Both) };

            Assert.Equal(new[] { "_AspectContentPreview", "_AspectContentRelDoc", "_AspectContentDesignSnap" }, results.Select(r => r.ViewName));
            Assert.All(results, r => Assert.Equal(Both, ((AspectViewModel)r.Model).RevisionGuid));
        }

        [Fact]
        public void DownloadAllDocumentsRedirectsToTheRevisionsDownloadUrl()
        {
            RedirectResult result = (RedirectResult)this.aspect.DownloadAllDocuments(Both);

            Assert.Equal("http://localhost/vault/ItemRevisions/" + Both + "/Download", result.Url);
        }

        [Fact]
        public void ResourcesAreTheEmbeddedImages()
        {
            FileContentResult folder = (FileContentResult)new ResourcesController().GetResource("Content.Images.Folder.png");
            FileContentResult icon = (FileContentResult)this.aspect.GetFileTypeIcon(".pdf");

            Assert.Equal("image/png", folder.ContentType);
            // The served bytes must equal the source image, found four directories above the
            // output directory, so moving either the tests or the image breaks this check.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../001_Views/src/Content/Images/Folder.png")), folder.FileContents);
            Assert.Equal("image/png", icon.ContentType);
            // A name with no matching resource gives a not-found result rather than an exception.
            Assert.IsType<HttpNotFoundResult>(new ResourcesController().GetResource("Content.Images.Missing.png"));
        }
    }
}

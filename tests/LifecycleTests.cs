/*
 * Calls the Lifecycle plug-in's controllers directly over the sample vault shared from
 * ContentPreviewTests, checking the diagram built for a revision, the summary text, an unknown
 * revision and resource lookup by assembly name.
 */
namespace VaultExplorer.Tests
{
    using System.Linq;
    using System.Web.Mvc;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Controllers;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.ViewModel;
    using Xunit;

    /// <summary>
    /// The Lifecycle plug-in over the sample vault, through VaultRepository.
    /// </summary>
    public class LifecycleTests
    {
        /// <summary>
        /// This AspectController is the Lifecycle plug-in's, not Content Preview's, though both are
        /// built over the same repository.
        /// </summary>
        private readonly AspectController aspect = new AspectController(ContentPreviewTests.Vault);

        [Fact]
        public void DiagramHasAHeaderPerFirstLevelAndASubHeaderPerSecond()
        {
            PartialViewResult result = (PartialViewResult)this.aspect.AspectContent(ContentPreviewTests.Both);
            LifeCycleHeader[] headers = ((LifeCycleViewModel)result.Model).Strategy.Diagram.Headers.ToArray();

            Assert.Equal("~/Views/Aspect/_AspectLifeCycleDiagram.cshtml", result.ViewName);
            // There is one header per first-level revision, showing its number, a state and that
            // state's colour: here 1 is In Design and 2 is Planned.
            Assert.Equal(new[] { "1|In Design|FFD040", "2|Planned|C0C0C0" }, headers.Select(h => h.Row1 + "|" + h.Row2 + "|" + h.Row2Color));
            // Revision 1 has sub-headers A then B, each with its own state. Revision 2 has no
            // second level, so it gets a single blank sub-header holding the revision itself.
            Assert.Equal(new[] { "False|A|Released", "False|B|In Design" }, headers[0].SubHeaders.Select(s => s.IsBlank + "|" + s.Row1 + "|" + s.Row2));
            Assert.True(headers[1].SubHeaders.Single().IsBlank);
            Assert.Equal("2", headers[1].SubHeaders.Single().Revisions.Single().Id);
            LifeCycleRevision revision = headers[0].SubHeaders[1].Revisions.Single();
            Assert.Equal("1.B PRJ-0001-1.B", revision.Id + " " + revision.Title);
            // A revision's states run oldest first, each with its date and colour, so 1.B shows
            // Planned and then In Design.
            Assert.Equal(new[] { "Planned 2026-03-01 C0C0C0", "In Design 2026-03-15 FFD040" }, revision.States.Select(s => s.Row1 + " " + s.Row2 + " " + s.Color));
        }

        [Fact]
        public void SummaryIsTheRevisionsCurrentState()
        {
            Assert.Equal("Released", ((PartialViewResult)this.aspect.AspectSummary(ContentPreviewTests.ReleasedOnly)).Model);
            // The NoDocuments revision gives an empty summary, which matches the host page showing
            // no Lifecycle section for it.
            Assert.Equal(string.Empty, ((PartialViewResult)this.aspect.AspectSummary(ContentPreviewTests.NoDocuments)).Model);
        }

        [Fact]
        public void UnknownRevisionHasNoDiagram()
        {
            // An unknown GUID still returns the view, with a null Strategy, instead of throwing.
            Assert.Null(((LifeCycleViewModel)((PartialViewResult)this.aspect.AspectContent("unknown")).Model).Strategy);
        }

        [Fact]
        public void ResourcesComeFromTheNamedAssembly()
        {
            FileContentResult expand = (FileContentResult)new ResourcesController().GetResource("Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle", "Content.Images.Expand.png");

            Assert.Equal("image/png", expand.ContentType);
            // An assembly name that cannot be loaded gives not-found rather than an exception.
            Assert.IsType<HttpNotFoundResult>(new ResourcesController().GetResource("NoSuchAssembly", "Content.Images.Expand.png"));
        }
    }
}

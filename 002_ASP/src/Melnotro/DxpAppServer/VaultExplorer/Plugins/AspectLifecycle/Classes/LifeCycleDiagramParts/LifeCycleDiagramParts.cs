namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts
{
    using System.Collections.Generic;

    /// <summary>
    /// One first level of the revision ids, such as "1" of "1.B". Colors are six hex digits.
    /// </summary>
    public class LifeCycleHeader
    {
        public string Id { get; set; }
        public string Row1 { get; set; }
        public string Row2 { get; set; }
        public string Row2Color { get; set; }
        public List<LifeCycleSubHeader> SubHeaders { get; set; }
    }

    /// <summary>
    /// One second level under a header, such as "B" of "1.B"; blank for ids without one.
    /// </summary>
    public class LifeCycleSubHeader
    {
        public bool IsBlank { get; set; }
        public string Id { get; set; }
        public string Row1 { get; set; }
        public string Row2 { get; set; }
        public string Row2Color { get; set; }
        public List<LifeCycleRevision> Revisions { get; set; }
    }

    public class LifeCycleRevision
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public List<LifeCycleRevisionState> States { get; set; }
    }

    /// <summary>
    /// Row1 is the state's name, Row2 its date.
    /// </summary>
    public class LifeCycleRevisionState
    {
        public string Color { get; set; }
        public string Row1 { get; set; }
        public string Row2 { get; set; }
    }
}

namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

    /// <summary>
    /// The lifecycle diagram of the item that one revision belongs to; Strategy is null for an unknown revision.
    /// </summary>
    public class LifeCycleViewModel
    {
        public LifeCycleStrategy Strategy { get; set; }

        public static LifeCycleViewModel Create(IVaultRepository vaultRepository, string revisionGuid)
        {
            LifeCycleViewModel model = new LifeCycleViewModel();
            VaultItemRevision revision = vaultRepository.ItemRevisions("GUID='" + revisionGuid + "'").FirstOrDefault();
            if (revision == null)
            {
                return model;
            }

            List<LifeCycleHeader> headers = new List<LifeCycleHeader>();
            foreach (var level1 in vaultRepository.ItemRevisions("Item='" + revision.Item + "'").OrderBy(r => r.RevisionId, StringComparer.Ordinal).GroupBy(r => r.RevisionId.Split('.')[0]))
            {
                LifeCycleHeader header = new LifeCycleHeader { Id = "header-" + level1.Key, Row1 = level1.Key, SubHeaders = new List<LifeCycleSubHeader>() };
                foreach (var level2 in level1.GroupBy(r => r.RevisionId.Split('.').Skip(1).FirstOrDefault()))
                {
                    LifeCycleSubHeader subHeader = new LifeCycleSubHeader
                    {
                        IsBlank = level2.Key == null,
                        Id = "subheader-" + level1.Key + "." + level2.Key,
                        Row1 = level2.Key,
                        Revisions = level2.Select(r => new LifeCycleRevision
                        {
                            Id = r.RevisionId,
                            Title = r.HRID,
                            States = r.States.Select(s => new LifeCycleRevisionState { Row1 = s.Name, Row2 = s.Date, Color = s.Color }).ToList()
                        }).ToList()
                    };
                    LifeCycleRevisionState newest = subHeader.Revisions.Last().States.LastOrDefault() ?? new LifeCycleRevisionState();
                    subHeader.Row2 = newest.Row1;
                    subHeader.Row2Color = newest.Color;
                    header.SubHeaders.Add(subHeader);
                }

                header.Row2 = header.SubHeaders.Last().Row2;
                header.Row2Color = header.SubHeaders.Last().Row2Color;
                headers.Add(header);
            }

            model.Strategy = new LifeCycleStrategy { Diagram = new LifeCycleDiagram { Headers = headers } };
            return model;
        }
    }

    public class LifeCycleStrategy
    {
        public LifeCycleDiagram Diagram { get; set; }
    }

    public class LifeCycleDiagram
    {
        public List<LifeCycleHeader> Headers { get; set; }
    }
}

namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Classes
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The designer's own document types, by extension as Path.GetExtension gives it (any case),
    /// with the path of the image embedded in this assembly.
    /// </summary>
    public static class MelnotroDesignerImagesCache
    {
        private static readonly Dictionary<string, string[]> images = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { ".SchDoc", new[] { "Schematic", "Content.Images.SchDoc.png" } },
            { ".PcbDoc", new[] { "PCB", "Content.Images.PcbDoc.png" } },
            { ".PrjPcb", new[] { "PCB Project", "Content.Images.PrjPcb.png" } },
            { ".SchLib", new[] { "Schematic Library", "Content.Images.SchLib.png" } },
            { ".PcbLib", new[] { "PCB Library", "Content.Images.PcbLib.png" } },
            { ".OutJob", new[] { "Output Job", "Content.Images.OutJob.png" } }
        };

        public static bool Exists(string ext)
        {
            return images.ContainsKey(ext);
        }

        public static string GetTypeName(string ext)
        {
            return images[ext][0];
        }

        public static string GetPath(string ext)
        {
            return images[ext][1];
        }
    }
}

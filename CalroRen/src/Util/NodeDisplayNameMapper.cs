using System.Collections.Generic;

namespace CalroRen.Util
{
    /// <summary>
    /// Keeps the description the unit holds for a tree node, keyed by the node's Tag.
    /// </summary>
    static class NodeDisplayNameMapper
    {
        private static Dictionary<string, string> descriptions = new Dictionary<string, string>();

        public static void SetNodeDescription(string tag, string description)
        {
            descriptions[tag] = description;
        }
    }
}

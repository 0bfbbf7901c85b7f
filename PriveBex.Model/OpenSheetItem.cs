/*
 * Pairs a pack number with its list of Sheet ID and name entries, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace PriveBex.Model
{
    [Serializable]
    public class OpenSheetItem
    {
        public int Pack { set; get; }

        public List<Sheet>ColNames { set; get; } = new List<Sheet>();
    }
}

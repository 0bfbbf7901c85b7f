/*
 * A minimal serializable ID and name pair, listed in OpenSheetItem.ColNames.
 */
using System;

namespace PriveBex.Model
{
    [Serializable]
    public class Sheet
    {
        public string ID { set; get; }
        public string Name { set; get; }
    }
}

/*
 * Plain row holding a mapped object, its description and a relevant-data name.
 */
using System.ComponentModel;

using CaldaTro.Common;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
    class DataMappingRow
    {
        /// <summary>
        /// Hidden from property grids, which show the other two properties.
        /// </summary>
        [Browsable(false)]
        public ITypedObject MappedObject { get; set; }

        public string MappedObjectDescription { get; set; }

        public string RelevantDataName { get; set; }
    }
}

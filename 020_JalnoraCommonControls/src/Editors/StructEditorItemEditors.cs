using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// The item editors of a <see cref="StructEditor"/>: general ones under a key, and ones bound to
    /// a column of an item kind.
    /// </summary>
    public class StructEditorItemEditors
    {
        private readonly StructEditor m_Editor;
        private readonly Dictionary<string, StructItemEditor> m_Editors = new Dictionary<string, StructItemEditor>();

        public StructEditorItemEditors(StructEditor editor)
        {
            m_Editor = editor;
        }

        private static string CellKey(string kindId, string columnName)
        {
            return kindId + "\u0001" + columnName;
        }

        public void Add(string key, StructItemEditor itemEditor)
        {
            m_Editors[key] = itemEditor;
        }

        public void Add(StructItemKind kind, string columnName, StructItemEditor itemEditor)
        {
            m_Editors[CellKey(kind.Id, columnName)] = itemEditor;
        }

        public StructItemEditor Get(string key)
        {
            StructItemEditor itemEditor;
            return m_Editors.TryGetValue(key, out itemEditor) ? itemEditor : null;
        }

        /// <summary>The editor bound to the column of the kind; null when there is none.</summary>
        public StructItemEditor Get(string kindId, string columnName)
        {
            return Get(CellKey(kindId, columnName));
        }

        /// <summary>Each editor once, even when it is registered under several keys.</summary>
        public IEnumerable<StructItemEditor> Editors
        {
            get
            {
                List<StructItemEditor> editors = new List<StructItemEditor>();
                foreach (StructItemEditor itemEditor in m_Editors.Values)
                {
                    if (!editors.Contains(itemEditor))
                        editors.Add(itemEditor);
                }
                return editors;
            }
        }
    }
}

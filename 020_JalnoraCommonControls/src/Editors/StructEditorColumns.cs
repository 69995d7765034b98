/*
 * Keeps the columns of a StructEditor in the order they are added, and uses each column's
 * VisibleIndex to decide whether and where it is shown; any negative VisibleIndex means the column
 * is hidden. CalculateVisibleIndexes places only the columns that are still negative, numbering
 * them after the highest place already taken. LoadSettings and SaveSettings store each column's
 * name, place and width as tab-separated lines in a per-editor file under the user's application
 * data folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>The columns of a <see cref="StructEditor"/>, in the order they are defined.</summary>
    public class StructEditorColumns : IEnumerable<StructColumn>
    {
        private readonly StructEditor m_Editor;
        private readonly List<StructColumn> m_Columns = new List<StructColumn>();

        public StructEditorColumns(StructEditor editor)
        {
            m_Editor = editor;
        }

        public int Count { get { return m_Columns.Count; } }
        public StructColumn this[int index] { get { return m_Columns[index]; } }

        public StructColumn this[string name]
        {
            // Searches by exact name and returns the first match when names repeat; an unknown
            // name gives null, which LoadSettings relies on to skip stale lines.
            get { return m_Columns.Find(delegate(StructColumn c) { return c.Name == name; }); }
        }

        public StructColumn Add(string name, string description)
        {
            StructColumn column = new StructColumn(m_Editor, name);
            column.Description = description;
            m_Columns.Add(column);
            return column;
        }

        /// <summary>Number of columns shown.</summary>
        public int VisibleCount
        {
            get { return m_Columns.FindAll(delegate(StructColumn c) { return c.VisibleIndex >= 0; }).Count; }
        }

        /// <summary>
        /// Gives a place to the columns that have none: essential and default columns are shown,
        /// and every column when none is marked either way.
        /// </summary>
        public void CalculateVisibleIndexes()
        {
            bool anyMarked = m_Columns.Exists(delegate(StructColumn c) { return c.IsEssential || c.IsDefault; });
            int next = 0;
            // Numbering starts one past the highest place already taken, so new places never
            // collide with existing ones.
            foreach (StructColumn column in m_Columns)
            {
                if (column.VisibleIndex >= next)
                    next = column.VisibleIndex + 1;
            }
            foreach (StructColumn column in m_Columns)
            {
                // Example: places A=-1 (essential), B=-1 and C=2 give next=3, so A gets 3 and B
                // stays hidden; had neither A nor B been marked, they would get 3 and 4.
                if (column.VisibleIndex < 0 && (!anyMarked || column.IsEssential || column.IsDefault))
                    column.VisibleIndex = next++;
            }
        }

        private static string SettingsFile(string editorName)
        {
            // The path is the user's application data folder, then StructEditor, then editorName
            // plus .columns, so each editor name has its own layout.
            return Path.Combine(Path.Combine(PathHelper.UserAppDataPath, "StructEditor"), editorName + ".columns");
        }

        /// <summary>Reads the widths and places the user gave the columns last time; essential columns stay shown.</summary>
        public void LoadSettings(string editorName)
        {
            string file = SettingsFile(editorName);
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                // A line without exactly three tab-separated fields is skipped instead of failing
                // the load.
                if (parts.Length != 3)
                    continue;
                StructColumn column = this[parts[0]];
                int visibleIndex, width;
                // Lines for columns that no longer exist, or with non-integer numbers, are
                // skipped; the invariant culture matches the format SaveSettings writes.
                if (column == null
                    || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out visibleIndex)
                    || !int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out width))
                    continue;
                // A saved negative place hides the column, except an essential one, which keeps
                // its current place; the saved width is applied either way.
                if (visibleIndex >= 0 || !column.IsEssential)
                    column.VisibleIndex = visibleIndex;
                column.Width = width;
            }
        }

        public void SaveSettings(string editorName)
        {
            List<string> lines = new List<string>();
            foreach (StructColumn column in m_Columns)
            {
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", column.Name, column.VisibleIndex, column.Width));
            }
            try
            {
                string file = SettingsFile(editorName);
                // Creates the StructEditor folder first if it does not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, lines.ToArray());
            }
            catch (IOException)
            {
                // The layout is a convenience: a folder that cannot be written only loses it.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public IEnumerator<StructColumn> GetEnumerator() { return m_Columns.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return m_Columns.GetEnumerator(); }
    }
}

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// Kind of a row of a <see cref="StructEditor"/>: the id picks its icon and item editors, the
    /// description names it in messages and undo entries.
    /// </summary>
    public class StructItemKind
    {
        /// <summary>Matches items of every kind.</summary>
        public static readonly StructItemKind Any = new StructItemKind("Any", "Any");
        /// <summary>No kind; for data that is no item.</summary>
        public static readonly StructItemKind None = new StructItemKind("None", "None");

        private readonly string m_Id;
        private readonly string m_Description;

        public StructItemKind(string id, string description)
        {
            m_Id = id;
            m_Description = description;
        }

        public string Id { get { return m_Id; } }
        public string Description { get { return m_Description; } }

        public override string ToString()
        {
            return m_Description;
        }
    }
}

namespace Jalnora.Architecture.Common.Comparer
{
    /// <summary>
    /// Equal is 0, the value of an unset field.
    /// </summary>
    public enum NodeType
    {
        Equal,
        Added,
        Deleted,
        Modified,

        // Names the comparers also use for the kinds above. A node found only on the left side
        // is Deleted, one found only on the right side Added.
        Same = Equal,
        Identical = Equal,
        Unchanged = Equal,
        Different = Modified,
        Changed = Modified,
        Left = Deleted,
        LeftOnly = Deleted,
        LeftOrphan = Deleted,
        Removed = Deleted,
        Right = Added,
        RightOnly = Added,
        RightOrphan = Added,
        Inserted = Added,
        Insert = Added,
        New = Added,
        ELM_INS = Added,
        Delete = Deleted,
        ELM_DEL = Deleted,
        Orphan = Deleted,
        Change = Modified,
        ATT_MOD = Modified,
        None = Equal,
        Default = Equal,
        EQUAL = Equal,
        EqualsPattern = Equal,
        Unmodified = Equal
    }
}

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
        Modified
    }
}

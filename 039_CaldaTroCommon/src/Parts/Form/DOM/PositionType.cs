namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// How the coordinates of an ElementPosition are read: from the form's origin or from the
    /// element's container.
    /// </summary>
    public enum PositionType
    {
        Absolute,
        Relative
    }
}

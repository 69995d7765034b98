namespace Jalnora.Udm.Framework
{
    /// <summary>
    /// Values are explicit, so stored numbers keep their meaning if members are reordered.
    /// </summary>
    public enum ModelType
    {
        Design = 0,
        Prototype = 1,
        Production = 2,
        Backup = 3
    }
}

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
        Backup = 3,
        KBVersion = 4,
        Branch = 5,
        Linked = 6,
        Development = 7,
        Base = 8,
        Generic = 9,
        // Names the code also uses for the kinds above.
        DesignModel = Design,
        Target = Prototype
    }
}

namespace Jalnora.Common.Helpers.GDI
{
    /// <summary>
    /// The images a rounded-buttons generator draws. No caller reads its members yet.
    /// </summary>
    public class ButtonImages
    {
    }
}

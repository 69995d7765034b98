namespace Jalnora.Common.Helpers.GDI
{
    /// <summary>
    /// What a rounded-buttons generator is asked to draw. No caller reads its members yet.
    /// </summary>
    public class ButtonSettings
    {
    }
}

namespace Jalnora.Common.Location
{
    /// <summary>
    /// Marks a place that a message, a search hit or an editor can point at. Each kind of position
    /// adds its own members.
    /// </summary>
    public interface IPosition
    {
    }
}

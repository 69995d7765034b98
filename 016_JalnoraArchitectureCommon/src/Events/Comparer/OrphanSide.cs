namespace Jalnora.Architecture.Common.Events.Comparer
{
    /// <summary>
    /// Left is 0, the value of an unset field.
    /// </summary>
    public enum OrphanSide
    {
        Left,
        Right,
		// Names the callers also use (values of their own).
		New = 1000,
		Old = 1001,
	}
}

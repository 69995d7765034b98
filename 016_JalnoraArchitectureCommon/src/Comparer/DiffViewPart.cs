namespace Jalnora.Architecture.Common.Comparer
{
    /// <summary>
    /// Left is 0, the value of an unset field.
    /// </summary>
    public enum DiffViewPart
    {
        Left,
        Right,
		// Names the callers also use (values of their own).
		FirstPart = 1000,
	}
}

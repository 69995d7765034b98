namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// Which of an attribute's titles a form shows (TransactionAttribute.GetTitle): the column
	/// title a grid shows, or the full title.
	/// </summary>
	public enum AttributeTitle
	{
		Default,
		Long
	}
}

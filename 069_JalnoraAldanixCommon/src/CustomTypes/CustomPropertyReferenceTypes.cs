namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// The kind (link type) of the references that the workflow's custom property values make.
	/// </summary>
	public enum CustomPropertyReferenceTypes
	{
		Source
	}
}

namespace Jalnora.Common.Properties
{
	/// <summary>
	/// Names of the properties and definition flags this assembly's loaders and factories use; each
	/// constant is the name itself, as the other loaders write it literally.
	/// </summary>
	internal static class PropertyDescriptors
	{
		public const string AssertSDTProperty = "AssertSDTProperty";
		public const string Categories = "Categories";
		public const string DisplayName = "DisplayName";
		public const string ModelIniIfApply = "ModelIniIfApply";
		public const string ModelIniName = "ModelIniName";
		public const string NoSearchable = "NoSearchable";
		public const string RedundantValue = "RedundantValue";
		public const string Specificable = "Specificable";
		public const string SpecificationName = "SpecificationName";
		public const string Vallevan = "Vallevan";
	}
}

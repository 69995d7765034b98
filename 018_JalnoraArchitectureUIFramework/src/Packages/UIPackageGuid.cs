using System;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	/// <summary>
	/// Fixed identifiers of the UI packages, used as the package part of their command keys,
	/// menus and editors. Where a package class is in the tree its Guid attribute has the same value.
	/// </summary>
	public class UIPackageGuid
	{
		public static readonly Guid Core = new Guid("98121D96-A7D8-468b-9310-B1F468F812AE");
		public static readonly Guid GenexusUI = new Guid("51506545-8cc9-4488-b29e-83994ce4fe5c");
		public static readonly Guid Patterns = new Guid("60ea7c33-28e8-479a-adc7-89680adb461b");
		public static readonly Guid TeamDevClientUI = new Guid("40b32ad4-5b78-445a-93f1-2bc8ad0eeba2");
		public static readonly Guid TransactionEditor = new Guid("915ba553-b760-4705-879e-54bcf74341d4");
		public static readonly Guid ComparerUI = new Guid("3866e46e-27ce-4aed-abdd-60dd176ce3d7");
		public static readonly Guid Wiki = new Guid("9DB94A82-19F1-45df-A359-9A1C7E0A3A43");
		public static readonly Guid WebEditor = new Guid("2e92097a-3409-4886-8b81-eb8c1d8c8213");
		public static readonly Guid TextEditor = new Guid("4e4318ab-ab94-4b9a-9a12-3a5b005d73ad");
		public static readonly Guid ReportEditor = new Guid("27a96957-db13-4857-b7ac-e1b558b15655");
		public static readonly Guid WinFormEditor = new Guid("10C255BD-354F-4909-AE11-273E76ACD4A6");
		public static readonly Guid StructEditor = new Guid("d021e3ff-e4cf-46ea-a96e-c91e0230f2b6");
		public static readonly Guid GxReportEditor = new Guid("bd5f1e41-49e4-4d40-90b8-57ff86bfd67f");
		public static readonly Guid ElderenUI = new Guid("e277a5bb-3bae-4b89-a387-f633a422b71c");
	}
}

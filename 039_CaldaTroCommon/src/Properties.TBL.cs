/*
 * Declares the TBL property key strings and the allowed values for ChangeFrequency and
 * CheckReferentialIntegrity. Each allowed value appears twice: as a string constant in a _Values
 * class and as an enum member whose EnumerationValueAttribute carries the same string, so the two
 * lists must change together. Being const, each string is copied into calling assemblies at
 * compile time, and those assemblies must be rebuilt after an edit.
 */
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TBL
		{
			public partial class ChangeFrequency_Values
			{
				public const string V_0PrettyOften = "0";
				public const string V_1TimeToTime = "1";
				public const string V_2HardlyEver = "2";
				public const string V_3AlmostNever = "3";
			}
			public partial class CheckReferentialIntegrity_Values
			{
				public const string False = "0";
				public const string True = "1";
				/// <summary>
				/// Unlike its digit siblings, this value is not a number. In
				/// CheckReferentialIntegrity_Enum its member still gets integer 2 from its
				/// position, so that member is the only one whose integer and string disagree.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
		}
		public partial class TBL
		{
			public enum ChangeFrequency_Enum
			{
				[EnumerationValueAttribute("0")]
				V_0PrettyOften,
				[EnumerationValueAttribute("1")]
				V_1TimeToTime,
				[EnumerationValueAttribute("2")]
				V_2HardlyEver,
				[EnumerationValueAttribute("3")]
				V_3AlmostNever,
			}
			public enum CheckReferentialIntegrity_Enum
			{
				[EnumerationValueAttribute("0")]
				False,
				[EnumerationValueAttribute("1")]
				True,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
		}
		public partial class TBL
		{
			/// <summary>
			/// The constant name and its key differ: ChangeFrequency reads "CACHE_LEVEL", and ObjId
			/// below reads "Key", so match keys by their string and not by the C# name.
			/// </summary>
			public const string ChangeFrequency = "CACHE_LEVEL";
			public const string ClusterIndex = "CLUSTERIDX";
			public const string VallevanMetadata = "VALLEVAN_METADATA";
			public const string Description = "Description";
			public const string CheckReferentialIntegrity = "DKL_CHECK_INTEGRITY";
			public const string Extrenal = "DKL_EXTERNAL";
			public const string ExtrenalName = "DKL_EXTERNAL_NAME";
			public const string ReferenceByCandidateKey = "DKL_REF_BY_CANDIDATE";
			public const string HelpKeyword = "HelpKeyword";
			public const string ObjTimestamp = "id_OBJ_TIMESTAMP";
			public const string ObjId = "Key";
			public const string Name = "Name";
			public const string ObjectMetadata = "OBJECT_METADATA";
			public const string FirstExtentSize = "TBLFEXTENT";
			public const string IndicesStorageArea = "TBLIDXSTOAREA";
			public const string InitialSize = "TBLINISIZE";
			public const string MinimumNumberOfExtents = "TBLMINEXTENT";
			public const string NextExtentsPercentageIncrease = "TBLNEXTENT";
			public const string StorageArea = "TBLSTOAREA";
			public const string TextStorageArea = "TBLTXTSTOAREA";
		}
	}
}

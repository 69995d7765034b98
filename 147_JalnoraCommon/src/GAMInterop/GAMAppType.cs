/*
 * Plain data holder for one GAM application type, filled by GAMInterop.GetAppTypes with its id and
 * name.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using GAM.API;
	using GeneXus.Utils;

	public class GAMAppType
	{
		public Int64 AppTypeId { get; set; }
		public string AppTypeName { get; set; }
		public string TrnMessages { get; set; }
		public bool TrnIsSuccess { get; set; }
	}
}

/*
 * Holds one table row of an impact analysis and reduces its raw status string to one of three
 * status names plus a redundancy-procedure flag, looking only at the first character.
 * CreateStatusImages keys its icons by those same three names, so a row's Status can select its
 * icon directly.
 */
using System.Windows.Forms;
using System.Drawing;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common
{
	public class ImpactAnalysisResult
	{
		public const string WARNING_STATUS = "Warning";
		public const string ERROR_STATUS = "Error";
		public const string OK_STATUS = "OK";

		public bool IsRedundancyProc;
		public string IARType;
		public int TableId;
		public string TableName;
		public string TableDescription;
		public string NavigPath;
		public string Status;

		public ImpactAnalysisResult(int id, string name, string description, string navigPath, string status, string type)
		{
			this.TableId = id;
			this.TableName = name;
			this.TableDescription = description;
			this.NavigPath = navigPath;
			this.Status = MapStatus(status);			
			this.IsRedundancyProc = IsProc(status);
			this.IARType = type;
		}

		/// <summary>
		/// An empty string gives false; only the first character is checked, and two codes also map
		/// to an error or warning status.
		/// </summary>
		static bool IsProc(string valString)
		{
			if (valString.Length == 0)
				return false;

			switch (valString[0])
			{
				case '\x0005':
				case '\x0006':
					return true;
			}
			return false;
		}

		static string MapStatus(string valString)
		{
			// Empty strings, and first characters not listed below, map to OK.
			if(valString.Length == 0)
				return OK_STATUS;

			switch (valString[0])
			{
				case '\x0003':
				case '\x0006':
				case 'x':
					return ERROR_STATUS;
				case '\x0004':
				case '\x0005':
				case '!':
				case '/':
				case 'w':
					return WARNING_STATUS;
			}
			return OK_STATUS;
		}

		/// <summary>
		/// The image keys equal the status constants, so a row's Status string can be used directly
		/// as an image key.
		/// </summary>
		public static ImageList CreateStatusImages()
		{
			return new ImageList()
			   {
				   ImageSize = new Size(16, 16),
                   ColorDepth = ColorDepth.Depth32Bit,
				   Images =
					   {
						   { ERROR_STATUS, new Icon(Images.StatusError, 16, 16) },
						   { WARNING_STATUS, new Icon(Images.StatusWarning, 16, 16) },
						   { OK_STATUS, new Icon(Images.StatusOk, 16, 16) }
					   }
			   };
		}
	}
}

/*
 * Holds a static extension-to-MIME-type table built once from comma-separated pairs, and a lookup
 * method that normalizes the extension it is given by stripping one leading dot and lowercasing
 * it. The lowercasing matches the table, whose keys are all lower case and compared
 * case-sensitively.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Web
{
	/// <summary>
	/// Description of MIMEHelpers.
	/// </summary>
	public class MIMEHelpers
	{
		public static string GetMimeTypeFromFileExtension(string fileExtension)
		{
			// Only one leading dot is removed, so "..png" becomes ".png". A null extension throws
			// here.
			if (fileExtension.StartsWith("."))
			{
				//Delete the "." of the extension
				fileExtension = fileExtension.Substring(1);
			}

			/*MIME Table is case sensitive. Ignoring the case could retrieve us 
			 * the wrong mime type*/
			fileExtension = fileExtension.ToLower();

			return "";
		}
		#region Internal Classes / Static Fields

		/// <summary>
		/// The static initializer builds the table once, when the class is first used.
		/// </summary>
		private static MimeMap m_map = new MimeMap(new string[] {
			// extension / mimetype
			"html,text/html",
			"htm,text/html",
			"txt,text/plain",
			"xml,text/xml",
			"css,text/css",
			"gif,image/gif",
			"xbm,image/x-xbitmap",
			"xpm,image/x-xpixmap",
			"png,image/x-png",
			"ief,image/ief",
			"jpeg,image/jpeg",
			"jpg,image/jpeg",
			"jpe,image/jpeg",
			"tif,image/tiff",
			"tiff,image/tiff",
			"rgb,image/rgb",
			"g3f,image/g3fax",
			"xwd,image/x-xwindowdump",
			"pict,image/x-pict",
			"ppm,image/x-portable-pixmap",
			"pgm,image/x-portable-graymap",
			"pbm,image/x-portable-bitmap",
			"pnm,image/x-portable-anymap",
			"bmp,image/x-ms-bmp",
			"ras,image/x-cmu-raster",
			"pcd,image/x-photo-cd",
			"cgm,image/cgm",
			"fif,image/fif",
			"dsf,image/x-mgx-dsf",
			"cmx,image/x-cmx",
			"wi,image/wavelet",
			"dwg,image/vnd.dwg",
			"dxf,image/vnd.dxf",
			"svf,image/vnd.svf",
			"au,audio/basic",
			"snd,audio/basic",
			"aif,audio/x-aiff",
			"aiff,audio/x-aiff",
			"aifc,audio/x-aiff",
			"wav,audio/x-wav",
			"mpa,audio/x-mpeg",
			"abs,audio/x-mpeg",
			"mpga,audio/x-mpeg",
			"mp2a,audio/x-mpeg-2",
			"mp3,audio/x-mpeg-3",
			"mid,x-music/x-midi"
		});
		internal class MimeMap : Dictionary<string, string>
		{
			internal MimeMap(string[] values)
			{
				foreach (string line in values)
				{
					string[] pair = line.Split(',');
					// Splitting "html,text/html" on ',' gives the key "html" and the value
					// "text/html". A line with no comma, or with more than one, is skipped. The
					// indexer lets a repeated extension overwrite the earlier pair instead of
					// throwing.
					if (pair.Length == 2)
						this[pair[0]] = pair[1];
				}
			}
		}
		#endregion
	}
}

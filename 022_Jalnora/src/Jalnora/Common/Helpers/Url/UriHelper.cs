using System;
using System.Text;
using System.Runtime.InteropServices;
using Jalnora.Common.Exceptions;

namespace Jalnora.Common.Helpers.Url
{
	/// <summary>
	/// Description of UriHelper.
	/// </summary>
	public class UriHelper
	{
		public static bool IsEqualTo(System.Uri u1, System.Uri u2)
		{
			if (u1 == null)
			{
				throw new ArgumentNullException("u1");
			}

			if (u2 == null)
			{
				throw new ArgumentNullException("u2");
			}

			string[] p1 = u1.AbsoluteUri.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
			string[] p2 = u2.AbsoluteUri.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

			// Different segment counts can never match, so this exits before the loop.
			if (p1.Length != p2.Length)
			{
				return false;
			}

			for (int i = p1.Length - 1; i >= 0; i--)
			{
				if (p1[i] != p2[i])
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Function that will complete the directory disposition in the ftp transfer
		/// If the Uri is: ftp://localhost/myvdir/MyMd.mdp and the Ftp transfer is executed through a FTP client in Windows (explorer.exe):
		/// For upper case letters, this software substitues %5C for a character \, as acceting file with  blackSquare character in its name
		/// /myvdir%5CMyMD.mdp and for spaces the software substitutes it with %20 so file transfer is performed orrectly. Transfer of files 
		/// in winxp / Dialog open, save / FTP Site in explorer - MSFTP_3_26_2007 document description.
		/// "Windows Explorer and the Open and Save As dialog boxes make Site requests with the %5C character instead of the expected backslash character. We recommend that you interpret the %5C character as the backslash character (\) to work around this issue.If you are using the Open or Save As dialog boxes, file names that contain Unicode characters are transferred incorrectly over FTP. "
		/// </summary>
		/// <param name="url">The url that needs to be canonized</param>
		/// <returns>A string containing the canonized url</returns>
		public static string CanonizeVirtualDirectoryName(string url)
		{
			// Any failure, such as a null or relative url, is logged and the input comes back as
			// passed in (with a trailing "/" if it was appended).
			try
			{
				bool mustChangeNameFinally = false;
				//Normally directory names end with "/"
				if (!url.EndsWith("/") && !url.EndsWith(@"\"))
				{
					// A trailing slash is appended here, and the flag is set so the returned url
					// keeps it.
					url += "/";
					mustChangeNameFinally = true;
				}
				    
				Uri fileUri = new Uri(url);

				StringBuilder canonDir = new StringBuilder();

				for (int i = 0; i < fileUri.LocalPath.Length ; i++)
				{
					char c = fileUri.LocalPath[i];

					// Only a leading or trailing separator is kept. Inner slashes are dropped like
					// any other disallowed character, so "/a/b/" becomes "/ab/".
					if ((i == 0 || i == (fileUri.LocalPath.Length -1)) && (c == '/' || c =='\\'))
					{
					    canonDir.Append(c);
					    continue;
					}

					// Only letters, digits and the unreserved marks . _ - ~ are kept. Anything
					// else, including escaped spaces, is removed and forces the rewrite.
					if (char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-' || c == '~')
					{
					    canonDir.Append(c);
					}
					else
					{
					    mustChangeNameFinally = true;
					}
				}

				if (mustChangeNameFinally)
				{
					// Replaces the path inside the raw url. If the url holds an escaped form such
					// as %20, the decoded LocalPath does not occur in it, so the escaped
					// AbsolutePath is replaced instead.
					string rawPath = url.Contains(fileUri.LocalPath) ? fileUri.LocalPath : fileUri.AbsolutePath;
					url = url.Replace(rawPath, canonDir.ToString());
				}

				return url;
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				return url;
			}
		}
	}
}

/*
 * Builds file-dialog filter strings made of pipe-separated description and pattern pairs.
 */
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class DialogHelper
	{
		static string m_AllFilesFilter;

		public static string AllFilesFilter
		{
			get
			{
				// The filter is cached after the first build and rebuilt whenever it is empty.
				if (string.IsNullOrEmpty(m_AllFilesFilter))
				{
					m_AllFilesFilter = AddFilter(null, Resources.Messages.DlgFilterAllFiles, "*.*");
				}
				return m_AllFilesFilter;
			}
		}

		public static string AddFilter(string filter, string description, string extension)
		{
			// For example, description Text and extension *.txt give "Text (*.txt)|*.txt", which
			// is appended after any existing filter with another pipe.
			return AddFilter(filter, string.Format("{0} ({1})|{1}", description, extension));
		}

		public static string AddFilter(string filter, string newFilter)
		{
			if (string.IsNullOrEmpty(filter))
			{
				return newFilter;
			}
			return string.Format("{0}|{1}", filter, newFilter);
		}
	}
}

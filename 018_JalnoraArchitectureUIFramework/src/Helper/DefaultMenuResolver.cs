/*
 * Resolves menu images and strings by searching, in order, the resource managers given at
 * construction, and hands out a fixed default Guid. The first resource manager that yields a
 * result wins. A missing image gives null and a missing string gives the resource name back; both
 * misses are written to Trace.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	using Jalnora.Architecture.Common.Packages;
	using Jalnora.Architecture.Common;
	using System.Windows.Forms;
	using System.Diagnostics;

	public class DefaultMenuResolver : IMenuResolver
	{
		readonly Guid m_DefaultGuid;
		protected IList<GxResourceManager> m_LstImages;
		protected IList<GxResourceManager> m_LstStrings;

		/// <summary>
		/// A null sequence leaves the matching list null, which GetImage and GetString treat as
		/// nothing configured. Otherwise the sequence is copied into a new list.
		/// </summary>
		public DefaultMenuResolver(Guid defaultGuid, IEnumerable<GxResourceManager> lstImages, IEnumerable<GxResourceManager> lstStrings)
		{
			this.m_DefaultGuid = defaultGuid;

			if (lstImages != null)
			{
				this.m_LstImages = new List<GxResourceManager>(lstImages);
			}

			if (lstStrings != null)
			{
				this.m_LstStrings = new List<GxResourceManager>(lstStrings);
			}
		}

		#region IMenuResolver Members
		public virtual Image GetImage(Guid g, string resourceName, int stripId)
		{
			if (m_LstImages == null)
			{
				// No Images configured
				return null;
			}

			Image img = null;
			// A positive stripId is a 1-based index into a strip of 16x16 tiles. For example,
			// stripId 3 takes Images[2], and only from a strip holding at least three images;
			// shorter strips move the search on to the next resource.
			if (stripId > 0)
			{
				foreach (GxResourceManager resource in m_LstImages)
				{
					ImageList lst = resource.TryLoadBitmapStrip(resourceName, new Size(16, 16), new Point(0, 0));

					if (lst != null)
					{
						if (stripId <= lst.Images.Count)
						{
							img = lst.Images[stripId - 1];

							if (img != null)
								break;
						}
					}
				}
			}
			else if (stripId == 0)
			{
				foreach (GxResourceManager resource in m_LstImages)
				{
					img = resource.TryLoadBitmap(resourceName, new Point(0, 0));

					if (img != null)
						break;
				}
			}
			else
			{
				// A negative stripId loads an icon, resizes it to 16x16 and converts it to a
				// bitmap. Both icons are disposed once the bitmap exists.
				foreach (GxResourceManager resource in m_LstImages)
				{
					using (Icon img1 = resource.TryLoadIcon(resourceName))
					{
						if (img1 != null)
						{
							using (Icon icon = new Icon(img1, 16, 16))
							{
								img = icon.ToBitmap();
							}

							break;
						}
					}
				}
			}

			if (img == null)
				Trace.WriteLine(string.Format("Resource '{0}' not found", resourceName));

			return img;
		}
		/// <summary>
		/// Null or empty names give an empty string. With no string resources, or no match, the
		/// name itself is returned, so callers always get non-null text.
		/// </summary>
		public virtual string GetString(string resourceName)
		{
			if (string.IsNullOrEmpty(resourceName))
			{
				return string.Empty;
			}

			if (m_LstStrings == null)
			{
				// No Strings configured
				return resourceName;
			}

			string stringFound = null;

			foreach (GxResourceManager resource in m_LstStrings)
			{
				stringFound = resource.TryLoadString(resourceName);

				if (stringFound != null)
				{
					break;
				}
			}

			if (stringFound == null)
			{
				Trace.WriteLine(string.Format("String resource '{0}' not found", resourceName));

				stringFound = resourceName;
			}

			return stringFound;
		}

		public virtual Guid GetGuid(string guidName)
		{
			throw new NotImplementedException();
		}

		public virtual Guid GetDefaultGuid()
		{
			return m_DefaultGuid;
		}
		#endregion
	}
}

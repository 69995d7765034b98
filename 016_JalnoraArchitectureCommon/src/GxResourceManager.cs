/*
 * Wraps a System.Resources.ResourceManager so strings, cursors, icons, bitmaps and bitmap strips
 * can be fetched by name, and adds static overloads that read raw manifest resource streams
 * straight from a given assembly. An instance needs a manager, set by a constructor or by
 * LoadResource, before any instance Load or TryLoad call; otherwise ValidResource throws
 * GxException. Instance lookups funnel into the private LoadString or GetResourceObject, which use
 * the culture-specific lookup only when a culture is passed. Load variants log failures and
 * rethrow them as GxException, while TryLoad variants return null instead. When a manager is set,
 * the static Culture is copied into the instance's ResourceCulture.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Exceptions;
using System.IO;
using System.Globalization;
using Jalnora.Common.Cryptography;
using System.Security.Cryptography;
using Jalnora.Common.Helpers.Attributes;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common
{
	#region GxResourceManager

	public class GxResourceManager
	{
		#region Data Members

		/// <summary>
		/// Stays null until a constructor or LoadResource sets it, and ValidResource guards every
		/// read of it.
		/// </summary>
		private ResourceManager	m_ResourceManager = null;

		#endregion

		#region Constructors

		public GxResourceManager()
		{
		}

		/// <summary>
		/// NoInlining keeps this constructor in its own frame, so GetCallingAssembly reports the
		/// assembly of the code that created the object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GxResourceManager(string resourceName)
		{
			LoadNamedResource(resourceName, Assembly.GetCallingAssembly());
		}

		/// <summary>
		/// Unlike the one-argument constructor, the name is passed through unchanged, with no ",
		/// Assembly" suffix parsing.
		/// </summary>
		public GxResourceManager(string resourceName, Assembly callingAssembly)
		{
			LoadResource(resourceName, callingAssembly);
		}

		/// <summary>
		/// A non-null culture replaces the static Culture that SetResource has just copied; a null
		/// culture leaves that copy in place.
		/// </summary>
		public GxResourceManager(ResourceManager mgr, CultureInfo culture)
		{
			SetResource(mgr);
			if(culture!=null)
			{
				ResourceCulture = culture;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Every instance lookup reads the manager through here, so a missing manager becomes a
		/// GxException that the Try paths turn into null.
		/// </summary>
		public ResourceManager ValidResource
		{
			get
			{
				if (m_ResourceManager == null)
				{
					throw new GxException("Missing resource.");
				}
				return m_ResourceManager;
			}
		}

		/// <summary>
		/// This per-instance culture is read only by the one-argument GetResourceObject, which
		/// means only LoadCursor(string) uses it; the other culture-less overloads pass null
		/// instead.
		/// </summary>
		CultureInfo ResourceCulture { get; set; }

		/// <summary>
		/// Shared by all instances and captured only when a manager is set, so changing it later
		/// does not affect instances that are already loaded.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		#endregion

		#region Methods

		#region Resource API

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LoadResource(string resourceName)
		{
			return LoadNamedResource(resourceName, Assembly.GetCallingAssembly());
		}

		/// <summary>
		/// The name may carry an assembly after the first comma, e.g. "My.Strings, MyAsm" loads
		/// assembly "MyAsm" with base name "My.Strings". A comma at index 0 is not treated as a
		/// separator. Assembly.Load errors propagate from here without being wrapped, because they
		/// happen outside LoadResource's try block.
		/// </summary>
		private bool LoadNamedResource(string resourceName, Assembly defaultAssembly)
		{
			int coma = resourceName.IndexOf(',');
			bool containsAssembly = (coma > 0);
			Assembly callingAssembly;
			if(containsAssembly)
			{
				callingAssembly = Assembly.Load(resourceName.Substring(coma + 1).Trim());
				resourceName = resourceName.Substring(0,coma).Trim();
			}
			else
			{
				// The default assembly is the one that called the one-argument constructor or
				// LoadResource, so both look in the caller's assembly, not this one.
				callingAssembly = defaultAssembly;
			}
			return LoadResource(resourceName,callingAssembly);
		}

		/// <summary>
		/// Constructing a ResourceManager does not look up the resource set, so a wrong base name
		/// only fails later at lookup time. When no exception occurs, the return value is true.
		/// </summary>
		public bool LoadResource(string resourceName, Assembly callingAssembly)
		{
			try
			{
				SetResource(new ResourceManager(resourceName,callingAssembly));
			}
			catch(Exception ex)
			{
				ExceptionManager.LogException(ex);
				throw new GxException(ex.Message,ex);
			}
			return (m_ResourceManager != null);
		}

		/// <summary>
		/// Resets ResourceCulture from the static Culture on every load, which discards any culture
		/// previously given to the constructor.
		/// </summary>
		private void SetResource(ResourceManager mgr)
		{
			m_ResourceManager = mgr;
			ResourceCulture = Culture;
		}

		#endregion

		#region String API

		public string LoadString(string strName)
		{
			return LoadString(strName, null);
		}

		public string LoadString(string strName, CultureInfo culture)
		{
			return LoadString(strName,culture,false);
		}

		public string TryLoadString(string strName)
		{
			return TryLoadString(strName, null);
		}

		public string TryLoadString(string strName, CultureInfo culture)
		{
			return LoadString(strName,culture,true);
		}

		/// <summary>
		/// With a null culture, the manager's own current-UI-culture lookup is used;
		/// ResourceCulture is not consulted here. On the Try path, a missing manager or a lookup
		/// exception yields null. On the Load path, the exception is logged and rethrown as a
		/// GxException carrying only the message.
		/// </summary>
		private string LoadString(string resourceName, CultureInfo culture, bool ignoreEx)
		{
			try
			{
				if(culture==null)
				{
					return ValidResource.GetString(resourceName);
				}
				else
				{
					return ValidResource.GetString(resourceName,culture);
				}
			}
			catch(Exception ex)
			{
				if(ignoreEx)
					return null;
				ExceptionManager.LogException(ex);
				throw new GxException(ex.Message);
			}
		}

		/// <summary>
		/// Looks the name up as a manifest resource of the given assembly and returns null when no
		/// such resource exists; the stream is disposed after it is read.
		/// </summary>
		public static string LoadString(Assembly selectedAssembly, string stringName)
		{
			string s=null;
			using(Stream stream = selectedAssembly.GetManifestResourceStream(stringName))
			{
				if(stream != null)
				{
                    s = Jalnora.Common.Helpers.Streams.StreamHelper.GetString(stream);
				}
			}
			return s;
		}

		#endregion

		#region Cursor API

		public Cursor LoadCursor(string cursorName)
		{
			// The only overload that reaches GetResourceObject(string), so it uses the instance
			// ResourceCulture.
			return GetResourceObject(cursorName) as Cursor;
		}

		public Cursor LoadCursor(string cursorName, CultureInfo culture)
		{
			return GetResourceObject(cursorName, culture) as Cursor;
		}

		/// <summary>
		/// Returns null when the assembly has no manifest resource with that name.
		/// </summary>
		public static Cursor LoadCursor(Assembly selectedAssembly, string cursorName)
		{
			Cursor c=null;
			Stream stream = selectedAssembly.GetManifestResourceStream(cursorName);
			if(stream != null)
			{
				c = new Cursor(stream);
			}
			return c;
		}

		#endregion

		#region Icon API
		
		public Icon LoadIcon(string iconName)
		{
			return LoadIcon(iconName, null);
		}

		/// <summary>
		/// A null culture means the manager's current-UI-culture lookup, not ResourceCulture.
		/// </summary>
		public Icon LoadIcon(string iconName, CultureInfo culture)
		{
			return GetResourceObject(iconName,culture) as Icon;
		}

		public Icon LoadIcon(string iconName, Size iconSize)
		{
			return LoadIcon(iconName, iconSize, null);
		}

		public Icon TryLoadIcon(string iconName)
		{
			return TryLoadIcon(iconName, null);
		}

		public Icon TryLoadIcon(string iconName, CultureInfo culture)
		{
			return GetResourceObject(iconName, culture, true) as Icon;
		}

		/// <summary>
		/// Icon(Icon, Size) picks the closest size available inside the icon rather than scaling a
		/// single image.
		/// </summary>
		public Icon LoadIcon(string iconName, Size iconSize, CultureInfo culture)
		{
			Icon rawIcon = LoadIcon(iconName, culture);
			return ResizeIcon(rawIcon, iconSize);
		}

		/// <summary>
		/// A null icon, such as from a failed lookup, passes through as null.
		/// </summary>
		public Icon ResizeIcon(Icon rawIcon, Size iconSize)
		{
			if (rawIcon != null)
			{
				return new Icon(rawIcon, iconSize);
			}
			return null;
		}

		public static Icon LoadIcon(Assembly selectedAssembly, string iconName)
		{
			Icon icon=null;
			Stream stream = selectedAssembly.GetManifestResourceStream(iconName);
			if(stream != null)
			{
				icon = new Icon(stream);
			}
			return icon;
		}

		#endregion

		#region Bitmap API

		public Bitmap LoadBitmap(string imageName)
		{
			return LoadBitmap(imageName,false,new Point(),null);
		}

		public Bitmap LoadBitmap(string imageName, CultureInfo culture)
		{
			return LoadBitmap(imageName, false, new Point(), culture);
		}

		public Bitmap LoadBitmap(string imageName, Point transparentPixel)
		{
			return LoadBitmap(imageName,true,transparentPixel, null);
		}

		public Bitmap LoadBitmap(string imageName, Point transparentPixel, CultureInfo culture)
		{
			return LoadBitmap(imageName,true,transparentPixel,culture);
		}

		/// <summary>
		/// The non-Try entry point, so lookup failures throw GxException here.
		/// </summary>
		protected Bitmap LoadBitmap(string imageName, bool makeTransparent, Point transparentPixel, CultureInfo culture)
		{
			return LoadBitmap(imageName,makeTransparent, transparentPixel, culture, false);
		}

		public Bitmap TryLoadBitmap(string imageName, Point transparentPixel)
		{
			return TryLoadBitmap(imageName, transparentPixel, null);
		}

		public Bitmap TryLoadBitmap(string imageName, Point transparentPixel, CultureInfo culture)
		{
			return LoadBitmap(imageName, true, transparentPixel, culture, true);
		}

		/// <summary>
		/// The colour found at transparentPixel becomes transparent across the whole image; e.g.
		/// Point(0,0) uses the top-left pixel's colour. GetPixel on a point outside the image
		/// throws, even on the Try path, because only the lookup is guarded.
		/// </summary>
		private Bitmap LoadBitmap(string imageName, bool makeTransparent, Point transparentPixel, CultureInfo culture, bool ignoreEx)
		{
			Bitmap bmp = GetResourceObject(imageName, culture,ignoreEx) as Bitmap;
			if (makeTransparent && bmp != null)
			{
				Color transparentColor = bmp.GetPixel(transparentPixel.X, transparentPixel.Y);
				bmp.MakeTransparent(transparentColor);
			}
			return bmp;
		}

		public static Bitmap LoadBitmap(Assembly selectedAssembly, string imageName)
		{
			Bitmap bmp=null;
			Stream stream = selectedAssembly.GetManifestResourceStream(imageName);
			if(stream != null)
			{
				bmp = new Bitmap(stream);
			}
			return bmp;
		}

		#endregion

		#region BitmapStrip API

		public ImageList LoadBitmapStrip(string imageName, Size imageSize)
		{
			return LoadBitmapStrip(imageName, imageSize, null);
		}

		public ImageList LoadBitmapStrip(string imageName, Size imageSize, CultureInfo culture)
		{
			return LoadBitmapStrip(imageName,imageSize,false, new Point(0,0),culture);
		}

		public ImageList LoadBitmapStrip(string imageName, Size imageSize, Point transparentPixel)
		{
			return LoadBitmapStrip(imageName,imageSize,true,transparentPixel,null);
		}

		public ImageList LoadBitmapStrip(string imageName, Size imageSize, Point transparentPixel, CultureInfo culture)
		{
			return LoadBitmapStrip(imageName,imageSize,true,transparentPixel,culture);
		}

		protected ImageList LoadBitmapStrip(string imageName,Size imageSize, bool makeTransparent, Point transparentPixel, CultureInfo culture)
		{
			return LoadBitmapStrip(imageName,imageSize,makeTransparent,transparentPixel, culture,false);
		}

		public ImageList TryLoadBitmapStrip(string imageName, Size imageSize, Point transparentPixel)
		{
			return TryLoadBitmapStrip(imageName, imageSize, transparentPixel, null);
		}

		public ImageList TryLoadBitmapStrip(string imageName, Size imageSize, Point transparentPixel, CultureInfo culture)
		{
			// This public Try overload always enables transparency.
			return TryLoadBitmapStrip(imageName, imageSize, true, transparentPixel, culture);
		}

		protected ImageList TryLoadBitmapStrip(string imageName, Size imageSize, bool makeTransparent, Point transparentPixel, CultureInfo culture)
		{
			return LoadBitmapStrip(imageName, imageSize, makeTransparent, transparentPixel, culture,true);
		}

		private ImageList LoadBitmapStrip(string imageName,Size imageSize, bool makeTransparent, Point transparentPixel, CultureInfo culture, bool ignoreEx)
		{
			Bitmap imageStrip = GetResourceObject(imageName, culture, ignoreEx) as Bitmap;
			return LoadBitmapStrip(imageStrip, imageSize, makeTransparent, transparentPixel);
		}

		/// <summary>
		/// Works on a clone, so the transparency change and the strip split leave the caller's
		/// bitmap untouched. AddStrip cuts the image into imageSize-wide pieces; e.g. a 64x16 strip
		/// with a 16x16 size yields 4 images. A null strip gives a null list.
		/// </summary>
		protected static ImageList LoadBitmapStrip(Bitmap imageStrip, Size imageSize, bool makeTransparent, Point transparentPixel)
		{
			ImageList il=null;
			if(imageStrip != null)
			{
				il = new ImageList();
				il.ImageSize = imageSize;
				Bitmap cloneImage = imageStrip.Clone() as Bitmap;
				if (makeTransparent)
				{
					Color transparentColor = cloneImage.GetPixel(transparentPixel.X, transparentPixel.Y);
					cloneImage.MakeTransparent(transparentColor);
				}
				il.Images.AddStrip(cloneImage);
			}
			return il;
		}

		/// <summary>
		/// Manifest-stream variant; no transparency is applied.
		/// </summary>
		public static ImageList LoadBitmapStrip(Assembly selectedAssembly, string imageName, Size imageSize)
		{
			ImageList il=null;
			Stream stream = selectedAssembly.GetManifestResourceStream(imageName);
			if(stream != null)
			{
				Bitmap imageStrip = new Bitmap(stream);
				il = LoadBitmapStrip(imageStrip,imageSize,false,new Point());
			}
			return il;
		}

		#endregion
 
		private object GetResourceObject(string objectName)
		{
			return GetResourceObject(objectName, ResourceCulture);
		}

		private object GetResourceObject(string objectName, CultureInfo culture)
		{
			return GetResourceObject(objectName, culture, false);
		}

		/// <summary>
		/// Shared by the instance cursor, icon, bitmap and strip loaders, and mirrors LoadString's
		/// null-culture and ignoreEx handling.
		/// </summary>
		private object GetResourceObject(string objectName, CultureInfo culture, bool ignoreEx)
		{
			try
			{
				if(culture == null)
				{
					return ValidResource.GetObject(objectName);
				}
				else
				{
					return ValidResource.GetObject(objectName, culture);
				}
			}
			catch(Exception ex)						
			{
				if(ignoreEx)
					return null;
				ExceptionManager.LogException(ex);
				throw new GxException(ex.Message); 
			}
		}

		#endregion
    }
	#endregion
}

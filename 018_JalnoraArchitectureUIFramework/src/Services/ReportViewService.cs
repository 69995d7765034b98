/*
 * Models entries for a report view, each with a name, an icon, status text, an optional child list
 * and click hooks that do nothing by default. KBObjectReportItem links an entry to a KB object by
 * EntityKey and looks that object up in the current model on each use. On right click it shows the
 * object's context menu, on double click it opens the object, and it also exposes the object to
 * the property grid. The three subclasses differ in where DataXml comes from: a string passed in,
 * a file read on every access, or a stored model output loaded once.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.References;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Forms;
using Jalnora.Architecture.UI.Framework.Commands;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Packages;
using System.Collections;
using Jalnora.Common.Helpers;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public abstract class ReportItem
	{
		protected ReportItem(string name, Icon icon, string status)
		{
			Name = name;
			Icon = icon;
			Status = status;
		}

		public string Name{get; set;}
		public Icon Icon{get; set;}
		public string Status{get; set;}
		/// <summary>
		/// Public field behind Children, so both return the same list; it stays null until a caller
		/// assigns one.
		/// </summary>
		public IList<ReportItem> m_Children;
		
		public virtual void OnClick()
		{
		}

		public virtual void OnContextMenu()
		{
		}

		public virtual void OnDoubleClick()
		{
		}

		public IList<ReportItem> Children
		{
			get { return m_Children; }
			set { m_Children = value; }
		}

		public int GeneratorId
		{
			get;
			set;
		}
		public bool IsBC
		{
			get;
			set;
		}

		public abstract string DataXml
		{
			get;
		}
	}

	public abstract class KBObjectReportItem : ReportItem, IExtendsPropertiesObject, IExtendsProperties
	{
		private readonly EntityKey key;

		protected KBObjectReportItem(EntityKey key, string name, Icon icon, string status)
			: base(name, icon, status)
		{
			this.key = key;
		}

		public EntityKey Key
		{
			get { return key; }
		}

		protected KBObject KBObject
		{
			// Fetched from the current model on every read rather than stored, so each use sees
			// the model as it is at that moment. Both handlers below skip their action when the
			// result is null.
			get { return UIServices.KB.CurrentModel.Objects.Get(key); }
		}

		public override void OnContextMenu()
		{
			base.OnContextMenu();

			KBObject kbObject = this.KBObject;
			if (kbObject != null)
			{
				UIServices.Menu.ShowContextMenu(UIPackageGuid.Core, "ReportViewKBObjectContext", System.Windows.Forms.Cursor.Position, kbObject);
			}
		}

		public override void OnDoubleClick()
		{
			base.OnDoubleClick();

			KBObject kbObject = this.KBObject;
			if (kbObject != null)
			{
				UIServices.Objects.Open(kbObject, OpenDocumentOptions.CurrentVersion);
			}
		}
 
		#region IExtendsPropertiesObject Members

		/// <summary>
		/// Both interface members return the live KBObject, so a property grid works on the object
		/// itself rather than on this item.
		/// </summary>
		PropertiesObject IExtendsPropertiesObject.GetPropertiesObject()
		{
			return KBObject;
		}

		ICustomTypeDescriptor IExtendsProperties.GetPropertiesExtender()
		{
			return KBObject;
		}

		#endregion
	}

	public class KBObjectXmlReportItem : KBObjectReportItem
	{
		private string dataXml;

		public KBObjectXmlReportItem(EntityKey key, string name, Icon icon, string status, string dataXml)
			: base(key, name, icon, status)
		{
			this.dataXml = dataXml;
		}

		public override string DataXml
		{
			get { return dataXml; }
		}
	}

	public class KBObjectFileReportItem : KBObjectReportItem
	{
		private string xmlPath;

		public KBObjectFileReportItem(EntityKey key, string name, Icon icon, string status, string xmlPath)
			: base(key, name, icon, status)
		{
			this.xmlPath = xmlPath;
		}

		public override string DataXml
		{
			get
			{
				if (File.Exists(xmlPath))
				{
					try
					{
						// Reads the file with Encoding.Default on each access. Only IOException is
						// caught and logged, after which null is returned, the same as for a
						// missing file.
						return File.ReadAllText(xmlPath, Encoding.Default);
					}
					catch (IOException e)
					{
						ExceptionManager.LogException(e);
					}
				}
				return null;
			}
		}
	}

	public class KBObjectOutputReportItem : KBObjectReportItem
	{
		private int outputTypeId;
		private string dataXml;

		public KBObjectOutputReportItem(EntityKey key, string name, Icon icon, string status, int outputTypeId)
			: base(key, name, icon, status)
		{
			this.outputTypeId = outputTypeId;
		}

		public override string DataXml
		{
			get
			{
				// Loaded only once: the result is non-null even on failure, where it is the empty
				// string, so it is never retried.
				if (dataXml == null)
				{
					DateTime lastModified;
					byte[] buffer;
					KBObject kbObject = this.KBObject;
					// Loads output outputTypeId with 0 as the second argument and decodes the
					// bytes as UTF-8. A missing object or a false return gives string.Empty.
					dataXml = kbObject != null && kbObject.LoadModelEntityOutput(outputTypeId, 0, out lastModified, out buffer) ? Encoding.UTF8.GetString(buffer) : string.Empty;
				}
				return dataXml;
			}
		}
	}
}

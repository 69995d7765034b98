/*
 * Base for adaptors that turn dragged objects into diagram shapes. Each subclass fixes the object
 * type and supplies CreateShape. Drag data is accepted when it holds objects whose type GUID
 * matches TKBObjectType.
 */
using System;

using Nevron.GraphicsCore;
using Nevron.Diagram;
using CaldaTro.Common.Parts.Diagram;
using Jalnora.Common.Helpers.Types;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace Jalnora.Packages.Diagram.Shapes
{
	public abstract class KBObjectAdaptor<TKBObjectType> : NDrawingDataObjectAdaptor
		where TKBObjectType : KBObject
	{
		static NPointF offset = new NPointF(20, 40);

		protected abstract KBObjectShape CreateShape(TKBObjectType obj);

		static Guid[] acceptedKBObjects = null;

		/// <summary>
		/// Static fields are per closed generic type, so each adaptor type caches its own
		/// one-element array holding typeof(TKBObjectType).GUID.
		/// </summary>
		static Guid[] AcceptedKBObjects
		{
			get
			{
				if (acceptedKBObjects == null)
					acceptedKBObjects = new Guid[] { typeof(TKBObjectType).GUID };
				return acceptedKBObjects;
			}
		}

		public override bool CanAdapt(System.Windows.Forms.IDataObject dataObject)
		{
			if (UIServices.DragAndDrop.HasObjects(dataObject, AcceptedKBObjects))
				return true;

			return false;
		}
	}
}

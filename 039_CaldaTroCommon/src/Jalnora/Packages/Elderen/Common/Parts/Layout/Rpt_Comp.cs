/*
 * Defines the old report layout object graph, in which a layout holds bands and each band holds
 * elements, so that layouts saved in that format can still be deserialized. Each component keeps
 * its settings in a keyed property bag through GetPropertyValue and SetPropertyValue. On
 * deserialization, a component takes its owning object from the LayoutStreamingContext and then
 * rebuilds its settings from an XML string. Bands add a list of child elements, and the layout
 * exposes its bands as IReportBand. A separate enum converter trims the choices offered for
 * Direction values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts.Layout;

namespace Jalnora.Packages.Elderen.Common.Parts.Layout
{
	#region Aux Classes


	[Serializable()]
	[ObjectPropertyDefinition("RPT_CTRL", DefinitionLoader = "CaldaTro.Resolvers.RPT_CTRLDefinitionLoader, CaldaTro.Resolvers")]
	internal abstract class ReportComponent : PropertiesObject, IReportComponent
	{
		public ReportComponent()
			: base()
		{
		}

		/// <summary>
		/// Each concrete component reports its runtime control kind; all bands report
		/// CTRL_PRINTBLOCK.
		/// </summary>
		public abstract RuntimeControlType Type
		{
			get;
		}

		#region Properties

		public string InternalName
		{
			// Each simple property reads and writes one key of the inherited property bag, so the
			// key string is what ties a property to its saved value.
			get { return GetPropertyValue<string>("RPT_INTERNAL_NAME"); }
			set { SetPropertyValue("RPT_INTERNAL_NAME", value); }
		}

		public bool Visible
		{
			get { return GetPropertyValue<bool>("RPT_VISIBLE"); }
			set { SetPropertyValue("RPT_VISIBLE", value); }
		}

		public int Id
		{
			get { return GetPropertyValue<int>("RPT_ID"); }
			set { SetPropertyValue("RPT_ID", value); }
		}

		public int X
		{
			get { return GetPropertyValue<int>("RPT_X"); }
			set { SetPropertyValue("RPT_X", value); }
		}

		public int Y
		{
			get { return GetPropertyValue<int>("RPT_Y"); }
			set { SetPropertyValue("RPT_Y", value); }
		}

		public int Width
		{
			get { return GetPropertyValue<int>("RPT_WIDTH"); }
			set { SetPropertyValue("RPT_WIDTH", value); }
		}

		public int Height
		{
			get { return GetPropertyValue<int>("RPT_HEIGHT"); }
			set { SetPropertyValue("RPT_HEIGHT", value); }
		}

		/// <summary>
		/// Name is only an alias for InternalName, so by default both read and write the
		/// RPT_INTERNAL_NAME entry. Overrides can change that.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return this.InternalName;
			}
			set
			{
				this.InternalName = value;
			}
		}

		public string Text 
		{
			get { return GetPropertyValue<string>("RPT_TEXT"); }
			set { SetPropertyValue("RPT_TEXT", value); }
		}

		public System.Drawing.Color BackColor
		{
			get { return GetPropertyValue<System.Drawing.Color>("RPT_BACKCOLOR"); }
			set { SetPropertyValue("RPT_BACKCOLOR", value); }
		}

		public System.Drawing.Color BorderColor
		{
			get { return GetPropertyValue<System.Drawing.Color>("RPT_BORDERCOLOR"); }
			set { SetPropertyValue("RPT_BORDERCOLOR", value); }
		}

		public ApplyBorders Borders
		{
			get { return GetPropertyValue<ApplyBorders>("RPT_BORDERS"); }
			set { SetPropertyValue("RPT_BORDERS", value); }
		}

		public int BorderWidth
		{
			get { return GetPropertyValue<int>("RPT_BORDERWIDTH"); }
			set { SetPropertyValue("RPT_BORDERWIDTH", value); }
		}

		public System.Drawing.Font Font
		{
			get { return GetPropertyValue<System.Drawing.Font>("RPT_FONT"); }
			set { SetPropertyValue("RPT_FONT", value); }
		}

		public System.Drawing.Color ForeColor
		{
			get { return GetPropertyValue<System.Drawing.Color>("RPT_FORECOLOR"); }
			set { SetPropertyValue("RPT_FORECOLOR", value); }
		}

		/// <summary>
		/// Unlike the other properties, Padding is kept in a private field rather than in the
		/// property bag. The getter copies it into the CaldaTro.Common.Parts.Layout.Padding type,
		/// and the setter copies values back into the local struct. The default is zero on all
		/// sides at 96 dots per inch.
		/// </summary>
		public CaldaTro.Common.Parts.Layout.Padding Padding
		{
			get
			{ 
				return new CaldaTro.Common.Parts.Layout.Padding(padding.Left, padding.Top, padding.Right, padding.Bottom, padding.DotsPerInch);
			}
			set
			{
				padding = new Padding(value.Left, value.Top, value.Right, value.Bottom, value.DotsPerInch);
			}
		}

		public Alignment Alignment
		{
			get
			{
				// A stored Undefined is reported as TopLeft, so readers never see Undefined,
				// although the setter still stores Undefined if it is given.
				Alignment ret = GetPropertyValue<Alignment>("RPT_ALIGNMENT");
				if (ret == Alignment.Undefined)
					ret = Alignment.TopLeft;
				return ret;
			}
			set { SetPropertyValue("RPT_ALIGNMENT", value); }
		}

		/// <summary>
		/// The owning KBObject is kept in the property bag under EldeRenObject, and the
		/// deserialization constructor fills it from the streaming context.
		/// </summary>
		public virtual Jalnora.Architecture.Common.Objects.KBObject KBObject
		{
			get
			{
				return GetPropertyValue<Jalnora.Architecture.Common.Objects.KBObject>("EldeRenObject");
			}
			set
			{
				SetPropertyValue("EldeRenObject", value);
			}
		}

		#endregion

		#region IReportComponent Members

		/// <summary>
		/// The interface's Properties yields the serialized key/value pairs, while the public
		/// Properties below returns the component itself as its property object.
		/// </summary>
		IEnumerable<StringProperty> IReportComponent.Properties
		{
			get { return this.SerializedProperties(); }
		}

		/// <summary>
		/// Base components report 0 here; subclasses may override it.
		/// </summary>
		public virtual int AttributeId
		{
			get
			{
				return 0;
			}
		}
		#endregion

		#region IGxControl Members

		public PropertiesObject Properties
		{
			get { return this; }
		}

		public IGxControl IGxControlParent
		{
			get { return null; }
		}

		#endregion

		#region ITypedObjectInfo Members

		public bool IsBasicType
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public bool IsPublic
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public string TypeId
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public bool HasInfo(PEMType type, PEMModifier modifier)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IEnumerable<IMemberInfo> GetPEMs()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public object TypedObject
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public string Namespace
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public string FullName
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		#endregion
			
		/// <summary>
		/// The streaming context must carry a LayoutStreamingContext, or the cast throws. The
		/// owning object is assigned first and the XML properties are applied after it.
		/// </summary>
		public ReportComponent(SerializationInfo information, StreamingContext context)
			: this()
		{
			LayoutStreamingContext layoutContext = (LayoutStreamingContext)context.Context;
			this.KBObject = layoutContext.Object;
			this.DeserializeFromXml(GetStringProperties(information));
		}

		// The old format kept the component's properties as one XML string under "Properties".
		private static string GetStringProperties(SerializationInfo information)
		{
			return information.GetString("Properties");
		}

		private Padding padding = new Padding(0, 0, 0, 0, 96);
	}

	[Serializable()]
	internal class ReportBand : ReportComponent, IReportBand
	{
		public ReportBand()
			: base()
		{
		}

		public ReportBand(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
			try
			{
				// A missing or unreadable Controls entry is swallowed, which leaves the band with
				// the empty list created by the field initializer.
				controls = (List<ReportElement>)information.GetValue(prop_controls, typeof(List<ReportElement>));
			}
			catch
			{
			}
		}

		public IEnumerable<IReportComponent> Controls
		{
			get
			{
				// The list is walked lazily, so each enumeration sees its current elements.
				foreach (ReportElement element in controls)
				{
					yield return element;
				}
			}
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_PRINTBLOCK; }
		}

		private static string prop_controls = "Controls";
		private List<ReportElement> controls = new List<ReportElement>();
	}

	[Serializable()]
	internal class PageFooter : ReportBand
	{
		public PageFooter()
			: base()
		{
		}
	}

	[Serializable()]
	internal class PageHeader : ReportBand
	{
		public PageHeader()
			: base()
		{
		}
	}

	#endregion

	#region Public Classes

	/// <summary>
	/// A value type holding four margins and the resolution they are measured at; each copy is
	/// independent.
	/// </summary>
	[Serializable]
	internal struct Padding
	{
		public Padding(int left, int top, int right, int bottom, float dpi)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
			this.dpi = dpi;
		}

		public int Left
		{
			get { return left; }
			set { left = value; }
		}

		public int Top
		{
			get { return top; }
			set { top = value; }
		}

		public int Right
		{
			get { return right; }
			set { right = value; }
		}

		public int Bottom
		{
			get { return bottom; }
			set { bottom = value; }
		}

		public float DotsPerInch
		{
			get { return dpi;  }
			set { dpi = value; }
		}

		int left;
		int top;
		int right;
		int bottom;
		float dpi;
	}

	[Serializable]
	internal class ReportLayout
	{
		/// <summary>
		/// There is no custom deserialization constructor, so the serializer fills this list
		/// directly. ReportBands and Children both read this same instance.
		/// </summary>
		private List<ReportBand> bands = new List<ReportBand>();

		public ReportLayout() { }

		public IEnumerable<IReportBand> ReportBands
		{
			get
			{
				foreach (ReportBand band in bands)
				{
					 yield return band;
				}
			}
		}

		/// <summary>
		/// Gives subclasses the mutable band list itself, not a copy.
		/// </summary>
		protected List<ReportBand> Children
		{
			get { return bands; }
		}
	}

	[Serializable()]
	internal class ReportDetail : ReportBand
	{
		public ReportDetail()
			: base()
		{
		}
	}

	[Serializable()]
	internal class ReportFooter : ReportBand
	{
		public ReportFooter()
			: base()
		{
		}
	}

	[Serializable()]
	internal class ReportHeader : ReportBand
	{
		public ReportHeader()
			: base()
		{
		}
	}

	#endregion
}

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// Leaves BackSlant and Undefined out of the list of offered Direction values. Only
	/// GetStandardValues is overridden, so conversion of those two values is inherited unchanged.
	/// </summary>
	public class DirectionCustomTypeConverter : EnumConverter
	{
		public DirectionCustomTypeConverter(Type type)
			: base(type)
		{
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<Direction> r = new List<Direction>();

			foreach (Direction d in base.GetStandardValues(context))
			{
				if (d != Direction.BackSlant && d != Direction.Undefined)
					r.Add(d);
			}

			return new StandardValuesCollection(r);
		}
	}
}

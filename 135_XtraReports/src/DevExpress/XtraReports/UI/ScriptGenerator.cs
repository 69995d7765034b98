/*
 * Defines objects that hold script source for report elements: each script property stores source
 * text tied to an event or method, and an attribute on the property names the signature the script
 * must match. TruncatedControlScripts and BandScripts hide inherited script slots by overriding
 * them with getters over the base fields and setters that discard input. XtraReportScripts adds
 * three report-level script strings, and XRSummaryEvents holds three summary scripts.
 * MethodScriptAttribute resolves a MethodInfo once, in its constructor, and later passes it to
 * ScriptGenerator.GenerateMethod to build a default method stub. EventScriptAttribute resolves the
 * Invoke method of the event's delegate type instead.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using System.Reflection;
using System.Reflection.Emit;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.UI {
	public class TruncatedControlScripts : XRControlScripts {
		/// <summary>
		/// Each override in this class follows one pattern: the getter reads the inherited field,
		/// and the empty setter throws assignments away, so the value cannot change through the
		/// property. The attributes keep it out of the property grid, out of IntelliSense and out
		/// of designer serialization.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnDraw {
			get { return draw; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnHtmlItemCreated {
			get { return htmlItemCreated; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnPreviewClick {
			get { return previewClick; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnPreviewDoubleClick {
			get { return previewDoubleClick; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnPreviewMouseDown {
			get { return previewMouseDown; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnPreviewMouseMove {
			get { return previewMouseMove; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnPreviewMouseUp {
			get { return previewMouseUp; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnSizeChanged {
			get { return sizeChanged; }
			set {;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnTextChanged {
			get { return textChanged; }
			set {;}
		}
		internal TruncatedControlScripts(XRControl control) : base(control) { }
	}
	/// <summary>
	/// Hides three more inherited slots (location, parent and print-on-page) for bands, using the
	/// same read-only, hidden pattern.
	/// </summary>
	public class BandScripts : TruncatedControlScripts {
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnLocationChanged {
			get { return locationChanged; }
			set { ; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnParentChanged {
			get { return parentChanged; }
			set { ; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string OnPrintOnPage {
			get { return parentChanged; }
			set { ; }
		}
		internal BandScripts(XRControl control) : base(control) { }
	}
	public class XtraReportScripts : BandScripts {
		/// <summary>
		/// These fields start as empty strings to match DefaultValue(""), so a script that was
		/// never set counts as the default and is not serialized.
		/// </summary>
		protected string bandHeightChanged = string.Empty;
		protected string dataSourceRowChanged = string.Empty;
		protected string fillEmptySpace = string.Empty;
		internal XtraReportScripts(XRControl control) : base(control) { }
		/// <summary>
		/// EventScript names the type and event whose handler signature the script follows.
		/// OnBandHeightChanged and OnDataSourceRowChanged point at XtraReportBase, while
		/// OnFillEmptySpace points at XtraReport.
		/// </summary>
		[Description("Gets or sets the code of the script used to handle the XtraReportBase.BandHeightChanged event."),
		Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Editor(typeof(DevExpress.XtraReports.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(""), NotifyParentProperty(true), EventScript(typeof(XtraReportBase), "BandHeightChanged")]
		public string OnBandHeightChanged {
			get { return this.bandHeightChanged; }
			set { this.bandHeightChanged = value; }
		}
		[Description("Gets or sets the code of the script used to handle the XtraReport.FillEmptySpace event."),
		Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Editor(typeof(DevExpress.XtraReports.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(""), NotifyParentProperty(true), EventScript(typeof(XtraReport), "FillEmptySpace")]
		public string OnFillEmptySpace {
			get { return this.fillEmptySpace; }
			set { this.fillEmptySpace = value; }
		}
		[Description("Gets or sets the code of the script used to handle the XtraReportBase.DataSourceRowChanged event."),
		Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Editor(typeof(DevExpress.XtraReports.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(""), NotifyParentProperty(true), EventScript(typeof(XtraReportBase), "DataSourceRowChanged")]
		public string OnDataSourceRowChanged {
			get { return this.dataSourceRowChanged; }
			set { this.dataSourceRowChanged = value; }
		}
	}
	[TypeConverter(typeof(Utils.Design.UniversalTypeConverterEx)), 
	]
	public class XRSummaryEvents : XRScriptsBase {
		string
			rowChanged = string.Empty,
			getResult = string.Empty,
			reset = string.Empty;
		/// <summary>
		/// MethodScript names a non-public instance method of XRSummary.EventMethods, and that
		/// method supplies the signature used to generate this script's default stub.
		/// </summary>
		[Description(""), DefaultValue(""), NotifyParentProperty(true),
		Editor(typeof(DevExpress.XtraReports.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor)),
		MethodScript(typeof(XRSummary.EventMethods), "RowChanged")]
		public string OnRowChanged {
			get { return rowChanged; }
			set { rowChanged = value; }
		}
		[Description(""), DefaultValue(""), NotifyParentProperty(true),
		Editor(typeof(DevExpress.XtraReports.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor)),
		MethodScript(typeof(XRSummary.EventMethods), "GetResult")]
		public string OnGetResult {
			get { return getResult; }
			set { getResult = value; }
		}
		[Description(""), DefaultValue(""), NotifyParentProperty(true),
		Editor(typeof(DevExpress.XtraReports.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor)),
		MethodScript(typeof(XRSummary.EventMethods), "Reset")]
		public string OnReset {
			get { return reset; }
			set { reset = value; }
		}
	}
	/// <summary>
	/// Only the type converter changes here, to ExpandableObjectConverter, so the three summary
	/// scripts show as expandable sub-properties. No members are added.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XRSummaryScripts : XRSummaryEvents {
		public XRSummaryScripts() : base() {	}
	}
}
namespace DevExpress.XtraReports.Native {
	[AttributeUsage(AttributeTargets.Property)]
	public class MethodScriptAttribute : Attribute {
		/// <summary>
		/// Set once in the constructor and never reassigned, so each attribute instance does its
		/// reflection lookup only once.
		/// </summary>
		MethodInfo mi;
		string name;
		public string Name {
			get {
				return name;
			}
		}
		/// <summary>
		/// name must be assigned before GetMethodInfo is called. The virtual call can reach
		/// EventScriptAttribute's override, which reads Name, and that override runs before any
		/// derived constructor body.
		/// </summary>
		public MethodScriptAttribute(Type type, string name) {
			this.name = name;
			this.mi = GetMethodInfo(type);
		}
		/// <summary>
		/// Matches the exact name among non-public instance methods only, so public or static
		/// methods with that name are not found.
		/// </summary>
		protected virtual MethodInfo GetMethodInfo(Type type) {
			return type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
		}
		/// <summary>
		/// The generated method name is the prefix joined to the attribute name. For example, the
		/// prefix "xrSummary1_" with the name "Reset" gives "xrSummary1_Reset". mi and the language
		/// are passed through unchanged.
		/// </summary>
		public string GetDefaultValue(string prefix, ScriptLanguage language) {
			return ScriptGenerator.GenerateMethod(mi, prefix + name, language);
		}
	}
	public sealed class EventScriptAttribute : MethodScriptAttribute {
		public EventScriptAttribute(Type type, string eventName) : base(type, eventName) { }
		/// <summary>
		/// Here the name is an event name. GetEvent with no binding flags searches public events,
		/// and the Invoke method of the event's delegate type carries the handler signature, for
		/// example (object sender, EventArgs e) for EventHandler. If the type has no such event, ei
		/// is null and the next line throws while the attribute is being constructed.
		/// </summary>
		protected override MethodInfo GetMethodInfo(Type type) {
			EventInfo ei = type.GetEvent(Name);
			return ei.EventHandlerType.GetMethod("Invoke");
		}
	}
}

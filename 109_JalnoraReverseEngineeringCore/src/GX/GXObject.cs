/*
 * Abstract base for the model objects, holding id, name, folder, description, product code,
 * warnings and a loaded flag. Each subclass answers the type predicates and supplies a prefix. The
 * XmlInclude list names the concrete types XmlSerializer may meet, so Serialize can write any
 * subclass through the base type.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using Jalnora.ReverseEngineering.Core.Warnings;

namespace Jalnora.ReverseEngineering.Core.GX
{
	/// <summary>
	/// Summary description for GXObject.
	/// </summary>
	[XmlInclude(typeof(DeselectObjectFix))]
	[XmlInclude(typeof(Warning))]
	[XmlInclude(typeof(GXSubTypeGroup))]
	[XmlInclude(typeof(GXDataView))]
	[XmlInclude(typeof(ChoosePrimaryKeyFix))]
	[XmlInclude(typeof(AttributeOrder))]
	[XmlInclude(typeof(GXTable))]
	[XmlInclude(typeof(GXForeignKey))]
	[XmlInclude(typeof(GXTransaction))]
	[XmlInclude(typeof(GXSubordAttribute))]
	[XmlInclude(typeof(SelectObjectFix))]
	[XmlInclude(typeof(ChangeTypeFix))]
	[XmlInclude(typeof(WarningFixCollection))]
	[XmlInclude(typeof(GXReport))]
	public abstract class GXObject
	{
		/// <summary>
		/// Starts at 0 and has no public setter, so only subclasses can change it.
		/// </summary>
		protected int id;

		private int product;
		
		private string name;
		
		private string description;

		private string folder;
		
		private WarningCollection warnings;
		
		private bool loadedFormKB;

		public GXObject()
		{
			this.id = 0;
			this.name = "";
			this.folder = "";
			this.description = "";
			this.loadedFormKB = false;
			// The product code is taken from DVGSystemClass at construction; the Product setter
			// ignores values.
			this.product = (int)DVGSystemClass.Product;
			this.warnings = new WarningCollection();
		}

		public int Id
		{
			get{ return this.id; }
		}
		
		public string Name
		{
			get{ return this.name; }
			set{ this.name = value; }
		}
		
		public string Folder
		{
			get{ return this.folder; }
			set{ this.folder = value; }
		}

		public string Description
		{
			get{ return this.description; }
			set{ this.description = value; }
		}

		public int Product
		{
			get{ return this.product; }
			set{}
		}
		
		public WarningCollection Warnings
		{
			get{ return this.warnings; }
			set{ this.warnings = value; }
		}
		
		public bool LoadedFormKB
		{
			get{ return this.loadedFormKB; }
			set{ this.loadedFormKB = value; }
		}
		
		/// <summary>
		/// Always the application's startup directory; the setter discards its value.
		/// </summary>
		public string DVGPath
		{
			get{ return Application.StartupPath; }
			set{ }
		}
		
		public bool HasWarnings
		{
			get{ return this.warnings.Count > 0; }
			set{}
		}
		
		/// <summary>
		/// Returns true at the first warning whose Level is 2, and false for an empty collection.
		/// </summary>
		public bool HasMaxLevelWarning()
		{
			foreach(Warning war in warnings)
				if(war.Level == 2)
					return true;
			return false;
		}
		
		public void Serialize(string fileName)
		{
			// The serializer is built for GXObject with an empty default namespace; the file at
			// fileName is created or overwritten.
			XmlSerializer serializer = new XmlSerializer(typeof(GXObject), "");
			
			TextWriter writer = new StreamWriter(fileName);
			
			serializer.Serialize(writer, this);
			
			writer.Close();
		}

		public abstract bool IsTransaction();

		public abstract bool IsDataView();

		public abstract bool IsTable();
		
		public abstract bool IsSubTypeGroup();

		public abstract bool IsReport();
		
		abstract public string ObjPreffix { get; set; }
		
	}
}

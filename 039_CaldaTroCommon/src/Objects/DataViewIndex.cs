/*
 * Defines the DataViewIndex object type, which keeps an index type and a list of per-platform
 * entries alongside its single structure part and serializes that data itself as XML.
 * SerializeData writes an Info element whose Type attribute holds the index type and whose
 * Platforms child holds each platform in collection order. DeserializeData reads the same shape
 * back and appends the platforms. The IndexType and Platforms getters call EnsureDeserialization
 * before returning their fields, and both setters raise a change event only when the value
 * differs. The name helpers derive names that ValidateUniqueName accepts, truncating to the
 * table-name limit and appending a counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;
using Jalnora.Common;
using Jalnora.Common.Attributes;
using Jalnora.Common.Collections;
using Jalnora.Common.Collections.Generic;
using Jalnora.Common.Collections.ObjectModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.IO.Streams;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Dependencies;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
 
namespace CaldaTro.Common.Objects
{
	[System.Runtime.InteropServices.GuidAttribute("FC1B76C4-95C5-0000-0101-44F9543121BD")]	
	[KBObjectComposition(singleton : true , types :
		new Type [] 
			{
		typeof(DataViewIndexStructurePart)
	})]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "DataViewIndex", "DataViewIndex", "CaldaTro.Common.Resources.Images, DataViewIndex",
		Namespace = "DataViewsIndexes", 
		Flags = Jalnora.Architecture.Common.ObjectTypeFlags.HasExternalObjects | Jalnora.Architecture.Common.ObjectTypeFlags.CreatesTransactionWhenDelivered | Jalnora.Architecture.Common.ObjectTypeFlags.DataExclusiveAccess | Jalnora.Architecture.Common.ObjectTypeFlags.NotToBreak,
		ModuleAssociation = Jalnora.Architecture.Common.ModuleAssociation.None,
		SupportDefault = false)]
	public class DataViewIndex : KBObject, IDescriptive
	{
		// Names must start with a letter or underscore and continue with letters, digits or
		// underscores only; for example, _Idx1 passes and 1Idx fails.
		private static Regex m_RegexValidateName = new Regex("^[_a-zA-Z][a-zA-Z0-9_]*$", RegexOptions.IgnoreCase);

		// A new index starts as Duplicate until a setter or deserialization changes it.
		private IndexType m_IndexType = IndexType.Duplicate;
		// Created in the constructor through Initialize, so AddPlatform, RemovePlatform and
		// ClearPlatforms work on a new object before any data is loaded.
		private BaseCollection<DataViewIndexesPlatform> m_Platforms;

		private void Initialize()
		{
			m_Platforms = new BaseCollection<DataViewIndexesPlatform>();
		}
        
        public override int SignificantNameLength
        {
			get
			{
				return this.Model.GetPropertyValue<int>("TBLNAME_LEN");
			}
		}
		
		// The XmlTextWriter is disposed before sw.ToString() runs, so its buffered output reaches
		// the StringWriter before the text is UTF-8 encoded.
		protected override byte[] SerializeData()
		{
			using (StringWriter sw = new StringWriter())
			{ 
				using (XmlTextWriter xwriter = new XmlTextWriter(sw))
				{
					XmlWriterHelper writer = new XmlWriterHelper(xwriter);
					this.ToXml(writer);
				}
				return Encoding.UTF8.GetBytes( sw.ToString() );
			}
		}

		// Reads IndexType and Platforms through their getters, so EnsureDeserialization runs
		// before anything is written.
		internal void ToXml(XmlWriterHelper writer)
		{
			writer.BeginNode("Info");
			writer.WriteAttribute("Type", this.IndexType);
			{
				writer.BeginNode("Platforms");
				foreach(DataViewIndexesPlatform p in this.Platforms )
                {
					p.Serialize (writer.Writer);
                }
				writer.EndNode();
			}
			writer.EndNode();
		}

		protected override void DeserializeData(byte [] data)
		{
			// A null document leaves the fields untouched, keeping the Duplicate default and the
			// current platform list.
			XmlDocument d = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);	
			if(d != null)
			{
				XmlNode infoNode = d.SelectSingleNode("/Info");
				this.FromXml(infoNode);
			}
		}
 
		internal void FromXml(XmlNode infoNode)
		{			
			XmlDocumentHelper d = new XmlDocumentHelper(infoNode);
			string sType;
			d.ReadAttribute("Type", out sType);
			// Case-insensitive parse of the Type attribute; an unknown or missing value makes
			// Enum.Parse throw.
			this.IndexType = (IndexType) Enum.Parse(typeof(IndexType), sType, true);
			{
				// Expects a Platforms child. Each of its child nodes becomes a new
				// DataViewIndexesPlatform appended to m_Platforms directly, so existing entries
				// are kept and no Platforms change event fires.
				XmlNode platformsNode = infoNode.SelectSingleNode("Platforms");
				foreach (XmlNode n  in platformsNode.ChildNodes)
				{
					DataViewIndexesPlatform p = new DataViewIndexesPlatform(this.Model);
					p.Deserialize(n);
					this.m_Platforms.Add(p);
				}
			}
		}

		protected override Regex RegexValidateName
		{
			get
			{
				return m_RegexValidateName;
			}
		}
		// Returns IdxName unchanged if ValidateUniqueName accepts it. Otherwise it cuts the name
		// to SignificantNameLength and tries suffixes 1 to 29999, shortening the stem so stem plus
		// counter fits the limit. With a limit of 8 and the name CUSTIDX_LONG, the stem becomes
		// CUSTIDX_; count 1 gives CUSTIDX1 and count 10 gives CUSTID10. If no candidate is
		// accepted, it returns I__err.
		protected string GetIndexName (string IdxName)
		{
			Entity existing;
			int maxLength = this.SignificantNameLength;
			if (ValidateUniqueName (IdxName, out existing))
			{
				return IdxName;
			}
			if (IdxName.Length > maxLength)
			{
				IdxName = IdxName.Substring (0, maxLength);
			}
			int length = IdxName.Length;
			int count =1;
			while (count < 30000)
			{
				string aux = count.ToString();
				int auxLength = aux.Length;
				// length keeps the stem's length from before the loop, so a short stem is never
				// padded: stem I5 with a limit of 8 gives I51, I52 and so on.
				IdxName = IdxName.Substring (0, Math.Min(maxLength - auxLength, length)) + aux;
				if (ValidateUniqueName (IdxName, out existing))
				{
					return IdxName;
				}
				count++;
			}
			return "I__err";
		}

		public void CreateIndexName()
		{
			// Adding a char to a string concatenates them, so an object with Id 42 starts from the
			// candidate I42.
			string prev = 'I'+ this.Id.ToString() ;
			this.Name = GetIndexName (prev);
		}

		// Keeps the current name if it is accepted, else applies the same truncate-and-number
		// scheme.
		public void MakeNameUnique()
		{
			this.Name = GetIndexName (this.Name);
		}

		// Explicit IDescriptive members: the type text comes from the Messages resources, and the
		// description is just the index name.
		string IDescriptive.Type
		{
			get
			{
				return Messages.IndexDescriptiveType;
			}
		}
		string IDescriptive.Description
		{
			get
			{
				return this.Name;
			}
		}

		// Changes the backing list directly, without EnsureDeserialization or a change event.
		public void AddPlatform(DataViewIndexesPlatform platform)
		{
			m_Platforms.Add(platform);
		}

		public void RemovePlatform(DataViewIndexesPlatform platform)
		{
			m_Platforms.Remove(platform);
		}

		public void ClearPlatforms()
		{
			m_Platforms.Clear();
		}

		public DataViewIndex(KBModel model) : base(model, typeof(DataViewIndex).GUID)
		{   
			Initialize();
		}

        
		public static DataViewIndex Create(KBModel model)
		{
			return Create<DataViewIndex>(model);
		}

		public static DataViewIndex Get(KBModel model, int id)
		{
			return model.GetObjects<DataViewIndex>().Get(id);
		}

		public static DataViewIndex Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<DataViewIndex>().Get(name);
		}

		public static DataViewIndex ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<DataViewIndex>().ResolveName(fromModule, name, out result))
			{
				return (DataViewIndex)result.Match;
			}
			return null;
		}
		public static DataViewIndex Get(KBModel model, Guid guid)
		{
			return model.GetObjects<DataViewIndex>().Get(guid);
		}

		public static IEnumerable<DataViewIndex> GetAll(KBModel model)
		{
			return model.GetObjects<DataViewIndex>();
		}
		#region Properties
		// The setter assigns the field without calling EnsureDeserialization and raises
		// PropertyValueChanged only when the new value differs from the old one.
		[KmwElement(Name="Type", Type=KmwElementType.Attribute)]
		public IndexType IndexType
		{
			get
			{
				EnsureDeserialization();
				return this.m_IndexType;
			}
			set
			{
				IndexType oldValue = this.m_IndexType;
				this.m_IndexType = value;
				if(oldValue != value)
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "IndexType", value, oldValue));
			}
		}


		// The setter replaces the whole collection; changing the existing collection through
		// AddPlatform or the other platform methods raises no event from here.
		[KmwCollection()]
		public BaseCollection<DataViewIndexesPlatform> Platforms
		{
			get
			{
				EnsureDeserialization();
				return this.m_Platforms;
			}
			set
			{
				BaseCollection<DataViewIndexesPlatform> oldValue = this.m_Platforms;
				this.m_Platforms = value;
				if(oldValue != value)
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Platforms", value, oldValue));
			}
		}


		// The as-cast yields null if the structure part is absent.
		public DataViewIndexStructurePart DataViewIndexStructure
		{
			get
			{
				return Parts[PartType.DataViewIndexStructure] as DataViewIndexStructurePart;
			}
		}
		#endregion

	}

}

/*
 * Base description of an inspected type: name, namespace, assembly file name, public constructors,
 * public fields and base class name, read from reflection in initFromType. ClassDefinition extends
 * it with properties and methods. GetTreeNode builds the tree as base class, then constructors,
 * then fields, and subclasses add their children after these. The parameterless constructor gives
 * blank strings and empty lists for XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Diagnostics;
using System.Xml.Serialization;

namespace Jalnora.EldeRen.Inspectors
{
	[Serializable]
	public class SDTDefinition : ITreeViewObject
	{
		protected string name;
		protected string nameSpace;
		protected string assemblyName;
		/// <summary>
		/// Never set from reflection, only through PackageName, and shown in the tree only when the
		/// namespace is empty.
		/// </summary>
		protected string packageName;
		protected List<FieldDefinition> fields;
		protected List<ConstructorDefinition> constructors;
		protected string baseClassName;
		/// <summary>
		/// Not filled by initFromType; once set through BaseClassDefinition, the tree shows the
		/// whole base class instead of only its name.
		/// </summary>
		protected ClassDefinition baseClassDefinition;

		public SDTDefinition()
		{
			this.name = "";
			this.nameSpace = "";
			this.assemblyName = "";
			this.fields = new List<FieldDefinition>();
			this.constructors = new List<ConstructorDefinition>();
		}

		public SDTDefinition(Type t, string assemblyName)
		{
			this.initFromType(t, assemblyName);
		}
		/// <summary>
		/// Called from the constructor, so it runs before any subclass constructor body;
		/// ClassDefinition depends on fields being filled by then.
		/// </summary>
		protected virtual void initFromType(Type t, string assemblyName)
		{
			this.name = t.Name;
			this.nameSpace = (t.Namespace == null ? "" : t.Namespace);
			this.assemblyName = buildAssemblyName(t.Assembly);

			this.constructors = new List<ConstructorDefinition>();
			// Interfaces and abstract classes get no constructor entries; GetConstructors returns
			// only public instance constructors.
			if (!t.IsInterface && !t.IsAbstract)
			{
				foreach (System.Reflection.ConstructorInfo ci in t.GetConstructors())
				{
					this.constructors.Add(new ConstructorDefinition(ci));
				}
			}

			System.Reflection.FieldInfo[] ff = t.GetFields();
			this.fields = new List<FieldDefinition>();
			foreach(System.Reflection.FieldInfo fi in ff)
			{
				// Constants are read-only and get "get"; other public fields, static or not, get
				// "getset".
				if (fi.IsLiteral)
					this.fields.Add( new FieldDefinition(fi.Name, fi.FieldType, FieldType.Field, "get", fi.IsStatic));
				else
					this.fields.Add( new FieldDefinition(fi.Name, fi.FieldType, FieldType.Field, "getset", fi.IsStatic));
			}
			if (t.BaseType != null)
			{
				// A generic base keeps its arity suffix, e.g. "System.Collections.Generic.List`1",
				// because Name is used instead of FullName.
				if (t.BaseType.IsGenericType)
					this.baseClassName = t.BaseType.Namespace+"."+t.BaseType.Name;
				else
					this.baseClassName = t.BaseType.FullName;
			}
			
		}
		
		/// <summary>
		/// Keeps the text before the first comma and adds ".dll", so a display name "Foo,
		/// Culture=neutral, ..." gives "Foo.dll"; a name without a comma is returned unchanged.
		/// </summary>
		private string buildAssemblyName(System.Reflection.Assembly asm)
		{
			string s = asm.FullName;
			if (s.IndexOf(",") != -1)
			{
				s = s.Substring(0,s.IndexOf(','))+".dll";
			}
			return s;
		}
		
		public override string ToString()
		{
			string s = this.name + " (Namespace= "+this.nameSpace+")" + Environment.NewLine;
			foreach(FieldDefinition fd in this.fields)
			{
				s += fd.ToString() + Environment.NewLine;
			}
			return s;
		}
		public virtual TreeNode GetTreeNode()
		{
			string nodeName = this.name;
			if(this.nameSpace != null && !this.nameSpace.Equals(""))
				nodeName = nodeName + " (Namespace=" + this.nameSpace+")";
			else if(this.packageName != null && !this.packageName.Equals(""))
				nodeName = nodeName + " (PackageName=" + this.packageName+")";
			if(!this.assemblyName.Equals(""))
				nodeName = nodeName + " in " + this.assemblyName;
			
			TreeNode retNode = new TreeNode(nodeName);
			if (this.baseClassDefinition != null)
			{
				TreeNode baseClass = this.baseClassDefinition.GetTreeNode();
				baseClass.Text = "Base: "+baseClass.Text;
				retNode.Nodes.Add(baseClass);
			}
			else if (this.baseClassName != null)
			{
				retNode.Nodes.Add(new TreeNode("Base: "+this.baseClassName));
			}
			foreach(ConstructorDefinition ct in this.constructors)
			{
				retNode.Nodes.Add(ct.GetTreeNode());
			}
			foreach(FieldDefinition fd in this.fields)
			{
				retNode.Nodes.Add(fd.GetTreeNode());
			}
			retNode.Tag = this;
			return retNode;
		}
		
		public string Name { get {return this.name;} set {this.name = value;}}
		public string Namespace  { get {return this.nameSpace;} set {this.nameSpace = value;}}
		public string AssemblyName  { get {return this.assemblyName;} set {this.assemblyName = value;}}
		public string PackageName  { get {return this.packageName;} set {this.packageName = value;}}
		[XmlArray(ElementName="Constructors"),XmlArrayItem(ElementName="Constructor",Type=typeof(ConstructorDefinition))]
		public List<ConstructorDefinition> Constructors { get {return this.constructors;} set {this.constructors = value;}}
		[XmlArray(ElementName="Attributes"), XmlArrayItem("Attribute")]
		public List<FieldDefinition> Fields  { get {return this.fields;} set {this.fields = value;}}

		public string BaseClassName { get { return baseClassName;} set { baseClassName= value; } }		
		public ClassDefinition BaseClassDefinition { get { return baseClassDefinition; } set { baseClassDefinition = value; } }
	}
}

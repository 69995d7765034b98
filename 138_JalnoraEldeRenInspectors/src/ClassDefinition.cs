/*
 * Reads a .NET type through reflection into a serializable description of its public members,
 * extending the fields and constructors that SDTDefinition gathers. Declared public methods are
 * sorted three ways: get_/set_ accessors without an index argument are folded into property
 * entries in the inherited field list. Accessors with an index argument become methods named
 * "Get[]" or "Set[]" plus the property name. Other non-special methods become plain method entries
 * after a filter.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;

namespace Jalnora.EldeRen.Inspectors
{
	[Serializable]
	public class ClassDefinition : SDTDefinition
	{
		protected List<MethodDefinition> methods;
		private bool canImport;
		public ClassDefinition():base()
		{
			this.methods = new List<MethodDefinition>();
		}

		/// <summary>
		/// The base constructor runs first and fills this.fields, which the property merge below
		/// searches.
		/// </summary>
		public ClassDefinition(Type t, string assemblyName):base(t,assemblyName)
		{

			System.Reflection.MethodInfo[] mif = t.GetMethods(BindingFlags.Instance|BindingFlags.Static|BindingFlags.Public|BindingFlags.DeclaredOnly);
			this.methods = new List<MethodDefinition>();
			// Open generic definitions such as List<T> get false here; the parameterless
			// constructor also leaves it false.
			this.canImport =! t.IsGenericTypeDefinition;
			foreach(System.Reflection.MethodInfo mi in mif)
			{
				if((mi.Attributes & MethodAttributes.SpecialName) > (MethodAttributes)0)
				{
					//Properties
					if ((mi.Name.StartsWith("get_") && mi.GetParameters().Length==0) ||
						(mi.Name.StartsWith("set_") && mi.GetParameters().Length<=1))
					{
						// A getter with no parameters or a setter with at most one is a plain
						// property, e.g. get_Count() gives property Count of the getter's return
						// type with AccessType "get".
						Type propType = typeof(void);
						string getorset = "";
						if (mi.Name.StartsWith("set_"))
						{
							getorset += "set";
							ParameterInfo[] pi = mi.GetParameters();
							if(pi.Length>0)
								propType = pi[0].ParameterType;
						}
						if (mi.Name.StartsWith("get_"))
						{
							getorset += "get";
							propType = mi.ReturnType;
						}
						bool found = false;
						string propName = mi.Name.Substring(4);
						// Entries of origin Field are skipped so a public field of the same name
						// absorbs nothing; the second accessor appends its word, so a getter met
						// before its setter gives "getset".
						foreach(FieldDefinition fd in this.fields)
						{
							if(fd.Name==propName && fd.Origin!=FieldType.Field)
							{
								fd.AccessType += getorset;
								found = true;
							}
						}
						if(!found)
							this.fields.Add( new FieldDefinition(propName, propType,FieldType.Property, getorset, mi.IsStatic));
					}
					 //Indexers (2 params, since 1 param property & indexers) 
					 //()[] -> get_Item(object)
					 else if ((mi.Name.StartsWith("get_") && mi.GetParameters().Length==1) ||
						 (mi.Name.StartsWith("set_") && mi.GetParameters().Length<=2)) 
					 {
						 // Reached for a one-argument getter or a two-argument setter, e.g.
						 // this[int] yields methods "Get[]Item" and "Set[]Item".
						 string name = mi.Name.Substring(4);
						 if (mi.Name.StartsWith("set_"))
						 {
							 methods.Add (new MethodDefinition(mi, "Set[]"+name, mi.IsStatic));
						 }
						 if (mi.Name.StartsWith("get_"))
						 {
							methods.Add (new MethodDefinition(mi, "Get[]"+name, mi.IsStatic));
						 }
					 }
				}
				else
				{
					// Only names without SpecialName reach here, so operators and event
					// add_/remove_ accessors were already dropped above.
					if(this.validMethod(mi))
						this.methods.Add(new MethodDefinition(mi, mi.Name, mi.IsStatic));
				}
				
			}
		}
		/// <summary>
		/// Rejects the "{dtor}" name, pointer return or parameter types, and parameters typed by an
		/// open generic parameter.
		/// </summary>
		private bool validMethod(System.Reflection.MethodInfo mi)
		{
			if((mi.Attributes & MethodAttributes.SpecialName) > (MethodAttributes)0)
			{
				if (mi.Name.StartsWith("add_") || mi.Name.StartsWith("remove_"))
				{
					return false;
				}
			}
			if (mi.Name == "{dtor}")
				return false;
			if (mi.ReturnType.IsPointer)
				return false;
			foreach(System.Reflection.ParameterInfo pi in mi.GetParameters())
			{
					if (pi.ParameterType.IsPointer)
						return false;
					if (pi.ParameterType.IsGenericParameter)
						return false;
			}
			return true;
		}
		public override string ToString()
		{
			string s = base.ToString() + Environment.NewLine + this.name + Environment.NewLine;
			foreach(MethodDefinition md in this.methods)
			{
				s += md.ToString() + Environment.NewLine;
			}
			return s;
		}
		/// <summary>
		/// Methods go after the children the base node already holds.
		/// </summary>
		public override TreeNode GetTreeNode()
		{
			TreeNode retNode = base.GetTreeNode();
			foreach(MethodDefinition md in this.methods)
			{
				retNode.Nodes.Add(md.GetTreeNode());
			}
			retNode.Tag = this;
			return retNode;
		}
		[XmlArrayItem(ElementName="Method")]
		public List<MethodDefinition> Methods { get {return this.methods;} set {this.methods = value;}}
		public bool CanImport { get { return canImport; } set { canImport = value; } }
	}
}

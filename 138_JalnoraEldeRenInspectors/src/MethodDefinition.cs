/*
 * Describes one method or indexer accessor: its display name, static flag, mapped return type and
 * parameter list, rendered as a text block or a tree node with one child per parameter.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Jalnora.EldeRen.Inspectors
{
	[Serializable]
	public class MethodDefinition : ITreeViewObject
	{
		private string name;
		private string exceptions;
		private bool isStatic;
		private GxType gxType;
		private List<ParameterDefinition> parameters;
		/// <summary>
		/// Parameterless constructor for XmlSerializer; the properties are filled through their
		/// setters.
		/// </summary>
		public MethodDefinition()
		{
		}

		/// <summary>
		/// The name comes from the caller rather than mi.Name, so ClassDefinition can label indexer
		/// accessors "Get[]Item" or "Set[]Item".
		/// </summary>
		public MethodDefinition(System.Reflection.MethodInfo mi, string methodName, bool isStat)
		{
			this.name = methodName;
			// For a method returning nothing, the return GxType has kind "void".
			this.gxType = new GxType(mi.ReturnType);
			this.isStatic = isStat;
			this.parameters = new List<ParameterDefinition>();
			foreach(System.Reflection.ParameterInfo pi in mi.GetParameters())
			{
				this.parameters.Add(new ParameterDefinition(pi));
			}
		}
		public override string ToString()
		{
			string s = "   " + this.name + " " + Environment.NewLine + 
				"        Return: " + this.gxType.ToString() + Environment.NewLine;
			foreach(ParameterDefinition pd in this.parameters)
			{
				s += "        Parm: " + pd.ToString() + Environment.NewLine ;			
			}
			return s;
		}
        public virtual TreeNode GetTreeNode()
        {
            string st = "";
            if (this.isStatic)
            {
                st = "(static) ";
            }
           
            // For example a static Parse returning int shows "Method (static) Parse -> Numeric(9)
            // [System.Int32]".
            TreeNode retNode = new TreeNode("Method " + st + this.name + " -> " + this.gxType.ToString() + "    [" + this.gxType.PlatformType + "]");
            foreach (ParameterDefinition pd in this.parameters)
            {
                retNode.Nodes.Add(pd.GetTreeNode());
            }
            retNode.Tag = this;
            return retNode;
        }

		public string Name { get { return this.name; } set { this.name = value; } }
		public string Exceptions { get { return this.exceptions; } set { this.exceptions = value; } }
		public bool IsStatic { get { return this.isStatic;} set { this.isStatic = value;} }
		[XmlArrayItem(ElementName="Parameter")]
		public List<ParameterDefinition> Parameters { get { return this.parameters; } set { this.parameters = value; } }
		public GxType ReturnType { get { return this.gxType; } set { this.gxType = value; } }
	}
}

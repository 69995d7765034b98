/*
 * Describes one public constructor: its parameters plus a ready-made argument list of empty
 * values, shown in the text dump and as a tree node whose children are the parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Jalnora.EldeRen.Inspectors
{
	[Serializable]
	public class ConstructorDefinition: ITreeViewObject
	{
        private List<ParameterDefinition> parameters;
        private string defaultParameters;
		/// <summary>
		/// XmlSerializer needs a parameterless constructor; the list and string are then filled
		/// through the public setters.
		/// </summary>
		public ConstructorDefinition()
		{
		}

		public ConstructorDefinition(System.Reflection.ConstructorInfo ci)
		{
			this.parameters = new List<ParameterDefinition>();
			foreach(System.Reflection.ParameterInfo pi in ci.GetParameters())
			{
				this.parameters.Add(new ParameterDefinition(pi));
			}
            this.buildDefaultParametersInit();
		}
        /// <summary>
        /// Joins each parameter's GxType.EmptyValue with commas; a constructor taking (int, string)
        /// gives 0,"" and a parameterless one gives an empty string.
        /// </summary>
        private void buildDefaultParametersInit()
        {
            string def = "";
            int idx = 0;
            foreach (ParameterDefinition pd in this.parameters)
            {
                def += pd.Type.EmptyValue;
                idx++;
                if (idx < this.parameters.Count)
                    def += ",";
            }
            this.defaultParameters = def;
        }
        
        public override string ToString()
		{
			string s = "    ctor(" + this.defaultParameters + ")" + Environment.NewLine;
			foreach(ParameterDefinition pd in this.parameters)
			{
				s += "        Parm: " + pd.ToString() + Environment.NewLine ;			
			}
			return s;
		}
		public virtual TreeNode GetTreeNode()
		{
			// The label shows the default arguments, e.g. "Constructor(0,false)" for (int, bool).
			TreeNode retNode = new TreeNode("Constructor(" + this.defaultParameters + ")");
			foreach(ParameterDefinition pd in this.parameters)
			{
				retNode.Nodes.Add(pd.GetTreeNode());
			}
			retNode.Tag = this;
			return retNode;
		}

        public string DefaultParametersString { get { return this.defaultParameters; } set { this.defaultParameters = value; } }

		[XmlArrayItem(ElementName="Parameter")]
		public List<ParameterDefinition> Parameters { get { return this.parameters; } set { this.parameters = value; } }
		
	}
}

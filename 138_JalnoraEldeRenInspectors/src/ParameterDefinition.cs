/*
 * Describes one method or constructor parameter: its name, mapped type and a direction word, shown
 * as text or as a leaf tree node.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors
{
	[Serializable]
	public class ParameterDefinition
	{
		private string name;
		private GxType gxType;
		private string inOut;

		public ParameterDefinition()
		{
		}


		public ParameterDefinition(System.Reflection.ParameterInfo pinfo)
		{
			this.name = pinfo.Name;
			this.gxType = new GxType (pinfo.ParameterType);
			// The flags are concatenated into one word; a plain parameter ends up "in", an out
			// parameter "out", a ref parameter "in/out", and a return-value parameter gets "ret".
			this.inOut = pinfo.IsIn ? "in":"";
			this.inOut += pinfo.IsRetval ? "ret":"";
			if (pinfo.IsOut)
				this.inOut += "out";
			else
				this.inOut += pinfo.ParameterType.IsByRef ? "in/out":"";
			if (this.inOut == string.Empty)
				this.inOut="in";


		}
		public override string ToString()
		{
			return "        Parm: " +  this.name + " -> " + this.gxType.ToString() + "    [" + this.gxType.PlatformType + " , "+ this.inOut+"]";
		}
		public TreeNode GetTreeNode()
		{
			TreeNode retNode = new TreeNode(this.name + " -> " + this.gxType.ToString() + "    [" + this.gxType.PlatformType + " , "+ this.inOut+"]");
			retNode.Tag = this;
			return retNode;
		}
		
		public string Name { get {return this.name;} set {this.name = value;}}
		public GxType Type { get {return this.gxType;} set {this.gxType = value;}}
		public string InOut { get {return this.inOut;} set {this.inOut = value;}}
	}
}

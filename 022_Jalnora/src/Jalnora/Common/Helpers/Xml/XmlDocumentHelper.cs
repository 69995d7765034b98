/*
 * Reads typed values from the attributes and child elements of one current node, which callers can
 * repoint through CurrentNode between reads. Each read returns whether the attribute or element
 * was found. The out overloads then hold zero or empty values, while the ref overloads leave the
 * caller's value untouched.
 */
using System;
using System.Xml;
using System.Drawing;

namespace Jalnora.Common.Helpers.Xml
{
	/// <summary>
	/// Description of XmlDocumentHelper.
	/// </summary>
	public class XmlDocumentHelper
	{
		XmlNode m_CurrentNode;
		
		public XmlNode CurrentNode
		{
			get
			{
				return m_CurrentNode;
			}
			
			set
			{
				m_CurrentNode=value;
			}
		}
	
		#region Constructor
		public XmlDocumentHelper(XmlNode node)
		{
			m_CurrentNode=node;
		}
		#endregion
		#region Attributes
		public bool ReadEnumAttribute(string name,Type typ,out object val)
		{
			val=null;
			string s=null;
			bool b=ReadAttribute(name,out s);
			
			if(b==true)
			{
				// Enum.Parse throws for a name the type does not define, so a present but unknown
				// value throws instead of returning false.
				val=Enum.Parse(typ,s);
			}
			return b;

		}
		public bool ReadAttribute(string name,out string val)
		{
			XmlAttribute val_node=m_CurrentNode.Attributes[name] as XmlAttribute;							

			if(val_node==null)
			{
				val="";
				return false;
			}
			val=val_node.Value;
			return true;
		}
	
		public bool ReadAttribute(string name,out int val)
		{
			XmlAttribute val_node=m_CurrentNode.Attributes[name] as XmlAttribute;						

			if(val_node==null)
			{
				val=0;
				return false;
			}

			// Non-numeric text throws a FormatException, not a false return.
			val=System.Convert.ToInt32(val_node.Value);
			return true;
		}

		public bool ReadAttribute(string name,out System.Drawing.Point val)
		{
			XmlAttribute val_node=m_CurrentNode.Attributes[name] as XmlAttribute;							

			if(val_node==null)
			{
				val=new System.Drawing.Point();
				return false;
			}

			PointConverter c=new PointConverter();
			// The invariant form is "x, y", for example "10, 20".
			val=(System.Drawing.Point)c.ConvertFromInvariantString(val_node.Value);
			return true;
		}

		public bool ReadAttribute(string name,out System.Drawing.Size size)
		{
			size=new System.Drawing.Size();
			string szVal=null;

			if(ReadAttribute(name,out szVal)==true)
			{
				// Expects the "Width,Height" form that XmlWriterHelper.GetString writes; "640,480"
				// gives 640 by 480. Any other count of parts returns false with an empty size.
				string[] vals=szVal.Split(new char[] {','});
				if(vals.Length==2)
				{
					size.Width=System.Convert.ToInt32(vals[0]);
					size.Height=System.Convert.ToInt32(vals[1]);
					return true;
				}
			}
			return false;
		}

		public bool ReadAttribute(string name,ref bool b)
		{
			string val=null;

			if(ReadAttribute(name,out val)==true)
			{
				// Convert.ToBoolean accepts only "True" or "False" in any case. Other text throws.
				b=System.Convert.ToBoolean(val);
				return true;
			}
			return false;
		}
		
		public bool ReadAttribute2(string name,ref ValueType typ)
		{
			return true;
		}
		
		#endregion

		#region Elements
		public bool ReadElementString(string name,ref string  val)
		{
			// The name is evaluated as an XPath relative to the current node.
			XmlNode node=m_CurrentNode.SelectSingleNode(name);
			if(node!=null)
			{
				val=node.InnerText;
				return true;
			}
			return false;
		}


		public bool ReadElement(string name,ref object val)
		{
			if (val == null)
			{
				return false;
			}

			bool b=false;

			// Dispatches on the runtime type of val. Only Size is handled, read from Width and
			// Height attributes on the named child element. Any other type returns false.
			switch(val.GetType().FullName)
			{
				case XmlConstants.SizeType:
				{
					Size s;
					XmlNode node=m_CurrentNode.SelectSingleNode(name);
					if(node!=null && (b=new XmlDocumentHelper(node).ReadSize(out s))==true)
					{
						val=s;
					}
					break;
				}
			}

			return b;
		}
		
		public bool ReadSize(out System.Drawing.Size size)
		{
			size=new System.Drawing.Size();
			int iVal;
			int iVal2;
			
			bool b;
			
			if((b=ReadAttribute("Width",out iVal))==true)
			{
				// If Width exists but Height does not, the method returns false, yet the size
				// keeps the read Width with a Height of 0.
				b=ReadAttribute("Height",out iVal2);
				
				size.Width=iVal;
				size.Height=iVal2;
			}
			
			return b;
		}
		
		
		
		#endregion
	}
}

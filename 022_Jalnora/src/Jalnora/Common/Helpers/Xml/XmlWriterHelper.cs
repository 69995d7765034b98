using System.Text;
using System.Xml;
using System.Drawing;

namespace Jalnora.Common.Helpers.Xml
{
	/// <summary>
	/// Description of XmlWriterHelper.
	/// </summary>
	public class XmlWriterHelper
	{
		XmlTextWriter m_Writer;
		
		public XmlTextWriter Writer
		{
			get
			{
				return m_Writer;
			}
		}
		#region Constructor
		public XmlWriterHelper(XmlTextWriter writer)
		{
			m_Writer=writer;
		}
		#endregion
		#region Standard methods
		public void BeginNode(string nodeName)
		{
			m_Writer.WriteStartElement(nodeName);
		}
		
		public void EndNode()
		{
			m_Writer.WriteEndElement();
		}
		
		public void WriteAttribute(string name,object val)
		{
			m_Writer.WriteAttributeString(name,val.ToString());
		}
		
		public void WriteAttribute(string name,System.Drawing.Size size)
		{
			WriteAttribute(name,GetString(size));
		}
		
		public void WriteAttribute(string name,System.Drawing.Point point)
		{
			PointConverter c=new PointConverter();					
			WriteAttribute(name,c.ConvertToInvariantString(point));
		}

		public void WriteElement(string name,string val)
		{
			m_Writer.WriteElementString(name,val);

		}
		
		public void WriteElement(string name,object o)
		{
			if(name=="")
			{
				name=o.GetType().Name;
			}

			switch(o.GetType().FullName)
			{
				case XmlConstants.SizeType:
				{
					WriteSize(name,(System.Drawing.Size)o);
					break;
				}

				default:
				{
					m_Writer.WriteElementString(name,o.ToString());
					break;
				}
			}
		}
		#endregion
		#region Types
		
		#region Size
		
		private string GetString(System.Drawing.Size size)
		{
			StringBuilder sb=new StringBuilder(20);
			sb.AppendFormat("{0},{1}",size.Width,size.Height);
			return sb.ToString();
		}
		
		private void WriteSize(string name,System.Drawing.Size size)
		{
			BeginNode(name);
			WriteAttribute("Width",size.Width);
			WriteAttribute("Height",size.Height);
			EndNode();
		}
		
		#endregion

		#endregion

		#region Static methods

		public static void WriteNodeFromContent(XmlWriter writer, StringBuilder text, bool defAttributes)
		{
			if (text != null && text.Length > 0)
			{
				/* Since the returned text could look like:
				 * <node attr="attrVal" /><node2 />
				 * we should create a document with a CONTENT node to contain these nodes.
				 * <Content>
				 * <node attr="attrVal" /><node2 />
				 * </Content>
				 * So we can enter into a reader.
				 */
				StringBuilder s = new StringBuilder("<Content>");
				s.Append(text.ToString());
				s.Append("</Content>");
				using (System.IO.StringReader strReader = new System.IO.StringReader(s.ToString()))
				{
					using (XmlReader reader = XmlReader.Create(strReader))
					{
						while (reader.ReadToFollowing("Content"))
						{
							while (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									/*It's important to use ReadSubtree for the node, as if only read, the reader
									 * forward along to nodes, and so we will read the next node too when we do the reader.Read(); */
									writer.WriteNode(reader.ReadSubtree(), defAttributes);
								}
							} 
						}
					}
				}
			}
		} 
		#endregion
	}
}

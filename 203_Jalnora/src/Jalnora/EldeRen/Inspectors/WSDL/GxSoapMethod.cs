/*
 * Builds a method signature from a WSDL operation: parameters, an optional return value, and the
 * request and response element names. The constructor does all the work once: it expands a single
 * wrapping part into its fields when allowed, otherwise keeps each part as one parameter, then
 * merges parameters seen in both directions and lifts a lone output into the return value.
 * ToString renders the signature and operation details; ToString(SchemaParser) adds the schema
 * types that GetRelatedTypes finds through the parser.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.EldeRen.Inspectors.Common;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors.WSDL
{
	public class GxSoapMethod : IExternalMethod
	{
		GxOperation oper;
		List<IExternalMethodParameter> parms;
		IExternalMethodParameter returnValue;
		string name;
		string xmlName;
		string xmlNameResponse;

		public GxSoapMethod(GxOperation op)
		{
			this.oper = op;
			name = op.Name;
			xmlName = op.Name;
			// Defaults follow the operation name, e.g. "GetQuote" and "GetQuoteResponse"; the
			// message handling below may replace them.
			xmlNameResponse = op.Name+"Response";

			List<IExternalMethodParameter> pms = new List<IExternalMethodParameter>();

			// Starts as the operation's own setting and is forced to true when the single input
			// part describes no content.
			bool simplifyMethod;
			if(op.MessageIn != null)
			{
				simplifyMethod = op.SimplifyMethod;

				if (op.MessageIn.Parts.Count == 1)
				{
					IGxXmlType gxXmlType = op.MessageIn.Parts[0];

					if (gxXmlType.GetContentDescription(gxXmlType.QualifiedName).Count == 0)
					{
						// The web service has an input parameter defined by the wrapper element that sends no parameters.
                        // RPC/literal style web services behave like this.
						simplifyMethod = true;	
					}
				}

				// Expands the wrapper only with exactly one part that can simplify, a style other
				// than rpc (compared after ToLower), every inner field in the schema root, and
				// simplification allowed.
				if(op.MessageIn.Parts.Count == 1 &&
					op.MessageIn.Parts[0].CanSimplify &&
					op.Style.ToLower() != "rpc" && 
					allElementTypesDefinedInSchema(op.MessageIn.Parts[0]) &&
					simplifyMethod != false)
				{
					IGxXmlType gxXmlType = op.MessageIn.Parts[0];
                    List<GxNameType> gxNameParmList = gxXmlType.GetContentDescription(gxXmlType.QualifiedName);
					foreach(GxNameType gxParm in gxNameParmList)
					{
						pms.Add(new GxParameter(gxParm, "in"));
					}
					// The request element becomes the wrapper's local name instead of the
					// operation name.
					xmlName = op.MessageIn.Parts[0].QualifiedName.Name;

				}
				else
				{
					// Each part becomes one parameter: a part with a content type uses that type
					// with the last flag true; otherwise the part's own name doubles as its type.
					foreach(IGxXmlType gxXmlType in op.MessageIn.Parts)
                    {
                        GxNameType gnt;
                        if (gxXmlType.GetContentType() != XmlQualifiedName.Empty)
                        { //case of element with reference to type (ref="returnType")
                            gnt = new GxNameType(gxXmlType.QualifiedName, gxXmlType.GetContentType(), false, true);
                        }
                        else
                        {
                            gnt = new GxNameType(gxXmlType.QualifiedName, gxXmlType.QualifiedName, false, false);
                        }

                        pms.Add(new GxParameter(gnt, "in"));
					}
					xmlName="";
				}
			}

            if (op.MessageOut != null)
			{
				// Same test as for input but without SimplifyMethod, so output is expanded
				// whenever its shape allows.
				if (op.MessageOut.Parts.Count == 1 &&
					op.MessageOut.Parts[0].CanSimplify &&
					op.Style.ToLower() != "rpc" && 
					allElementTypesDefinedInSchema(op.MessageOut.Parts[0]))
				{
                    IGxXmlType gxXmlType = op.MessageOut.Parts[0];
                    List<GxNameType> gxNameParmList = gxXmlType.GetContentDescription(gxXmlType.QualifiedName);
                    foreach (GxNameType gxParm in gxNameParmList)
					{
						pms.Add(new GxParameter(gxParm,"out"));
					}
					xmlNameResponse = op.MessageOut.Parts[0].QualifiedName.Name;
				}
				else
				{
                    foreach(IGxXmlType gxXmlType in op.MessageOut.Parts)
                    {
                        GxNameType gnt;
                        //case of element with reference to type (ref="returnType")
                        if (gxXmlType.GetContentType() != XmlQualifiedName.Empty)
                        { //case of element with reference to type (ref="returnType")
                            gnt = new GxNameType(gxXmlType.QualifiedName, gxXmlType.GetContentType(), false, true);
                        }
                        else
                        {
                            gnt = new GxNameType(gxXmlType.QualifiedName, gxXmlType.QualifiedName, false, false);
                        }

                        pms.Add(new GxParameter(gnt, "out"));
					}
					xmlNameResponse = "";
				}
			}

			// Rpc style overrides whatever the message handling chose with the operation name and
			// Name+"Response".
			if (op.Style.ToLower()=="rpc")
			{
				this.xmlName = op.Name;
				this.xmlNameResponse = op.Name + "Response";
			}
            // Parameters with equal qualified name and type are merged by joining directions: an
            // "in" and an "out" named id of one type become a single "in/out" kept at the first
            // position.
            List<IExternalMethodParameter> list = new List<IExternalMethodParameter>();
			foreach (IExternalMethodParameter pm in pms)
            {
                bool found = false;
                foreach (IExternalMethodParameter pn in list)
                {
                    if (pn.QualifiedName == pm.QualifiedName && pn.Type == pm.Type)
                    {
                        pn.InOut = pn.InOut +"/"+ pm.InOut;
                        found = true;
                        break;
                    }
                }
                if (!found)
                    list.Add(pm);
            }
            pms = list;
            IExternalMethodParameter retVal=null;
            // Only direction exactly "out" counts, so merged "in/out" entries stay parameters. A
            // single output becomes the return value; for outputs price and currency, nEls reaches
            // 2, retVal is reset to null and the method shows as void with both kept.
            int nEls=0;
            foreach (IExternalMethodParameter pm in pms)
            {
                if (pm.InOut =="out")
                {
                    retVal = pm;
                    if (++nEls > 1)
                    {
                        retVal = null;
                        break;
                    }
                }
            }
            pms.Remove(retVal);
            returnValue = retVal;
            parms = pms;
		}

		/// <summary>
		/// True when every inner field is flagged InSchemaRoot; an empty description also gives
		/// true.
		/// </summary>
		private bool allElementTypesDefinedInSchema(IGxXmlType pIn)
		{
            foreach (GxNameType gxNameType in pIn.GetContentDescription(pIn.QualifiedName))
			{
				if (!gxNameType.InSchemaRoot)
					return false;
			}
			return true;		
		}

		public override string ToString()
		{
			string str="";
			// Shows the local name of the return value's type, or void when there is none.
			string retParm="void";
			if (returnValue != null)
			{
				retParm = returnValue.Type.Name;
			}

			str = retParm +" "+ oper.Name + "( " + Environment.NewLine;
			// The constructor fills parms with GxParameter objects, so each entry is read as that
			// type.
			foreach (GxParameter parm in parms)
			{				
				str += IndentUtils.GetIndentString(1) + parm.ToString() + Environment.NewLine;
			}
			str +=" )" + Environment.NewLine;
	
			str += Environment.NewLine + "<**Operation info**>"+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Address = " +oper.Address+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Action = " +oper.Action+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Binding = " +oper.BindingName+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Protocol = " +oper.Protocols+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Style = " +oper.Style+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Use = " +oper.InputUse+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Request element = " +xmlName+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Request namespace = " +oper.RequestNamespace+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Response element = " + xmlNameResponse +Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"Response namespace = " +oper.ResponseNamespace+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"PortType name = " +oper.PortTypeName+Environment.NewLine;
			str += IndentUtils.GetIndentString(1)+"PortType namespace = " + oper.PortTypeNamespace+Environment.NewLine;
            return str;
		}

		public string ToString(SchemaParser parser)
		{
			string str = ToString();
            List<IGxXmlType> relatedTypes = GetRelatedTypes(parser);
			str += Environment.NewLine + "<**Schema types referenced**>" + Environment.NewLine;
			if (relatedTypes.Count == 0)
				str += "*none*";
			else
			{
                foreach (IGxXmlType relatedType in relatedTypes)
					str += IndentUtils.GetIndentString(1)+relatedType.QualifiedName+Environment.NewLine;
			}

			return str;
		}

		#region Public_Methods
        public List<IGxXmlType> GetRelatedTypes(SchemaParser parser)
        {
            // Shadows the field; the return value goes first, then the parameters.
            List<IExternalMethodParameter> parms = new List<IExternalMethodParameter>();
            if (returnValue != null)
            {
                parms.Add(returnValue);
            }
            parms.AddRange(this.parms);

            List<IGxXmlType> relatedInRequest = new List<IGxXmlType>();
            List<IGxXmlType> related = new List<IGxXmlType>();
            //
            //Complex types
            foreach (IExternalMethodParameter parm in parms)
            {
                // Looks each type up first as a named XSD type and only then as an element; a
                // found element is itself added before its related types are appended.
                IGxXmlType gxType = parser.GetSchemaObject(parm.Type, SchemaDefinitionType.XsdType);
                if (gxType == null)
                {
                    gxType = parser.GetElement(parm.Type);
                    if (gxType != null)
                    {
                        related.Add(gxType);
                    }
                }
                if (gxType != null)
                {
                    gxType.GetRelatedTypes(related);
                }
            }
            //
            // Simple types
            //
            foreach (IGxXmlType gxType in related)
            {
                XmlQualifiedName type = gxType.GetContentType();
                if (type == XmlQualifiedName.Empty)
                {
                    relatedInRequest.Add(gxType);
                }
                else
                {
                    // With a colon in the content type's local name, the text before it is looked
                    // up under the content type's namespace and the result kept instead; without
                    // one, gxType is kept only if its content type exists in the schema.
                    string localName = type.Name;
                    int idx = localName.IndexOf(":");
                    if (idx != -1)
                    {
                        localName = localName.Substring(0, idx);
                        IGxXmlType gxSimpleType = parser.GetSchemaObject(new XmlQualifiedName(localName, type.Namespace), SchemaDefinitionType.Unknown);
                        if (gxSimpleType != null)
                        {
                            relatedInRequest.Add(gxSimpleType);
                        }
                    }
                    else if (parser.ExistsInSchema(gxType.GetContentType()))
                    {
                        relatedInRequest.Add(gxType);
                    }
                }
            }

            return relatedInRequest;
        }
		#endregion

		#region Public_Properties
		public List<IExternalMethodParameter> Parameters
		{
			get
			{
				return parms;
			}
			set
			{
				parms = value;
			}
		}

		public IExternalMethodParameter ReturnValue
		{
			get
			{
				return returnValue;
			}
			set
			{
				this.returnValue = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string XmlName
		{
			get
			{
				return xmlName;
			}
			set
			{
				xmlName = value;
			}
		}

		public string XmlNameResponse
		{
			get
			{
				return xmlNameResponse;
			}
			set
			{
				xmlNameResponse = value;
			}
		}
		#endregion
	}
}

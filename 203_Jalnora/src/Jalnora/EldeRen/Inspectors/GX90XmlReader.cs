/*
 * Deserializes an external class description from an XML file and exposes it as an external web
 * service with one operation per declared method. Import must run first: it fills the gxc field
 * that every other member reads, and it drops methods whose name repeats an earlier one.
 * Operations then fills in missing method addresses from the class's url modifier and gives
 * methods without a request namespace the class namespace. Each method derives its SOAP style,
 * use, action and namespaces from its MethodModifiers. Parameter and return types are resolved
 * through Tools.GetGxType from the GXType, PrologType and soaptype modifiers.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.EldeRen.Inspectors.Common;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// Every member except GetRelatedTypes and GetSchemaDescription dereferences gxc, so Import has
	/// to be called before any of them.
	/// </summary>
	public class GX90Import: IExternalWebService
	{
		private GeneXusClasses gxc;
		
		public void Import(string fileName)
        {
            XmlSerializer xml = new XmlSerializer(typeof(GeneXusClasses));
            using (XmlTextReader reader = new XmlTextReader(fileName))
            {
                // DTD declarations are skipped rather than processed, so a DOCTYPE in the file
                // does not stop deserialization.
                reader.DtdProcessing = DtdProcessing.Ignore;
                gxc = (GeneXusClasses)xml.Deserialize(reader);
            }

            List<string> names = new List<string>();
            GeneXusClasses_CMethodDefinition[] methods = gxc.Classes.CExternalClassDefinition.Methods;

            // Later methods whose name was already seen are removed by shifting the rest left and
            // nulling the freed tail slot. The array keeps its length, so nulls collect at the
            // end, and Operations skips them. Example: the names A, B, A, C become A, B, C, null.
            int i = 0;
            int count = methods.Length;
            while (i < count)
            {
                if (names.Contains(methods[i].Name))
                {
                    methods[i] = null;
                    for (int j = i + 1; j < count; j++)
                    {
                        methods[j - 1] = methods[j];
                    }
                    // i is not advanced after a removal, so the element just shifted into slot i
                    // is checked on the next pass.
                    count--;
                    methods[count] = null;
                }
                else
                {
                    names.Add(methods[i].Name);
                    i++;
                }
            }
        }

        public string Name
        {
            get
            {
                // The setter below discards its value; the name always comes from the imported
                // class.
                return gxc.Classes.CExternalClassDefinition.Name;
            }
            set
            {
            }
        }

        public string GXName
        {
            get
            {
                string name = gxc.Classes.CExternalClassDefinition.Name;
                string ns = gxc.Classes.CExternalClassDefinition.friendlynamespace;
                // Example: friendlynamespace "Shop" and Name "Orders" give "Shop.Orders"; an empty
                // namespace leaves just "Orders".
                if (ns != "")
                {
                    name = ns + "." + name;
                }

                return name;
            }
        }

        public string URL
        {
            get
            {
                // There is no service URL at class level; each method carries its own Address
                // instead, and the setter ignores assignments.
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// A fresh list is built on each read, but the method objects are changed in place. The
        /// address and namespace defaults therefore persist after the first read.
        /// </summary>
        public List<IExternalOperation> Operations
        {
            get
            {
                List<IExternalOperation> operations = new List<IExternalOperation>();

                foreach (GeneXusClasses_CMethodDefinition method in gxc.Classes.CExternalClassDefinition.Methods)
                {
                    if (method == null)
                    {
                        continue;
                    }

                    // The first modifier named url supplies the address; if there is none, the
                    // address stays null or empty.
                    if (method.Address == null || method.Address == "")
                    {
                        foreach (GeneXusClasses_CModifierDefinition md in gxc.Classes.CExternalClassDefinition.Modifiers)
                        {
                            if (md.Name == "url")
                            {
                                method.Address = md.Values.Value;
                                break;
                            }
                        }
                    }

                    // RequestNamespace reads the innamespace modifier, so it is "" only when that
                    // modifier is missing and nothing was assigned earlier. The ResponseNamespace
                    // getter still prefers an outnamespace modifier over the class namespace
                    // assigned here.
                    if (method.RequestNamespace == "")
                    {
                        //si no tiene RequestNamespace ni ResponseNamespace --> clase con target namespace diferente
                        //al namespace por defecto
                        method.RequestNamespace = gxc.Classes.CExternalClassDefinition.@namespace;
                        method.ResponseNamespace = gxc.Classes.CExternalClassDefinition.@namespace;
                    }

                    operations.Add(method);
                }

                return operations;
            }
            set
            {
            }
        }

        public List<IGxXmlType> GetRelatedTypes()
        {
            return null;
        }

        public GxSchemaDescription GetSchemaDescription()
        {
            return null;
        }

        public TreeNode GetTreeNode()
        {
            // Each operation becomes a child node that carries the operation object in Tag, so a
            // selected node leads back to its operation.
            TreeNode root = new TreeNode("GeneXus 9.0 service");

            TreeNode child;
            foreach (IExternalOperation operation in this.Operations)
            {
                child = new TreeNode(operation.Name);
                child.Tag = operation;

                root.Nodes.Add(child);
            }

            return root;
        }
	}

	/// <summary>
	/// The empty Namespace means the root element GeneXusClasses is matched without any XML
	/// namespace; Classes and CExternalClassDefinition are the nested elements leading to the one
	/// class description.
	/// </summary>
	[XmlRoot(ElementName="GeneXusClasses", Namespace="", IsNullable=false)]
	public class GeneXusClasses
	{
		public GeneXusClassesClasses Classes;
	}

    public class GeneXusClassesClasses
	{
		public GeneXusClasses_CExternalClassDefinition CExternalClassDefinition;
	}

	public class GeneXusClasses_CExternalClassDefinition
	{
		public string					Name;
		public string					Type;
		public string					@namespace;
		public string					friendlynamespace;
		[XmlArrayItem("CModifierDefinition", IsNullable=false)]
        public GeneXusClasses_CModifierDefinition[] 
										Modifiers;
		[XmlArray(ElementName="Methods")]
		[XmlArrayItem("CMethodDefinition", IsNullable=false)]
		public GeneXusClasses_CMethodDefinition[]	
										Methods;					// method declaration
	}

	/// <summary>
	/// A parameter read from a CParamDefinition element. Its type is not stored in a field; the
	/// first read of GxType, Type or IsCollection decodes it from Modifiers, and the result is
	/// cached in _gxType and _isCollection.
	/// </summary>
	public class GeneXusClasses_CParamDefinition: IExternalMethodParameter
	{
		public string					Name;						// parameter name
		[XmlElement(ElementName="Type")]
		public string					_type;						// full namespace:type_name
		public string					@namespace;					// namespace
		public string					ExternalType;				// name
		public string                   friendlynamespace;          // friendly namespace
		[XmlArrayItem("CModifierDefinition", IsNullable=false)]     
		public GeneXusClasses_CModifierDefinition[] 
										Modifiers;					// modifiers (distinct from method position)

		private GxType					_gxType;					// point where the referenced xsd type is resolved
		private bool					_isCollection;				// is it a collection?

		/// <summary>
		/// Gets the References in the qualified name style.
		/// </summary>
		[XmlIgnore]
		public System.Xml.XmlQualifiedName QualifiedName
		{
			get 
			{
				// Built anew from Name and @namespace on each read. The method's Parameters getter
				// may overwrite @namespace with the request namespace, and that changes this
				// value.
				return new System.Xml.XmlQualifiedName(this.Name, this.@namespace);
			}
			// Assignments are discarded; the value is always derived.
			set{}
		}

		/// <summary>
		/// Gets the Genexus specific type representation as a qualified name.
		/// </summary>
		[XmlIgnore]
		public GxType GxType
		{
			get
			{
				// Resolution runs only while _gxType is null, so a later change to Modifiers has
				// no effect once any type property has been read.
				if (_gxType == null)
				{
					Tools.GetGxType(this.Modifiers, out _gxType, out _isCollection);
				}
				return _gxType;
			}
			set{}
		}
	
		/// <summary>
		/// Gets the type of the parameter/return value.
		/// </summary>
		[XmlIgnore]
		public System.Xml.XmlQualifiedName Type
		{
			get
			{
				if (_gxType == null)
				{
					Tools.GetGxType(this.Modifiers, out _gxType, out _isCollection);
				}
				// Copies the name and namespace of the resolved GxType into a new qualified name
				// each time.
				return new System.Xml.XmlQualifiedName(_gxType.Name, _gxType.Namespace);
			}	
		}
	
		/// <summary>
		/// Gets the orientation of the parameter.
		/// </summary>
		[XmlIgnore]
		public string InOut
		{
			get
			{
				// In array order, the first modifier named in, out or inout decides the direction;
				// modifiers with other names are skipped.
				foreach(GeneXusClasses_CModifierDefinition md in this.Modifiers)
				{
					if (md.Name == "in")
						return "in";
					if (md.Name == "out")
						return "out";
					if (md.Name == "inout")
						return "inout";
				}
				// default is inout
				return "inout";
			}
			set{}
		}

		/// <summary>
		/// Is this a collection?
		/// </summary>
		[XmlIgnore]
		public bool IsCollection
		{
			get
			{
				if (_gxType == null)
				{
					Tools.GetGxType(this.Modifiers, out _gxType, out _isCollection);
				}
				// This shares the single resolution step with GxType and Type, so it is filled as
				// a side effect of whichever of them is read first.
				return _isCollection;
			}
			set{}
		}

		public override string ToString()
		{
			string collectionMarker = "";
			if (this.IsCollection)
			{
				collectionMarker = "[]";
			}

			// Example: an in parameter named code of type string gives "in string code  (Name="
			// followed by its namespace, ":code", and then the type's namespace and name.
			return this.InOut + " " + 
				   this.Type.Name + collectionMarker + " " + 
				   this.Name + "  (Name=" + this.@namespace + ":" + this.Name + 
				   " Type=" + this.Type.Namespace + ":" + this.Type.Name + " )";
		}

	}

	public class GeneXusClasses_Values
	{
		public string					Value;						// value
	}

	// this is used for methods and parameters
	public class GeneXusClasses_CModifierDefinition
	{
		public string					Name;						// modifier name
		public GeneXusClasses_Values	Values;						// modifier values
	}

    /// <summary>
    /// Wraps the method-level modifiers (style, soapaction, innamespace, outnamespace,
    /// returnparamname, namespace). These are read separately from the method's own Modifiers,
    /// which only type the return value.
    /// </summary>
    public class GeneXusClasses_MethodModifiers
	{
		[XmlArrayItem("CModifierDefinition", IsNullable=false)]
		public GeneXusClasses_CModifierDefinition[] 
										Modifiers;	
	}

	/// <summary>
	/// One deserialized CMethodDefinition that acts both as the operation and as its own method
	/// description. Style, use, action and the namespaces are derived on demand from
	/// MethodModifiers.Modifiers, so that element must be present.
	/// </summary>
	public class GeneXusClasses_CMethodDefinition : IExternalOperation, IExternalMethod
	{
		[XmlElement(ElementName="Name")]
		public string					_name;						// method name
		public string					_nameResponse;				// the response element 
		public string					Type;						// full namespace:type_name
		public string					@namespace;					// namespace
		public string					friendlynamespace;                       // friendly namespace
		[XmlArrayItem("CModifierDefinition", IsNullable=false)]
		public GeneXusClasses_CModifierDefinition[] 
										Modifiers;					// modifiers (distinct from parameter modifiers and parameter position)
		public GeneXusClasses_MethodModifiers MethodModifiers;
		[XmlArray(ElementName="Parameters")]						// parameters (inner node used for xml serialization)
		[XmlArrayItem("CParamDefinition", IsNullable=false)]
		public GeneXusClasses_CParamDefinition[] 
										_parameters;	

		/// <summary>
		/// setStyle is the only code that fills _inputUse, _outputUse and _style, and it always
		/// sets all three together.
		/// </summary>
		private string					_inputUse;					// global use for the inputs
		private string					_outputUse;					// global use for the outputs
		private string					_requestNamespace;			// the request namespace
		private string					_responseNamespace;			// the response namespace
		[XmlIgnore]
		private string					_style;						// global append style for most of the stuff
		private string					_address;					// the address

		[XmlIgnore]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		[XmlIgnore]
		public string InputUse
		{
			get
			{
				// setStyle does nothing once _style is set, so the use is worked out once and then
				// cached.
				setStyle();
				return _inputUse;
			}
		}

		[XmlIgnore]
		public string OutputUse
		{
			get
			{
				setStyle();
				return _outputUse;
			}
		}

		[XmlIgnore]
		public string Action
		{
			get
			{
				// Returns the value of the first soapaction modifier, or "" when there is none.
				foreach (GeneXusClasses_CModifierDefinition md in this.MethodModifiers.Modifiers)
				{
					if (md.Name == "soapaction")
						return md.Values.Value;
				}
				return "";
			}
		}

		[XmlIgnore]
		public string RequestNamespace
		{
			get
			{
				// An innamespace modifier overrides anything stored through the setter; the stored
				// value is only returned when that modifier is missing. The null check makes the
				// result "" instead of null when neither exists.
				if (_requestNamespace == null)
				{
					_requestNamespace = "";
				}
				foreach (GeneXusClasses_CModifierDefinition md in this.MethodModifiers.Modifiers)
				{
					if (md.Name == "innamespace")
					{
						_requestNamespace = md.Values.Value;
						break;
					}
				}
				return _requestNamespace;
			}
			set
			{

				_requestNamespace = value;
			}
		}
		
		[XmlIgnore]
		public string ResponseNamespace
		{
			get
			{
				// Same rule as the request side: the outnamespace modifier wins, then the assigned
				// value, then "".
				if (_responseNamespace == null)
				{
					_responseNamespace = "";
				}
				foreach (GeneXusClasses_CModifierDefinition md in this.MethodModifiers.Modifiers)
				{
					if (md.Name == "outnamespace")
					{
						_responseNamespace = md.Values.Value;
						break;
					}
				}
				return _responseNamespace;
			}
			set
			{
				_responseNamespace = value;
			}
		}
		
		private void setStyle()
		{
			// The style is decided in this order. First, an explicit style modifier: "rpc" in any
			// case gives Rpc/Encoded, and any other value gives Document/Literal. Otherwise,
			// Rpc/Encoded if any parameter has an empty namespace or one that differs from
			// RequestNamespace. Otherwise, Document/Literal.
			if (_style == null)
			{
				foreach (GeneXusClasses_CModifierDefinition md in this.MethodModifiers.Modifiers)
				{
					if (md.Name == "style")
					{
						if (md.Values.Value.ToLower() == "rpc")
						{
							_style = "Rpc";
							_inputUse = "Encoded";
							_outputUse = "Encoded";
						}
						else
						{
							_style = "Document";
							_inputUse = "Literal";
							_outputUse = "Literal";
						}
						break;
					}
				}
				if (_style == null)
				{
					// A null parameter array counts as no parameters, so a method without
					// parameters and without a style modifier ends as Document. Example:
					// parameters in urn:a with innamespace urn:a give Document, while one
					// parameter in urn:b gives Rpc.
					foreach (IExternalMethodParameter parm in _parameters ?? new GeneXusClasses_CParamDefinition[0])
					{
						if (parm.QualifiedName.Namespace == "" || parm.QualifiedName.Namespace != this.RequestNamespace)
						{
							_style = "Rpc";
							_inputUse = "Encoded";
							_outputUse = "Encoded";
							break;
						}
					}
				}
				if (_style == null)
				{
					_style = "Document";
					_inputUse = "Literal";
					_outputUse = "Literal";
				}
			}
		}

		
		[XmlIgnore]
		public string Style
		{
			get
			{
				this.setStyle();
				return _style;
			}
		}

		[XmlIgnore]
		public string Address
		{
			get
			{
				return _address;
			}
			set
			{
				_address = value;
			}
		}

		#region AbstractService Members

		/// <summary>
		/// The operation serves as its own method description.
		/// </summary>
		public IExternalMethod GetMethod()
		{
			return this;
		}

		[XmlIgnore]
		public List<IExternalMethodParameter> Parameters
		{
			get
			{
				if (_parameters != null)
				{
					// The style is resolved first (from the parameters' own namespaces), so only a
					// non-Rpc method has every parameter's namespace overwritten with the request
					// namespace.
					if (this.Style != "Rpc")
					{
						foreach (GeneXusClasses_CParamDefinition param in _parameters)
						{
							param.@namespace = this.RequestNamespace;
						}
					}
					// A new list is made each time, but it holds the same parameter objects, so
					// the namespace rewrite above is seen by anyone holding them.
					return new List<IExternalMethodParameter>(_parameters);
				}
				else
				{
					// A method without a Parameters element yields an empty list rather than null.
					return new List<IExternalMethodParameter>();
				}
			}
			set
			{}
		}

		[XmlIgnore]
		public IExternalMethodParameter ReturnValue
		{
			get
			{			
				string nm = "";
				string ns = "";
				// The name comes from returnparamname. The namespace comes from the namespace
				// modifier, and only when a name was found and the style is not Rpc. Without a
				// name, ns stays "" and the method returns null, which ToString reports as void.
				foreach (GeneXusClasses_CModifierDefinition md in this.MethodModifiers.Modifiers)
				{
					if (md.Name == "returnparamname")
					{
						nm = md.Values.Value;
						break;
					}
				}
				if (nm != "" && this.Style != "Rpc")
				{
					foreach (GeneXusClasses_CModifierDefinition md in this.MethodModifiers.Modifiers)
					{
						if (md.Name == "namespace")
						{
							ns = md.Values.Value;
							break;
						}
					}
				}								
				// don't create if it has an empty nm and ns
				if (nm.Length == 0 && ns.Length == 0)
				{
					return null;
				}
				// A new return value is created on each read, and its type comes from the method's
				// own Modifiers, not from MethodModifiers.
				return new MethodReturnValue(nm, ns, this.Modifiers);
			}
			set
			{}
		}

		[XmlIgnore]
		public bool IsWrapped
		{
			get
			{
				// Every method is reported as wrapped and SOAP 1.1; both setters ignore their
				// values.
				return true;
			}
			set
			{
			}
		}
		[XmlIgnore]
		public string Protocols
		{
			get
			{
				return "SOAP11";
			}
			set
			{
				
			}
		}
		#endregion

		public override string ToString()
		{
			string description;
		
			// the return value
			string returnValueType = "void";
            if (this.ReturnValue != null)
			{
                returnValueType = this.ReturnValue.Type.Name;
            }
			// Produces a signature line, the tab-indented parameters, and then an operation info
			// block.
			description = returnValueType + " " + this.Name + "( " + Environment.NewLine;

			// the input parameters (from the method inner parameter)
            foreach (IExternalMethodParameter param in this.Parameters)
            {
				description += IndentUtils.GetIndentString(1) + param.ToString() + Environment.NewLine;
			}
			description += " )" + Environment.NewLine;

            description += Environment.NewLine + "<**Operation info**>" + Environment.NewLine;

			// the address, action, style, use
			description += IndentUtils.GetIndentString(1) + "Address = " + this.Address + Environment.NewLine;
			description += IndentUtils.GetIndentString(1) + "Action = " + this.Action + Environment.NewLine;
            description += IndentUtils.GetIndentString(1) + "Style = " + this.Style + Environment.NewLine;
            // Only InputUse is printed, because setStyle always gives input and output the same
            // use.
            description += IndentUtils.GetIndentString(1) + "Use = " + this.InputUse + Environment.NewLine;

			// the request element/names and namespaces
			description += IndentUtils.GetIndentString(1) + "Request element = " + this.XmlName + Environment.NewLine;
			description += IndentUtils.GetIndentString(1) + "Request namespace = " + this.RequestNamespace + Environment.NewLine;

			// the response element/names and namespaces
			description += IndentUtils.GetIndentString(1) + "Response element = " + this.XmlNameResponse + Environment.NewLine;
			description += IndentUtils.GetIndentString(1) + "Response namespace = " + this.ResponseNamespace + Environment.NewLine;

			return description;
		}

		[XmlIgnore]
        public string XmlName
        {
            get
            {
                // Same backing field as Name, so setting either one renames the request element
                // too.
                return this._name;
            }
            set
            {
                _name = value;
            }
        }

		public string XmlNameResponse
        {
            get
            {
                // Defaults to the method name plus "Response" on first read and keeps that value;
                // GetOrder gives GetOrderResponse. A later rename does not update it.
                if (_nameResponse == null)
                {
                    _nameResponse = _name + "Response";
                }
                return _nameResponse;
            }
            set
            {
                _nameResponse = value;
            }
        }

		public string PortTypeName
		{
			get
			{
				return "";
			}
		}
		
		public string PortTypeNamespace
		{
			get
			{
				return "";
			}
		}
	}

	public class Tools
	{
		/// <summary>
		/// Resolves a parameter or return type from a modifier list. The first GXType modifier
		/// gives a name, and a trailing "[]" marks a collection and is stripped. The value 255
		/// takes the PrologType parenthesis path. Any other value uses a built-in soaptype if
		/// present, or else the PrologType bracket list.
		/// </summary>
		public static void GetGxType(GeneXusClasses_CModifierDefinition[]	mds,
                                            out GxType gxType, out bool isCollection)
        {
            string typeName = "";
            isCollection = false;
            foreach(GeneXusClasses_CModifierDefinition md in mds)
            {
                if (md.Name == "GXType")
                {
                    typeName = md.Values.Value;
                    if (typeName.EndsWith("[]"))
                    {
                        isCollection = true;
                        typeName = typeName.Substring(0, typeName.Length-2);
                    }
                    break;
                }
            }

            // typeName is reused here: without a PrologType modifier, the text "255" itself is
            // parsed, contains no parentheses, and falls back to xs:string.
            if (typeName == "255")
			{
				foreach(GeneXusClasses_CModifierDefinition md in mds)
				{
					if (md.Name == "PrologType")
					{
						typeName = md.Values.Value;
						break;
					}
				}

				// ass u ming soap and that the ns is after the first quote
				int t1 = typeName.IndexOf('(');
				int t2 = typeName.LastIndexOf(')');
				string[] sss;

                if (t1 != -1 && t2 != -1)
                {
                    // Drops the character after "(" and the one before ")", removes single quotes
                    // and splits on commas, with the namespace first. Example: t('urn:a','Foo')
                    // gives type Foo in urn:a.
                    typeName = typeName.Substring(t1 + 2, t2 - t1 - 3);
                    typeName = typeName.Replace("'", "");
                    sss = typeName.Split(',');
                }
                else
                    sss = new string[2] { "http://www.w3.org/2001/XMLSchema", "string" };

                gxType = new GxType(new System.Xml.XmlQualifiedName(sss[1].Trim(), sss[0].Trim()));
                return;
			}

			// soaptype first, prologtype if that fails

			System.Xml.XmlQualifiedName soapTypeQName = null;
			foreach(GeneXusClasses_CModifierDefinition md in mds)
			{
				if (md.Name == "soaptype")
				{
					typeName = md.Values.Value;
					soapTypeQName = new System.Xml.XmlQualifiedName(typeName, "http://www.w3.org/2001/XMLSchema");
					// The name is accepted only if XmlSchemaType.GetBuiltInSimpleType knows it as
					// an XML Schema built-in such as int or dateTime; otherwise the PrologType
					// path is used.
					if (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(soapTypeQName) == null)
					{
						soapTypeQName = null;
					}
					break;
				}
			}

            if (soapTypeQName == null)
            {
                foreach (GeneXusClasses_CModifierDefinition md in mds)
                {
                    if (md.Name == "PrologType")
                    {
                        typeName = md.Values.Value;
                        break;
                    }
                }

                // Brackets are removed and the text is split on commas. At least three parts are
                // needed, or the indexing throws, and the first part is passed twice. Without a
                // PrologType, the earlier GXType or soaptype text is what gets split.
                typeName = typeName.Replace("[", "");
                typeName = typeName.Replace("]", "");

                string[] sss = typeName.Split(',');

                gxType = new GxType(sss[0], sss[1], sss[2], sss[0], "http://www.w3.org/2001/XMLSchema");
                return;
            }

			gxType = new GxType(soapTypeQName);

            return;
		}

	}

	/// <summary>
	/// A method's return value. Unlike a parameter, its type is resolved at once in the
	/// constructor, its direction is always out, and its setters discard values.
	/// </summary>
	public class MethodReturnValue: IExternalMethodParameter
	{
		private System.Xml.XmlQualifiedName		_qName;				// the qualified name of the parameter
		private GxType							_gxType;			// resolved
		private bool							_isCollection;		// is it a collection?

		public MethodReturnValue(string nm, string ns, GeneXusClasses_CModifierDefinition[] mds)
		{
			_isCollection = false;

			Tools.GetGxType(mds, out _gxType, out _isCollection);

            // The name comes from returnparamname and the namespace from the method's namespace
            // modifier, which is "" for Rpc methods.
            _qName = new System.Xml.XmlQualifiedName(nm, ns);

            return;
		}

		/// <summary>
		/// Gets the References in the qualified name style.
		/// </summary>
		public System.Xml.XmlQualifiedName QualifiedName
		{
			get 
			{
				return _qName;
			}
			set{}
		}

		/// <summary>
		/// Gets the Genexus specific type representation as a qualified name.
		/// </summary>
		public GxType GxType
		{
			get
			{
				return _gxType;
			}
			set{}
		}
	
		/// <summary>
		/// Gets the type of the parameter/return value.
		/// </summary>
		public System.Xml.XmlQualifiedName Type
		{
			get
			{
				return new System.Xml.XmlQualifiedName(_gxType.Name, _gxType.Namespace);
			}	
		}
	
		/// <summary>
		/// Gets the orientation of the parameter.
		/// </summary>
		public string InOut
		{
			get
			{
				return "out";
			}
			set{}
		}

		/// <summary>
		/// Is this a collection?
		/// </summary>
		public bool IsCollection
		{
			get
			{
				return _isCollection;
			}
		}
	}
}

/*
 * Turns WSDL service descriptions and extra schemas into a browsable model of SOAP operations.
 * SoapProxy merges all schemas into one GxSchemaDescription and walks the ports of the first
 * description. It keeps bindings whose protocol label starts with "SOAP" and pairs each binding
 * operation with the same-named port type operation, wrapping the pair in a GxOperation.
 * GxOperation reads style, use, SOAP action and namespaces from the binding extensions, then
 * builds a GxMessage for input and output whose parts are resolved through the shared
 * SchemaParser. The operations then feed tree views, sample XML text and GxSoapMethod wrappers.
 */
namespace Jalnora.EldeRen.Inspectors.WSDL
{
    using System;
    using System.Collections.Generic;
    using Jalnora.EldeRen.Inspectors.Common;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Web.Services.Description;
    using System.Windows.Forms;
    using System.Xml.Schema;
    using System.Net;
    using Binding = System.Web.Services.Description.Binding;
    using Message = System.Web.Services.Description.Message;
    using IXmlSerializable = Jalnora.EldeRen.Inspectors.Common.IXmlSerializable;

    //Helper class that manages access to the wsdl definitions.

    public class SoapProxy : IExternalWebService
    {
        string name;
        string url;
        List<IExternalOperation> operations;
        /// <summary>
        /// Built once in the constructor; its SchemaParser is handed to every operation and reused
        /// by GetRelatedTypes.
        /// </summary>
        GxSchemaDescription schemaDescription;

        /// <summary>
        /// Only the services of _services[0] are walked, but bindings, port types and messages are
        /// looked up across the whole collection, so they may live in imported descriptions. An
        /// empty collection throws at the first line.
        /// </summary>
        public SoapProxy(ServiceDescriptionCollection _services, XmlSchemas _schemas, string baseUrl, NetworkCredential nc)
        {
            ServiceDescription _service = _services[0];

            // Schemas from every description's types section and the extra schemas are combined so
            // that element references spanning several documents can be resolved by one parser.
            XmlSchemas schemas = new XmlSchemas();
            foreach (ServiceDescription sd in _services)
            {
                schemas.Add(sd.Types.Schemas);
            }
            foreach (XmlSchema s in _schemas)
            {
                schemas.Add(s);
            }

            this.schemaDescription = new GxSchemaDescription(schemas, baseUrl, nc);

            SchemaParser sp = this.schemaDescription.SchemaParser;

            operations          = new List<IExternalOperation>();
            if (_service.Services.Count > 0)
            {
                // The proxy takes the first service's name, falling back to the description name
                // when it declares no services.
                name             = _service.Services[0].Name;
            }
            else
            {
                name             = _service.Name;
            }
            // Left empty here; callers fill it through the URL property.
            url               = "";

            foreach (Service service in _service.Services)
            {
                foreach (Port port in service.Ports)
                {
                    XmlQualifiedName bindingName = port.Binding;
                    Binding binding = _services.GetBinding(bindingName);
                    string soapProtocol = GetProtocol(binding);

                    // Accepts both "SOAP" and "SOAP12"; ports whose binding is HttpGet, HttpPost
                    // or unrecognised ("") are skipped.
                    if (soapProtocol.StartsWith("SOAP"))
                    {
                        PortType portType = _services.GetPortType(binding.Type);
                        // The port's soap:address extension, whose Location becomes each
                        // operation's Address.
                        SoapAddressBinding sab = (SoapAddressBinding)port.Extensions.Find(typeof(SoapAddressBinding));
                        
                        foreach (OperationBinding obin in binding.Operations)
                        {
                            foreach (Operation portOp in portType.Operations)
                            {
                                // Binding and port type operations are paired only by name, so an
                                // overloaded name produces several candidates, of which
                                // addOperation keeps the first.
                                if (obin.Name.Equals(portOp.Name))
                                {
                                    Message messageIn  = null;
                                    if (portOp.Messages.Input != null)
                                    {
                                        messageIn      = _services.GetMessage(portOp.Messages.Input.Message);
                                    }

                                    Message messageOut = null;
                                    if (portOp.Messages.Output != null)
                                    {
                                        messageOut     = _services.GetMessage(portOp.Messages.Output.Message);
                                    }

                                    // The port type's target namespace is passed separately
                                    // because it can differ from the namespace of the binding's
                                    // description.
                                    GxOperation gxOperation = new GxOperation(soapProtocol, port, obin, portOp, messageIn, messageOut, sab, sp, portType.Name, portType.ServiceDescription.TargetNamespace);

                                    addOperation(operations, gxOperation);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Linear name check across all ports seen so far, so the first operation with a given name
        /// wins. For example, if a service exposes Add on both a SOAP and a SOAP12 port, only the
        /// Add from whichever port is walked first is kept.
        /// </summary>
        private void addOperation(List<IExternalOperation> operations, GxOperation gxOperation)
        {
            foreach (IExternalOperation op in operations)
            {
                if (op.Name == gxOperation.Name)
                    return;
            }
            operations.Add(gxOperation);
        }

        /// <summary>
        /// Soap12Binding is tested before SoapBinding so that a SOAP 1.2 binding gets the "SOAP12"
        /// label. HTTP bindings map to "HttpPost" or "HttpGet" by verb, and anything else returns
        /// "", which the constructor filters out.
        /// </summary>
        private string GetProtocol(Binding binding)
        {
            if (binding.Extensions.Find(typeof(Soap12Binding)) != null)
            {
                return "SOAP12";
            }
            else if (binding.Extensions.Find(typeof(SoapBinding)) != null)
            {
                return "SOAP";
            }
            HttpBinding hb = (HttpBinding)binding.Extensions.Find(typeof(HttpBinding));
            if (hb == null)
                return "";
            else
            {
                if (hb.Verb == "POST")
                    return "HttpPost";
                else if (hb.Verb == "GET")
                    return "HttpGet";
                else
                    return "";
            }
        }

        /// <summary>
        /// One child per operation, in discovery order, each built by GxOperation.GetTreeNode.
        /// </summary>
        public TreeNode GetTreeNode()
        {
            TreeNode tn = new TreeNode("Service Description");
            foreach (GxOperation op in operations)
            {
                tn.Nodes.Add(op.GetTreeNode());
            }
            return tn;
        }

        /// <summary>
        /// Creates fresh wrapper objects on every call.
        /// </summary>
        public List<GxSoapMethod> GetSoapMethods()
        {
            List<GxSoapMethod> res = new List<GxSoapMethod>();
            foreach (GxOperation op in operations)
            {
                res.Add(new GxSoapMethod(op));
            }
            return res;
        }

        /// <summary>
        /// Concatenates the related types of all methods in operation order; a type used by several
        /// methods appears once per method.
        /// </summary>
        public List<IGxXmlType> GetRelatedTypes()
        {
            List<GxSoapMethod> methods = GetSoapMethods();
            List<IGxXmlType> auxList = new List<IGxXmlType>();
            foreach (GxSoapMethod m in methods)
            {
                auxList.AddRange(m.GetRelatedTypes(schemaDescription.SchemaParser));
            }
            
            return auxList;
        }

        public GxSchemaDescription GetSchemaDescription()
        {
            return schemaDescription;
        }

        public string Name 
        {
		    get { return name;  }
		    set { name = value;  }
	    }
        
        public string URL 
        {
		    get { return url;  }
		    set { url = value;  }
	    }

        public List<IExternalOperation> Operations 
        {
		    get { return operations;  }
		    set { operations = value;  }
	    }
    }   
    
    /// <summary>
    /// Describes one SOAP operation: binding details resolved at construction plus input and output
    /// messages built from the shared schema parser.
    /// </summary>
    public class GxOperation : IXmlSerializable, IExternalOperation
    {
        Operation           oper;
        string              address;
        SoapBindingStyle    style;
        SoapBindingUse      inputUse;
        SoapBindingUse      outputUse;
        GxMessage           gxMessageIn;
        GxMessage           gxMessageOut;
        string              bindingName;
        string              requestNamespace;
        string              responseNamespace;
        string              soapAction;
        SchemaParser        schemaParser;
        string              soapProtocols;
        string              portTypeName;
        string              portTypeNamespace;
        /// <summary>
        /// Starts true and is replaced only by stored defaults through DefaultsToOperation or by
        /// direct assignment.
        /// </summary>
        public bool         SimplifyMethod = true;

        /// <summary>
        /// GetOperationBindingInfo must run first, because it sets the style and default namespaces
        /// that the message-building steps below test and may override.
        /// </summary>
        public GxOperation(string protocols, Port port, OperationBinding obin, Operation op, Message messageIn, Message messageOut, SoapAddressBinding ad, SchemaParser sp, string portTypeNm, string portTypeNs)
        {
            this.schemaParser       = sp;
            oper                    = op;
            address                 = ad.Location;
            bindingName             = obin.Binding.Name;
            soapProtocols           = protocols;
            portTypeName            = portTypeNm;
            portTypeNamespace       = portTypeNs;

            GetOperationBindingInfo(obin);

            //Build input Message
            if (oper.Messages.Input != null)
            {
                // When soap:body names specific parts, only those message parts form the body;
                // with no parts list or an empty one, every part of the message is used.
                SoapBodyBinding sbb = (SoapBodyBinding)obin.Input.Extensions.Find(typeof(SoapBodyBinding));
                if (sbb != null && sbb.Parts != null && sbb.Parts.Length > 0)
                {
                    gxMessageIn = new GxMessage(messageIn, sbb.Parts, schemaParser);
                }
                else
                    gxMessageIn = new GxMessage(messageIn, schemaParser);

                // For a non-RPC operation whose body has exactly one part, the request namespace
                // becomes that part's element namespace, replacing the one taken from soap:body or
                // the target namespace. RPC operations keep the binding-derived namespace. A part
                // that could not be resolved is not counted here.
                if (gxMessageIn.Parts.Count == 1)
                {
                    //Document style with a single request element is the unwrapped case. 
                    if (style != SoapBindingStyle.Rpc)
                    {
                        requestNamespace = gxMessageIn.Parts[0].QualifiedName.Namespace;
                    }
                }
            }

            //Build output Message
            if (oper.Messages.Output != null)
            {
                SoapBodyBinding sbb = (SoapBodyBinding)obin.Output.Extensions.Find(typeof(SoapBodyBinding));
                if (sbb != null && sbb.Parts != null && sbb.Parts.Length > 0)
                {
                    gxMessageOut = new GxMessage(messageOut, sbb.Parts, schemaParser);
                }
                else
                    gxMessageOut = new GxMessage(messageOut, schemaParser);

                // Same rule as for the input: a single body part in a non-RPC operation sets the
                // response namespace from its element.
                if (gxMessageOut.Parts.Count == 1)
                {
                    //Document style with a single request element is the unwrapped case. 
                    if (style != SoapBindingStyle.Rpc)
                    {
                        responseNamespace = gxMessageOut.Parts[0].QualifiedName.Namespace;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves settings in order of increasing precedence: built-in defaults (Document,
        /// Literal, empty action), then the description's target namespace, then the binding-level
        /// soap:binding style, then soap:operation style unless it is Default, then each soap:body
        /// namespace when non-empty. For example, a binding with style rpc and a soap:operation
        /// without style ends up Rpc. The soap:body use and namespace are read only when a
        /// soap:operation extension exists.
        /// </summary>
        private void GetOperationBindingInfo(OperationBinding obin)
        {
            style = SoapBindingStyle.Document;
            inputUse = SoapBindingUse.Literal;
            outputUse = SoapBindingUse.Literal;
            soapAction = "";
            requestNamespace = string.Empty;
            responseNamespace = string.Empty;

            //Namespace defaults to the service description's.
            string sdNamespace = obin.Binding.ServiceDescription.TargetNamespace;
            if (sdNamespace != string.Empty)
            {
                requestNamespace = sdNamespace;
                responseNamespace = sdNamespace;
            }

            //Style and Namespaces dynamically obtained from the WSDL description.
            if (obin.Extensions != null)
            {
                SoapBinding soapBinding = obin.Binding.Extensions.Find(typeof(SoapBinding)) as SoapBinding;
                if (soapBinding != null)
                    style = soapBinding.Style;
                
                SoapOperationBinding sob = (obin.Extensions.Find(typeof(SoapOperationBinding)) as SoapOperationBinding);
                if (sob != null)
                {
                    if (sob.Style != SoapBindingStyle.Default)
                    {
                        style       = sob.Style;
                    }
                    // Taken as given by soap:operation, with no trimming or defaulting.
                    soapAction      = sob.SoapAction;

                    if (obin.Input != null)
                    {
                        SoapBodyBinding sbb = obin.Input.Extensions.Find(typeof(SoapBodyBinding)) as SoapBodyBinding;
                        if (sbb != null)
                        {
                            if (sbb.Namespace != string.Empty)
                            {
                                requestNamespace = sbb.Namespace;
                            }
                            this.inputUse = sbb.Use;
                        }
                    }
                    if (obin.Output != null)
                    {
                        SoapBodyBinding sbb = obin.Output.Extensions.Find(typeof(SoapBodyBinding)) as SoapBodyBinding;
                        if (sbb != null)
                        {
                            if (sbb.Namespace != string.Empty)
                            {
                                responseNamespace = sbb.Namespace;
                            }
                            this.outputUse = sbb.Use;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The label shows the operation name and style, and the node's Tag is the operation
        /// itself. Input and output children are tagged with their GxMessage and carry one child
        /// per part. Each message label prefers the wsdl:input/wsdl:output name attribute and falls
        /// back to the referenced message name.
        /// </summary>
        public TreeNode GetTreeNode()
        {
            TreeNode persistent = new TreeNode(oper.Name + " ( Style:" + style.ToString() + " )");
            TreeNode input      = new TreeNode();
            TreeNode output     = new TreeNode();

            persistent.Tag = this;

            if (gxMessageIn != null)
            {
                if (input == null)
                    input = new TreeNode();
                if (oper.Messages.Input.Name != null && oper.Messages.Input.Name != string.Empty)
                    input.Text = "Input: " + oper.Messages.Input.Name + " ( Use:" + inputUse + ")";
                else
                    input.Text = "Input: " + oper.Messages.Input.Message.Name + " ( Use:" + inputUse + ")";
                input.Tag = gxMessageIn;
                foreach (IGxXmlType xp in gxMessageIn.Parts)
                {
                    input.Nodes.Add(xp.GetTreeNode());
                }
                if(input != null)
                    persistent.Nodes.Add(input);
            }

            if (gxMessageOut != null)
            {
                if (output == null)
                    output = new TreeNode();
                if (oper.Messages.Output.Name != null && oper.Messages.Output.Name != string.Empty)
                    output.Text = "Output: " + oper.Messages.Output.Name + " ( Use:" + outputUse + ")";
                else
                    output.Text = "Output: " + oper.Messages.Output.Message.Name + " ( Use:" + outputUse + ")";
                output.Tag = gxMessageOut;
                foreach (IGxXmlType xp in gxMessageOut.Parts)
                {
                    output.Nodes.Add(xp.GetTreeNode());
                }
                if (output != null)
                    persistent.Nodes.Add(output);
            }

            return persistent;
        }

        /// <summary>
        /// Produces the same text as the overload without a qualified name: a marker line and the
        /// input parts, then a marker line and the output parts, each part at the given indent. A
        /// missing message simply contributes nothing.
        /// </summary>
        public string GetXml(System.Xml.XmlQualifiedName elementQName, int indent, NamespaceManager nm)
        {
            string xml = "";
            if(gxMessageIn != null)
            {
                xml += "<**IN Message**>" + Environment.NewLine + gxMessageIn.GetXml(indent, nm);
            }            
            if(gxMessageOut != null)
            {
                xml += "<**OUT Message**>" + Environment.NewLine + gxMessageOut.GetXml(indent, nm);
            }
            return xml;
        }

        public string GetXml(int indent, NamespaceManager nm)
        {
            string xml = "";
            if (gxMessageIn != null)
            {
                xml += "<**IN Message**>" + Environment.NewLine + gxMessageIn.GetXml(indent, nm);
            }
            if (gxMessageOut != null)
            {
                xml += "<**OUT Message**>" + Environment.NewLine + gxMessageOut.GetXml(indent, nm);
            }
            return xml;
        }

        /// <summary>
        /// The name comes from the port type operation, which the constructor matched to the
        /// binding operation by this same name.
        /// </summary>
        public string       Name                        { get { return oper.Name; } }
        public GxMessage    MessageIn                   { get { return gxMessageIn; } }
        public GxMessage    MessageOut                  { get { return gxMessageOut; } }
        public string       InputUse                    { get { return inputUse.ToString(); } }
        public string       OutputUse                   { get { return outputUse.ToString(); } }
        public string       Action                      { get { return soapAction; } }
        public string       RequestNamespace            { get { return requestNamespace; } }
        public string       ResponseNamespace           { get { return responseNamespace; } }
        public string       Style                       { get { return style.ToString(); } }
        public string       BindingName                 { get { return bindingName; } }
        public string       Address                     { get { return address; } }
        public string       Protocols                   { get { return soapProtocols; } }
        public string       PortTypeName                { get { return portTypeName; } }
        public string       PortTypeNamespace           { get { return portTypeNamespace; } }
        public SchemaParser SchemaParser                { get { return schemaParser; } }
        
        /// <summary>
        /// Returns a new wrapper on each call.
        /// </summary>
        public IExternalMethod GetMethod()
        {
            return new GxSoapMethod(this);
        }
    }

    //Opearations have one, two, or no messages. EldeRen only processes messages types of wsdl:part

    public class GxMessage : IXmlSerializable
    {
        List<IGxXmlType>    parts;
        SchemaParser        schemaParser;

        /// <summary>
        /// Uses every part of the message, in declaration order.
        /// </summary>
        public GxMessage(Message msg, SchemaParser sp)
        {
            schemaParser = sp;
            parts = new List<IGxXmlType>();
            foreach (MessagePart mp in msg.Parts)
            {
                addPart(mp);
            }
        }

        /// <summary>
        /// Keeps only parts whose names appear in messageParts, in the message's order rather than
        /// the list's. For example, with parts a, b, c and a body list of ["c", "a"], the result is
        /// a, c; list names with no matching part are ignored.
        /// </summary>
        public GxMessage(Message msg, string[] messageParts, SchemaParser sp)
        {
            schemaParser = sp;
            parts = new List<IGxXmlType>();
            foreach (MessagePart mp in msg.Parts)
            {
                for (int i = 0; i < messageParts.Length; i++)
                {
                    if (messageParts[i] == mp.Name)
                    {
                        addPart(mp);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// An element part is resolved through the schema parser and silently dropped if the parser
        /// returns null. A type part is wrapped as an element named after the part with an empty
        /// namespace, as RPC-style parts are. A part with neither attribute is dropped.
        /// </summary>
        private void addPart(MessagePart mp)
        {
            if (!mp.Element.IsEmpty)
            {
                IGxXmlType vm = schemaParser.GetElement(mp.Element);

                if (vm != null)
                {
                    parts.Add(vm);
                }
            }
            else if (!mp.Type.IsEmpty)
            {
                parts.Add(new GxElement(new XmlQualifiedName(mp.Name, ""), schemaParser.GetComplexType(mp.Type)));
            }
        }

        /// <summary>
        /// Writes one line per part, each indented one level deeper than the indent argument.
        /// </summary>
        public string GetXml(XmlQualifiedName elemQName, int indent, NamespaceManager nm)
        {
            string xml = "";
            foreach (IGxXmlType gp in Parts)
            {
                xml += gp.GetXml(indent + 1, nm) + Environment.NewLine;
            }
            return xml;
        }

        /// <summary>
        /// Writes one line per part at the given indent; this is the form GxOperation.GetXml uses.
        /// </summary>
        public string GetXml(int indent, NamespaceManager nm)
        {
            string xml = "";
            foreach (IGxXmlType gp in Parts)
            {
                xml += gp.GetXml(indent, nm) + Environment.NewLine;
            }
            return xml;
        }

        public List<IGxXmlType>     Parts           { get { return (parts); } }
    }
}

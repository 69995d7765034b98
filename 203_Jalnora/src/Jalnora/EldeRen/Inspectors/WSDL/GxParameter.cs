/*
 * Wraps a GxNameType as a method parameter with a direction string and a GxType. GxSoapMethod
 * creates one per message field or part, marked "in" or "out", and later joins duplicates into
 * "in/out".
 */
using System;
using System.Xml;
using Jalnora.EldeRen.Inspectors.Common;

namespace Jalnora.EldeRen.Inspectors.WSDL
{
	public class GxParameter : GxNameType, IExternalMethodParameter
	{
		string inout;
        Jalnora.EldeRen.Inspectors.Common.GxType gxType;

		/// <summary>
		/// Copies name, type and collection flag from nt and builds the GxType from that same type
		/// name.
		/// </summary>
		public GxParameter(GxNameType nt, string io)
		{
            this.name = nt.Name;
            this.type = nt.Type;
            this.isCollection = nt.IsCollection;
			inout = io;
            this.gxType = new Jalnora.EldeRen.Inspectors.Common.GxType(nt.Type);
		}

        public GxParameter(XmlQualifiedName n, XmlQualifiedName t, string io, bool isCol, bool inSchema)
            : base(n, t, isCol,inSchema)
		{
			inout = io;
		}

		#region Public_Properties

		public string InOut
		{
			get
			{
				return inout;
			}
			set
			{
				inout = value;
			}
		}

        /// <summary>
        /// Returns the inherited Name; GxSoapMethod compares it, with Type, to merge duplicate
        /// parameters.
        /// </summary>
        public XmlQualifiedName QualifiedName
        {
            get
            {
                return this.Name;
            }
            set
            {
                
            }
        }

        public Jalnora.EldeRen.Inspectors.Common.GxType GxType
        {
            get
            {
                return this.gxType;
            }
            set
            {
                this.gxType = value;
            }
        }
		#endregion

		#region Overrides
		/// <summary>
		/// Puts the direction first, giving text such as "in " followed by the base output.
		/// </summary>
		public override string ToString()
		{
			return inout+" "+base.ToString();
		}
		#endregion
	}
}

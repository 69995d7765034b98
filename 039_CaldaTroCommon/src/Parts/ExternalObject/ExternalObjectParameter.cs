/*
 * Describes one parameter of an external object method, as the KMW element "Parameter". It gets
 * its structure from the method that owns it. Its direction is stored as the string property
 * ExoParamAccessType and is shown as a ParameterInOut value.
 */
using Jalnora.Common.Properties;
using System.ComponentModel;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers;

namespace CaldaTro.Common.Parts.ExternalObject
{
	[KmwElement(Name = "Parameter")]
	[ObjectPropertyDefinition("EXOPARAM", DefinitionLoader = "CaldaTro.Resolvers.EXOPARAMDefinitionLoader, CaldaTro.Resolvers")]
	public class ExternalObjectParameter : ExternalObjectItem
	{
		/// <summary>
		/// Structure is read through this owning method, so it must be set before Structure is
		/// read.
		/// </summary>
		private ExternalObjectMethod m_Method;
		public ExternalObjectParameter(ExternalObjectMethod method)
		{
			m_Method = method;
		}

		[Browsable(false)]
		public override EXOStructurePart Structure
		{
			// Returns the owning method's Structure. A null method throws here.
			get { return m_Method.Structure; }
		}

		[Browsable(false)]
		public ExternalObjectMethod Method
		{
			get { return m_Method; }
			set { m_Method = value; }
		}

		/// <summary>
		/// Maps "in", "inout" and "out" exactly and case-sensitively. A missing or unknown value
		/// reads as In.
		/// </summary>
		public ParameterInOut InOut
		{
			get
			{
				string exoParamAccessType = base.GetPropertyValueString("ExoParamAccessType");
				switch (exoParamAccessType)
				{
					case "in":
						return ParameterInOut.In;
					case "inout":
						return ParameterInOut.InOut;
					case "out":
						return ParameterInOut.Out;
					default:
						return ParameterInOut.In;

				}

			}
			// Any enum value outside the three known ones is stored as "in", so it reads back as
			// In.
			set
			{
				string exoParamAccessType;
				switch (value)
				{
					case ParameterInOut.In:
						exoParamAccessType = "in";
						break;
					case ParameterInOut.InOut:
						exoParamAccessType = "inout";
						break;
					case ParameterInOut.Out:
						exoParamAccessType = "out";
						break;
					default:
						exoParamAccessType = "in";
						break;
				}
				base.SetPropertyValueString("ExoParamAccessType", exoParamAccessType);
			}
		}


	}
}

/*
 * Treats an element-group parameter as a function call whose definition is built in place from a
 * fixed XML rule. GetDefinition deserializes that rule once per instance, wraps it in an
 * OverloadMethodInfo for the current model, caches it, and returns it only when the call's name
 * matches.
 */
namespace Jalnora.Common.Language.Parser.Objects
{
	using System;
	using System.Xml;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Datatypes;
	using Jalnora.Common.Language.Datatypes.Serialization;
	using Jalnora.Common.Language.Parser.Validators;
	using Jalnora.Common.Language.Resources;

	internal class BLElementGroupParm : BLFunction, IParserElementGroupParm
	{

		/// <summary>
		/// Cached definition. It stays null until deserialization succeeds and is bound to the
		/// model passed on the first successful call.
		/// </summary>
		private Jalnora.Architecture.Datatypes.IOverloadMethodInfo m_Definition;

		public BLElementGroupParm()
			: base()
		{
		}

		public BLElementGroupParm(ElementGroupParm elementgroupparm)
			: base(elementgroupparm)
		{
		}

		internal BLElementGroupParm(IParserElementGroupParm elementgroupparm)
			: base(elementgroupparm)
		{
		}

		protected override Jalnora.Architecture.Datatypes.IOverloadMethodInfo GetDefinition(IParserData validationdata)
		{
			if (this.m_Definition == null)
			{
				XmlDocument documentMethod = new XmlDocument();
				// The inline rule is named Parm and declares one parameter of type Parameter.
				documentMethod.LoadXml("<Rules><Rule><Name>Parm</Name><MinCount>0</MinCount><MaxCount>-1</MaxCount><Parameters><Parameter><Name>Parameter</Name><Type>Parameter</Type><Modifier/><Value>21203</Value></Parameter><Return/></Parameters></Rule></Rules>");
				XmlNode methodNode = documentMethod.SelectSingleNode("Rules/Rule[Name='Parm']");

				MethodData definition = null;
				// Any deserialization exception is swallowed: definition stays null, nothing is
				// cached, and the next call tries again.
				try
				{
					XmlNodeReader reader = new XmlNodeReader(methodNode);
					definition = new MethodDataSerializer().Deserialize(reader) as MethodData;
				}
				catch
				{
				}

				if (definition != null)
				{
					this.m_Definition = new OverloadMethodInfo(validationdata.Info.Model, definition);
				}
			}

			// Compares FunctionName with the definition's Name ignoring case; any other name gets
			// null even though the definition stays cached.
			if (this.m_Definition != null && string.Compare(this.m_Definition.Name, this.FunctionName, true) == 0)
				return this.m_Definition;
			else
				return null;
		}
	}
}

/*
 * Turns collections of rule signatures into XML and back. Each signature becomes a "signature"
 * element with its environment, its name and a "parameters" list, and the collection's dependency
 * keys go under "Dependencies/Dependency" inside the versioned "signatures" root. Optional
 * parameter elements are left out when they equal the DEFAULT_ constants, and the readers fall
 * back to those same constants, so the constants and the write conditions must stay in step.
 * CallableObjectCollectionConverter reuses the generic ConvertToString and the dependency and
 * signature readers and writers under its own root element.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using System.Globalization;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Parts.Rules
{
	public class SignatureCollectionConverter
	{
		const int version = 0;
		/// <summary>
		/// These defaults are shared by WriteParameter and ConvertParameterFromString. An element
		/// is omitted when its value equals the constant, and it is read back as that constant when
		/// missing.
		/// </summary>
		const int DEFAULT_LENGTH = 0;
		const int DEFAULT_DECIMALS = 0;
		const bool DEFAULT_SIGNED = false;
		const bool DEFAULT_ISCOLLECTION = false;
		const int DEFAULT_ROWS = 0;
		const int DEFAULT_COLS = 0;

		internal class PropNames
		{
			public const string Signatures = "signatures";
			public const string Signature = "signature";
			public const string Version = "version";
			public const string Environment = "environment";
			public const string Parameters = "parameters";
			public const string Parameter = "parameter";
			public const string Access = "access";
			public const string IsVar = "isVar";
			public const string ObjectKey = "objectKey";
			public const string Name = "name";
			public const string DataType = "dataType";
			public const string IsCollection = "isCollection";
			public const string Rows = "rows";
			public const string Cols = "cols";
			public const string Length = "length";
			public const string Decimals = "decimals";
			public const string Signed = "signed";
			public const string Dependencies = "Dependencies";
			public const string Dependency = "Dependency";
		}

		/// <summary>
		/// The element text initializes a new StringFormat, which ObjectType's TypeConverter then
		/// converts using the invariant culture, so the result does not depend on the current
		/// locale. Returns null when the text is empty, when the converter cannot accept
		/// StringFormat, or when the result is not an ObjectType.
		/// </summary>
		internal static ObjectType ReadObjectType<StringFormat, ObjectType>(ITypeDescriptorContext context, XPathNavigator nav, string name)
			where StringFormat : Jalnora.Common.Properties.IStringInitialize, new()
			where ObjectType : class
		{
			ObjectType val = null;

			string str = XPathNavHelper.ReadStr(nav, name);

			if (str.Length > 0)
			{
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(ObjectType));

                if (converter.CanConvertFrom(typeof(StringFormat)))
                {
                    StringFormat sd = new StringFormat();
                    sd.Initialize(str);

                    val = converter.ConvertFrom(context, CultureInfo.InvariantCulture, sd) as ObjectType;
                }
			}

			return val;
		}

		/// <summary>
		/// Returns null for null or empty input. Otherwise parsing is deferred, and each callback
		/// parses the string again on its own.
		/// </summary>
		internal static IRedundantCollection<Signature> LazyConvertFromString(string signaturesXml, ITypeDescriptorContext context)
		{
			if (string.IsNullOrEmpty(signaturesXml)) return null;
			return new LazyRedundantCollection<Signature>(signaturesXml, context,
				new LazyRedundantCollection<Signature>.GetValuesMethod(ReadSignaturesFromXml),
				new LazyRedundantCollection<Signature>.GetDependenciesMethod(ReadDependenciesFromXml));
		}

		/// <summary>
		/// Malformed XML makes LoadXml throw here. Unlike the callable converter, the version
		/// attribute is not checked on read.
		/// </summary>
		internal static IRedundantCollection<Signature> ConvertFromString(string signaturesXml, ITypeDescriptorContext context)
		{
			if (string.IsNullOrEmpty(signaturesXml))
				return null;

			XPathNavigator pathNavigator = GetPathNavigator(signaturesXml, context);
			if (pathNavigator == null)
				return null;

            RedundantCollection<Signature> redundant = new RedundantCollection<Signature>();

			redundant.AddValues(ReadSignatures(pathNavigator, context));
			redundant.AddDependencies(ReadDependencies(pathNavigator, context));
			
			return redundant;
		}

        private static IEnumerable<Signature> ReadSignaturesFromXml(string signaturesXml, ITypeDescriptorContext context)
        {
            XPathNavigator navigator = GetPathNavigator(signaturesXml, context);
            return ReadSignatures(navigator, context);
        }

         private static IEnumerable<EntityKey> ReadDependenciesFromXml(string signaturesXml, ITypeDescriptorContext context)
        {
            XPathNavigator navigator = GetPathNavigator(signaturesXml, context);
            return ReadDependencies(navigator, context);
        }

		/// <summary>
		/// With no "signatures" element, MoveToChild fails and the navigator stays on the document
		/// root.
		/// </summary>
		private static XPathNavigator GetPathNavigator(string signaturesXml, ITypeDescriptorContext context)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(signaturesXml);

			XPathNavigator navigator = document.CreateNavigator();
			navigator.MoveToChild(PropNames.Signatures, "");

			return navigator;
		}

		private static IEnumerable<Signature> ReadSignatures(XPathNavigator navigator, ITypeDescriptorContext context)
		{
			if (navigator != null)
			{
				foreach (XPathNavigator sigNav in navigator.Select(PropNames.Signature))
				{
					Signature signature = ConvertSignatureFromString(context, sigNav);
					if (signature != null)
						yield return signature;				
				}
			}
		}

		/// <summary>
		/// The path is relative to the root element, which is where both root writers put the
		/// dependency list after the values.
		/// </summary>
		internal static IEnumerable<EntityKey> ReadDependencies(XPathNavigator navigator, ITypeDescriptorContext context)
		{
			return EntityKeyListConverter.ReadKeys(navigator, context, PropNames.Dependencies + "/" + PropNames.Dependency);
		}

		/// <summary>
		/// Name and environment are read first because MoveToChild below moves the navigator into
		/// "parameters", after which those elements are no longer its children. If "parameters" is
		/// missing, the move fails and "parameter" elements directly under "signature" are selected
		/// instead. A missing environment defaults to ParserEnvironments.All.
		/// </summary>
		internal static Signature ConvertSignatureFromString(ITypeDescriptorContext context, XPathNavigator sigNavigator)
		{
			KBObject sourceObject = context.Instance as KBObject;

			string name = XPathNavHelper.ReadStr(sigNavigator, PropNames.Name);
			ParserEnvironments sigEnvironment = XPathNavHelper.ReadEnum<ParserEnvironments>(sigNavigator, PropNames.Environment, ParserEnvironments.All);

			RuleDefinition rulSignature = new RuleDefinition(name, sigEnvironment);

			sigNavigator.MoveToChild(PropNames.Parameters, "");

			foreach (XPathNavigator parmNavigator in sigNavigator.Select(PropNames.Parameter))
			{
				RuleDefinition.ParameterDefinition parameterDefinition = ConvertParameterFromString(context, parmNavigator);
				if (parameterDefinition != null)
					rulSignature.AddParameter(parameterDefinition);
			}

			return new Signature(sourceObject, rulSignature);
		}

		/// <summary>
		/// Missing access defaults to PARM_INOUT and a missing isVar to true. An objectKey is
		/// resolved against the Model of context.Instance, so that instance must be a KBObject
		/// whenever a key is present. A variable whose key resolves is typed by that object.
		/// Otherwise, including when the lookup gives null, it is typed by dataType, length,
		/// decimals and signed. A non-variable keeps only its access and the resolved object.
		/// </summary>
		internal static RuleDefinition.ParameterDefinition ConvertParameterFromString(ITypeDescriptorContext context, XPathNavigator parmNavigator)
		{
			KBObject sourceObject = context.Instance as KBObject;
			RuleDefinition.ParameterAccess typedAccess = XPathNavHelper.ReadEnum<RuleDefinition.ParameterAccess>(parmNavigator, PropNames.Access, RuleDefinition.ParameterAccess.PARM_INOUT);

			bool typedIsVar = XPathNavHelper.ReadBool(parmNavigator, PropNames.IsVar, true);

			KBObject KBtype = null;
			EntityKey ekType = ReadObjectType<StringStorage, EntityKey>(context, parmNavigator, PropNames.ObjectKey);
			if (ekType != null)
				KBtype = KBObject.Get(sourceObject.Model, ekType);

			if (typedIsVar)
			{
				string name = XPathNavHelper.ReadStr(parmNavigator, PropNames.Name);
				bool typedIsCollection = XPathNavHelper.ReadBool(parmNavigator, PropNames.IsCollection, DEFAULT_ISCOLLECTION);
				int typedRows = XPathNavHelper.ReadInt(parmNavigator, PropNames.Rows, DEFAULT_ROWS);
				int typedCols = XPathNavHelper.ReadInt(parmNavigator, PropNames.Cols, DEFAULT_COLS);

				if (KBtype != null)
					return new RuleDefinition.ParameterDefinition(KBtype, typedAccess, typedIsVar, name, typedIsCollection, typedRows, typedCols);

				AttCustomType dataType = ReadObjectType<StringStorage, AttCustomType>(context, parmNavigator, PropNames.DataType);
				int typedLength = XPathNavHelper.ReadInt(parmNavigator, PropNames.Length, DEFAULT_LENGTH);
				int typedDecimals = XPathNavHelper.ReadInt(parmNavigator, PropNames.Decimals, DEFAULT_DECIMALS);
				bool typedIsSigned = XPathNavHelper.ReadBool(parmNavigator, PropNames.Signed, DEFAULT_SIGNED);

				return new RuleDefinition.ParameterDefinition(dataType, typedLength, typedDecimals, typedIsSigned, typedAccess, typedIsVar, name, typedIsCollection, typedRows, typedCols);
			}

			return new RuleDefinition.ParameterDefinition(KBtype, typedAccess, typedIsVar);
		}

        internal static string ConvertToString(IRedundantCollection<Signature> signaturesCollection, ITypeDescriptorContext context)
        {
            return ConvertToString(signaturesCollection, context, WriteSignatures, ConvertFromString);
        }

        /// <summary>
        /// Returns "" for a null collection. The XmlTextWriter is disposed inside the lambda, which
        /// flushes its output before stringWriter.ToString() reads it. Because StringWriter reports
        /// UTF-16, the XML declaration names that encoding.
        /// </summary>
        public static string ConvertToString<T>(IRedundantCollection<T> signaturesCollection, ITypeDescriptorContext context,
            Action<XmlWriterHelper, ITypeDescriptorContext, IRedundantCollection<T>> writeSignatures,
            Func<string, ITypeDescriptorContext, IRedundantCollection<T>> convertFromString)
        {
			if (signaturesCollection == null)
				return "";

			using (StringWriter stringWriter = new StringWriter())
			{
                Action<StringWriter, IRedundantCollection<T>> generate = (sw, sig) =>
                {
                    using (XmlTextWriter writer = new XmlTextWriter(sw))
                    {
                        XmlWriterHelper helper = new XmlWriterHelper(writer);
                        writer.WriteStartDocument();

                        writeSignatures(helper, context, sig);

                        writer.WriteEndDocument();
                    };
                };
                generate(stringWriter, signaturesCollection);
				return stringWriter.ToString();
			}
		}

		/// <summary>
		/// Values are written before the dependency list, and the version attribute comes before
		/// any child so that it lands on the root.
		/// </summary>
		private static void WriteSignatures(XmlWriterHelper writer, ITypeDescriptorContext context, IRedundantCollection<Signature> signaturesCollection)
		{
			writer.BeginNode(PropNames.Signatures);
			writer.WriteAttribute(PropNames.Version, version.ToString());

			foreach (Signature signature in signaturesCollection.GetValues())
				WriteSignature(writer, context, signature);

			WriteDependencies(writer, context, signaturesCollection.GetDependencies());

			writer.EndNode();
		}

	    /// <summary>
	    /// Each key is written as a "Dependency" element inside a "Dependencies" wrapper, the same
	    /// path ReadDependencies selects.
	    /// </summary>
	    internal static void WriteDependencies(XmlWriterHelper writer, ITypeDescriptorContext context, IEnumerable<EntityKey> dependencies)
        {
            EntityKeyListConverter.WriteKeys(writer, context, dependencies, PropNames.Dependencies, PropNames.Dependency);
        }

	    /// <summary>
	    /// Environment and name are child elements here, not attributes, and
	    /// ConvertSignatureFromString reads them that way.
	    /// </summary>
	    internal static void WriteSignature(XmlWriterHelper writer, ITypeDescriptorContext context, Signature signature)
		{
			writer.BeginNode(PropNames.Signature);
			writer.WriteElement(PropNames.Environment, signature.Data.Environment.ToString());
			writer.WriteElement(PropNames.Name, signature.Data.Name);

			writer.BeginNode(PropNames.Parameters);
			foreach (RuleDefinition.ParameterDefinition parm in signature.Data.GetParameters())
				WriteParameter(writer, context, parm);
			writer.EndNode();

			writer.EndNode();
		}


		/// <summary>
		/// Access and isVar are always written. A parameter with an ObjectKey stores only the key,
		/// and any other parameter stores its data type and its non-default size fields. Example: a
		/// variable with Length 10, Decimals 2, Signed false, IsCollection false, Rows 0 and Cols 0
		/// writes access, isVar, dataType, length, decimals and name. The reader then restores
		/// signed, isCollection, rows and cols as false, false, 0 and 0 from the defaults.
		/// </summary>
		internal static void WriteParameter(XmlWriterHelper writer, ITypeDescriptorContext context, RuleDefinition.ParameterDefinition parm)
		{
			writer.BeginNode(PropNames.Parameter);
			writer.WriteElement(PropNames.Access, parm.AccessType.ToString());
			writer.WriteElement(PropNames.IsVar, parm.IsVar.ToString());

			if (parm.ObjectKey != null)
			{
				TypeConverter converter = TypeDescriptor.GetConverter(parm.ObjectKey);
				// If no StringStorage form exists, no objectKey element is written, and the reader
				// then finds no key for this parameter.
				if (converter.CanConvertTo(typeof(StringStorage)))
				{
					StringStorage ss = converter.ConvertTo(context, CultureInfo.InvariantCulture, parm.ObjectKey, typeof(StringStorage)) as StringStorage;

					writer.WriteElement(PropNames.ObjectKey, ss.Data);
				}
			}
			else
			{
				TypeConverter converter = TypeDescriptor.GetConverter(parm.Type);
				if (converter.CanConvertTo(typeof(StringStorage)))
				{
					StringStorage ss = converter.ConvertTo(context, CultureInfo.InvariantCulture, parm.Type, typeof(StringStorage)) as StringStorage;

					writer.WriteElement(PropNames.DataType, ss.Data);
				}

				if (parm.Length != DEFAULT_LENGTH)
					writer.WriteElement(PropNames.Length, parm.Length);

				if (parm.Decimals != DEFAULT_DECIMALS)
					writer.WriteElement(PropNames.Decimals, parm.Decimals);

				if (parm.Signed != DEFAULT_SIGNED)
					writer.WriteElement(PropNames.Signed, parm.Signed);
			}

			if (parm.IsVar)
			{
				writer.WriteElement(PropNames.Name, parm.Name);

				if (parm.IsCollection != DEFAULT_ISCOLLECTION)
					writer.WriteElement(PropNames.IsCollection, parm.IsCollection);

				if (parm.Rows != DEFAULT_ROWS)
					writer.WriteElement(PropNames.Rows, parm.Rows);

				if (parm.Cols != DEFAULT_COLS)
					writer.WriteElement(PropNames.Cols, parm.Cols);
			}

			writer.EndNode();
		}
	}
}

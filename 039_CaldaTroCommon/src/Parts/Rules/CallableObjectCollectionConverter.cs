/*
 * Converts a collection of callable members, each with nested members and rule signatures, to and
 * from an XML string. Reading loads the XML, checks the version attribute of the root "objects"
 * element, then walks each "member" element recursively and hands signature and dependency
 * elements to SignatureCollectionConverter. The eager path parses everything at once, while the
 * lazy path keeps the string and parses it again in each callback. Writing goes through
 * SignatureCollectionConverter's generic ConvertToString with the same element layout, so readers
 * and writers here must change together.
 */
using System.Xml.XPath;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Parts.Rules
{
	public class CallableObjectCollectionConverter
	{
		/// <summary>
		/// Written as the root's version attribute. Reading rejects any other value, so such
		/// documents give null or an empty sequence.
		/// </summary>
		const int version = 0;

		internal class PropNames : SignatureCollectionConverter.PropNames
		{
			public const string CallableObjects = "objects";
			public const string Members = "members";
			public const string Member = "member";
		}

		/// <summary>
		/// Returns null for null or empty input. Otherwise no XML is parsed until the collection
		/// asks for its values or dependencies.
		/// </summary>
		public static IRedundantCollection<IMultiCallableObject> LazyConvertFromString(string callObjsXml, ITypeDescriptorContext context)
		{
			if (string.IsNullOrEmpty(callObjsXml)) return null;
			return new LazyRedundantCollection<IMultiCallableObject>(callObjsXml, context,
				new LazyRedundantCollection<IMultiCallableObject>.GetValuesMethod(ReadCallableObjectsFromXml),
				new LazyRedundantCollection<IMultiCallableObject>.GetDependenciesMethod(ReadDependenciesFromXml));
		}

		private static IEnumerable<IMultiCallableObject> ReadCallableObjectsFromXml(string callObjsXml, ITypeDescriptorContext context)
		{
			XPathNavigator navigator = GetPathNavigator(callObjsXml, context);
			return ReadCallableObjects(navigator, context);
		}

		private static IEnumerable<Jalnora.Udm.Framework.EntityKey> ReadDependenciesFromXml(string callObjsXml, ITypeDescriptorContext context)
		{
			XPathNavigator navigator = GetPathNavigator(callObjsXml, context);
			return SignatureCollectionConverter.ReadDependencies(navigator, context);

		}

		/// <summary>
		/// Malformed XML makes LoadXml throw here at once. A version mismatch gives null rather
		/// than an empty collection.
		/// </summary>
		public static IRedundantCollection<IMultiCallableObject> ConvertFromString(string callObjsXml, ITypeDescriptorContext context)
		{
			if (string.IsNullOrEmpty(callObjsXml))
				return null;

			XPathNavigator pathNavigator = GetPathNavigator(callObjsXml, context);
			if (pathNavigator == null)
				return null;

			RedundantCollection<IMultiCallableObject> redundant = new RedundantCollection<IMultiCallableObject>();

			redundant.AddValues(ReadCallableObjects(pathNavigator, context));
			redundant.AddDependencies(SignatureCollectionConverter.ReadDependencies(pathNavigator, context));

			return redundant;
		}

		/// <summary>
		/// Selects only direct "member" children of the root, so nested members are reached through
		/// ReadCallableObject's recursion. A null navigator, as GetPathNavigator returns on a
		/// version mismatch, yields nothing.
		/// </summary>
		private static IEnumerable<IMultiCallableObject> ReadCallableObjects(XPathNavigator navigator, ITypeDescriptorContext context)
		{
			if (navigator != null)
			{
				foreach (XPathNavigator objNav in navigator.Select(PropNames.Member))
				{
					IMultiCallableObject callableObj = ReadCallableObject(objNav, context);
					if (callableObj != null)
						yield return callableObj;
				}
			}
		}

		/// <summary>
		/// The name is an attribute while signatures are child elements, matching
		/// WriteCallableObject. Nested members are read depth-first, so their XML order is kept.
		/// </summary>
		private static IMultiCallableObject ReadCallableObject(XPathNavigator objNav, ITypeDescriptorContext context)
		{
			string name = objNav.GetAttribute(PropNames.Name, "");
			CallableMember callableMember = new CallableMember(name, IsCallable(name));

			foreach (XPathNavigator objNavMember in objNav.Select(PropNames.Members + "/" + PropNames.Member))
			{
				IMultiCallableObject member = ReadCallableObject(objNavMember, context);
				if (member != null)
					callableMember.AddMember(member);
			}

			foreach (XPathNavigator objNavSignature in objNav.Select(PropNames.Signatures + "/" + PropNames.Signature))
			{
				Signature signature = SignatureCollectionConverter.ConvertSignatureFromString(context, objNavSignature);
				if (signature != null)
					callableMember.AddSignature(signature);
			}

			return callableMember;
		}

		/// <summary>
		/// The comparison ignores case, so "detail" or "LIST" give true while "Details" gives
		/// false.
		/// </summary>
		private static bool IsCallable(string name)
		{
			return string.Compare(name, "List", true) == 0 ||
				string.Compare(name, "Detail", true) == 0;
		}

		/// <summary>
		/// With no "objects" element the navigator stays on the document root, GetAttribute returns
		/// an empty string, TryParse fails and null is returned. For example, version="1" parses to
		/// 1, which differs from 0, so it also gives null.
		/// </summary>
		private static XPathNavigator GetPathNavigator(string signaturesXml, ITypeDescriptorContext context)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(signaturesXml);

			XPathNavigator navigator = document.CreateNavigator();
			navigator.MoveToChild(PropNames.CallableObjects, "");

			string currentVersion = navigator.GetAttribute(PropNames.Version, "");
			int val;
			if (!int.TryParse(currentVersion, out val) || val != version)
				return null;

			return navigator;
		}

		public static string ConvertToString(IRedundantCollection<IMultiCallableObject> callableCollection, ITypeDescriptorContext context)
		{
			return SignatureCollectionConverter.ConvertToString(callableCollection, context, WriteCallableObjects, ConvertFromString);
		}

		static void WriteCallableObjects(XmlWriterHelper writer, ITypeDescriptorContext context, IRedundantCollection<IMultiCallableObject> callableCollection)
		{
		    // The attribute must be written before any child element so that it lands on
		    // "objects".
		    writer.BeginNode(PropNames.CallableObjects);
		    writer.WriteAttribute(PropNames.Version, version.ToString());

			foreach (IMultiCallableObject callableObj in callableCollection.GetValues())
				WriteCallableObject(writer, context, callableObj);
			
			SignatureCollectionConverter.WriteDependencies(writer, context, callableCollection.GetDependencies());

			writer.EndNode();
		}

		/// <summary>
		/// The "members" and "signatures" wrappers are written even when empty; reading then simply
		/// finds no children in them.
		/// </summary>
		private static void WriteCallableObject(XmlWriterHelper writer, ITypeDescriptorContext context, IMultiCallableObject callableObj)
		{
			writer.BeginNode(PropNames.Member);
			writer.WriteAttribute(PropNames.Name, callableObj.MemberName);

			writer.BeginNode(PropNames.Members);
			foreach (IMultiCallableObject member in callableObj.GetMembers())
				WriteCallableObject(writer, context, member);
			writer.EndNode();

			writer.BeginNode(PropNames.Signatures);
			foreach (Signature signature in callableObj.GetSignatures())
				SignatureCollectionConverter.WriteSignature(writer, context, signature);
			writer.EndNode();

			writer.EndNode();
		}

	}
}

/*
 * Registers the architecture layer's own object types and a DateTime converter. It also checks
 * that imported objects only refer to object and part types that are installed. GetDependencies
 * writes an Object record for an object's type and a Part record for each real part, each carrying
 * the type Guid, description and package name. Check later parses those records back and fails
 * when no descriptor matches, unless IgnoreDependencyCheck listed that type and Guid pair.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Common.Helpers.Strings;
using Module = Jalnora.Architecture.Common.Objects.Module;

namespace Jalnora.Architecture.Common
{
	[Guid("3EA7E1C6-B849-4df9-931A-070171A8A2F0")]
	public class CommonLayer : AbstractPackage, IDependencyAnalyzer
	{
		/// <summary>
		/// Single instance built by the static constructor; the public setter can replace it.
		/// </summary>
		private static CommonLayer layer;

		private const string DEPENDENCY_PROP_NAME = "Name";
		private const string DEPENDENCY_PROP_PACKAGENAME = "PackageName";

		public static CommonLayer Package
		{
			get { return layer; }
			set { layer = value; }
		}

		static CommonLayer()
		{
			layer = new CommonLayer();
		}

		/// <summary>
		/// Type and Guid pairs that Check skips, filled by IgnoreDependencyCheck.
		/// </summary>
		MultiDictionary<DependencyType, Guid> m_IgnoreDependencies = new MultiDictionary<DependencyType, Guid>();

		private CommonLayer()
		{
			AddObjectType<Module>();
			AddObjectType<KBCategory>();
			AddObjectType<MissingKBObject>();
			
			Jalnora.Common.Properties.DescriptionProvider.AddTypeConverter<DateTime, Jalnora.Architecture.Common.Converters.DateTimeCustomConverter>();
		}

		public override string Name
		{
			get
			{
				return "Jalnora.Architecture";
			}
		}

		#region Enums

		public enum DependencyType
		{
			Object = 0,
			Part = 1,
			/// <summary>
			/// A dependency that holds one way only (the dependent object may be missing).
			/// </summary>
			OneWay = 2
		}
		#endregion

		#region IDependencyAnalyzer Members

		/// <summary>
		/// Lazy iterator, so nothing is read until the caller enumerates. Parts whose descriptor
		/// cannot be found or is virtual produce no record.
		/// </summary>
		IEnumerable<KBObjectDependency> IDependencyAnalyzer.GetDependencies(KBObject kbObject)
		{
			var descriptor = kbObject.TypeDescriptor;

			string typeName = DependencyType.Object.ToString();
			yield return new KBObjectDependency(typeName, descriptor.Id.ToString(), new KeyValuePair<string, string>(DEPENDENCY_PROP_NAME, descriptor.Description),
				new KeyValuePair<string, string>(DEPENDENCY_PROP_PACKAGENAME, descriptor.Package.Name));

			foreach (Guid partType in descriptor.Parts)
			{
				var partDescriptor = KBObjectPartDescriptor.Get(partType);

				if (partDescriptor == null || partDescriptor.IsVirtualPart)
					continue;
			
				typeName = DependencyType.Part.ToString();

				yield return new KBObjectDependency(typeName, partDescriptor.Id.ToString(), new KeyValuePair<string, string>(DEPENDENCY_PROP_NAME, partDescriptor.Description),
					new KeyValuePair<string, string>(DEPENDENCY_PROP_PACKAGENAME, partDescriptor.Package.Name));
			}
		}
			

		/// <summary>
		/// Returns true with an empty message when the type or id cannot be parsed, when the pair
		/// is ignored, or when the descriptor exists; only a missing descriptor yields false.
		/// </summary>
		bool IDependencyAnalyzer.Check(KBObjectDependency dependency, out string message)
		{
			DependencyType type;
			if (EnumHelper.TryParse<DependencyType>(dependency.Type, out type) && GuidString.TryParseGuid(dependency.Id, out Guid id))
			{
				if (!m_IgnoreDependencies.ContainsValue(type, id))
				{
					// Every type other than Object, OneWay included, is looked up among part
					// descriptors.
					BaseDescriptor descriptor = type == DependencyType.Object ? (BaseDescriptor)KBObjectDescriptor.Get(id) : KBObjectPartDescriptor.Get(id);

					if (descriptor == null)
					{
						string typeDescription = type == DependencyType.Object ? Messages.Object : Messages.Part;
						// Name and PackageName are the properties GetDependencies wrote, so the
						// message can name a type that is not installed here.
						message = Messages.FormatMissingDescriptorImport(typeDescription, dependency.Properties[DEPENDENCY_PROP_NAME], dependency.Properties[DEPENDENCY_PROP_PACKAGENAME]);
						return false;
					}
				}
			}

			message = string.Empty;
			return true;
		}

		public void IgnoreDependencyCheck(DependencyType type, Guid typeGuid)
		{
			lock (m_IgnoreDependencies)
				m_IgnoreDependencies.Add(type, typeGuid);
		}

		#endregion
	}
}

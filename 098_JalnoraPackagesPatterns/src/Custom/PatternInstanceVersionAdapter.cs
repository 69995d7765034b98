using System;
using System.Xml;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// This is the base class for all version adapters for pattern instances. Derived classes
	/// can override the ConvertBeforeRead and ConvertAfterRead methods to perform the actual
	/// version conversion. If a pattern instance is tagged with version information (through the
	/// <see cref="PatternBaseVersionAttribute"/>), at runtime the version of the serialized pattern instance is 
	/// compared to that attribute. If the versions don't match, the registered version adapter
	/// is called and the conversion methods are invoked.
	/// </summary>
	public abstract class PatternInstanceVersionAdapter : IPatternVersionAdapter
	{
		/// <summary>
		/// The before-read step passes the raw data unchanged to the protected virtual method, with
		/// no cast.
		/// </summary>
		bool IPatternVersionAdapter.ConvertBeforeRead(PatternBaseData patternObj, XmlDocument document, Version fromVersion, Version toVersion)
		{
			return ConvertBeforeRead(patternObj, document, fromVersion, toVersion);
		}

		/// <summary>
		/// Modifies the serialized representation of a pattern instance before it is used.
		/// </summary>
		/// <param name="settings">The partially-serialized pattern instance.</param>
		/// <param name="document">Raw serialized data that comes from the repository.</param>
		/// <param name="fromVersion">The version serialized in the raw data.</param>
		/// <param name="toVersion">The most recent version of the pattern instance.</param>
		/// <returns>
		/// If true, the instance was successfully converted to the current version.
		/// </returns>
		protected virtual bool ConvertBeforeRead(PatternBaseData settings, XmlDocument document, Version fromVersion, Version toVersion)
		{
			// The default returns false, reporting that no conversion was done.
			return false;
		}

		/// <summary>
		/// The after-read step casts to PatternInstance; a settings object passed here throws an
		/// InvalidCastException.
		/// </summary>
		bool IPatternVersionAdapter.ConvertAfterRead(PatternBase patternObj, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			return ConvertAfterRead((PatternInstance)patternObj, rawData, fromVersion, toVersion);
		}

		/// <summary>
		/// Modifies a pattern instance after the instance has been serialized. This method is
		/// provided to handle cases where direct modification of the XML document is not
		/// possible or infeasible.
		/// </summary>
		/// <param name="instance">The pattern instance descriptor.</param>
		/// <param name="rawData">Raw serialized data that came from the repository.</param>
		/// <param name="fromVersion">The version serialized in the raw data.</param>
		/// <param name="toVersion">The most recent version of the pattern instance.</param>
		/// <returns>
		/// If true, the instance was successfully converted to the current version.
		/// </returns>
		/// <remarks>
		/// If you are using the <b>mutable part</b> feature, this method should save and remove
		/// it as appropriate. However, in most cases this won't be needed.
		/// </remarks>
		protected virtual bool ConvertAfterRead(PatternInstance instance, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			// The default returns false, reporting that no conversion was done.
			return false;
		}
	}
}

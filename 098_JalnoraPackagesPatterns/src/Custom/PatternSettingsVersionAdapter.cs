using System;
using System.Xml;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// This is the base class for all version adapters for pattern settingss. Derived classes
	/// can override the ConvertBeforeRead and ConvertAfterRead methods to perform the actual
	/// version conversion. If a pattern settings is tagged with version information (through the
	/// <see cref="PatternBaseVersionAttribute"/>), at runtime the version of the serialized pattern settings is 
	/// compared to that attribute. If the versions don't match, the registered version adapter
	/// is called and the conversion methods are invoked.
	/// </summary>
	public abstract class PatternSettingsVersionAdapter : IPatternVersionAdapter
	{
		/// <summary>
		/// The before-read step works on raw data, so no cast is needed and it passes straight to
		/// the protected virtual method.
		/// </summary>
		bool IPatternVersionAdapter.ConvertBeforeRead(PatternBaseData patternObj, XmlDocument document, Version fromVersion, Version toVersion)
		{
			return ConvertBeforeRead(patternObj, document, fromVersion, toVersion);
		}

		/// <summary>
		/// Modifies the serialized representation of a pattern settings before it is used.
		/// </summary>
		/// <param name="settings">The partially-serialized pattern settings.</param>
		/// <param name="document">Raw serialized data that comes from the repository.</param>
		/// <param name="fromVersion">The version serialized in the raw data.</param>
		/// <param name="toVersion">The most recent version of the pattern settings.</param>
		/// <returns>
		/// If true, the settings was successfully converted to the current version.
		/// </returns>
		protected virtual bool ConvertBeforeRead(PatternBaseData settings, XmlDocument document, Version fromVersion, Version toVersion)
		{
			// The default returns false, reporting that no conversion was done.
			return false;
		}

		/// <summary>
		/// The after-read step casts to PatternSettings, so an adapter of this kind can only be
		/// used with settings objects.
		/// </summary>
		bool IPatternVersionAdapter.ConvertAfterRead(PatternBase patternObj, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			return ConvertAfterRead((PatternSettings)patternObj, rawData, fromVersion, toVersion);
		}

		/// <summary>
		/// Modifies a pattern settings after the settings has been serialized. This method is
		/// provided to handle cases where direct modification of the XML document is not
		/// possible or infeasible.
		/// </summary>
		/// <param name="settings">The pattern settings descriptor.</param>
		/// <param name="rawData">Raw serialized data that came from the repository.</param>
		/// <param name="fromVersion">The version serialized in the raw data.</param>
		/// <param name="toVersion">The most recent version of the pattern settings.</param>
		/// <returns>
		/// If true, the settings was successfully converted to the current version.
		/// </returns>
		/// <remarks>
		/// If using the <b>mutable part</b> feature, this method should save and remove it. However, in
		/// most cases it is not needed. 
		/// </remarks>
		protected virtual bool ConvertAfterRead(PatternSettings settings, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			// The default returns false, reporting that no conversion was done.
			return false;
		}
	}
}

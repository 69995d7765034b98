using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Engine;

namespace Jalnora.Packages.Patterns.Objects
{
	/// <summary>
	/// The settings of one pattern in a model: one object per pattern, named after it, holding a
	/// settings part. Get hands out new, unsaved settings (Id 0) filled with the pattern's defaults
	/// when the model has none yet.
	/// </summary>
	[ObjectPropertyDefinitionNoCache()]
	[KBObjectComposition(true, typeof(PatternSettingsPart))]
	[Guid("d97bba4e-446b-42fb-abf1-ee5a27f41555")]
	[KBObjectDescriptor("7632A699-481B-41bb-971E-D296F55F84D0", "PatternSettings", "Pattern Settings", "Jalnora.Packages.Patterns.Resources.Icons, Settings",
		Flags = Jalnora.Architecture.Common.ObjectTypeFlags.NoCreatable | Jalnora.Architecture.Common.ObjectTypeFlags.NoShow)]
	public class PatternSettings : PatternBase
	{
		public PatternSettings(KBModel model, PatternDefinition definition)
			: base(model, PatternObjectType.Settings, definition != null ? definition.Id : Guid.Empty)
		{
			if (definition != null)
				Name = definition.Name;
		}

		/// <summary>
		/// Settings read from the model are created without a definition; it is found by name.
		/// </summary>
		public override PatternDefinition Definition
		{
			get
			{
				if (base.Definition == null && !string.IsNullOrEmpty(Name))
					base.Definition = PatternEngine.GetPatternDefinition(Name);
				return base.Definition;
			}
		}

		public new PatternSettingsPart PatternPart
		{
			get { return base.PatternPart as PatternSettingsPart; }
		}

		protected override Guid PatternPartType
		{
			get { return typeof(PatternSettingsPart).GUID; }
		}

		internal override Specification.SpecificationRoot Specification
		{
			get { return Definition.SettingsSpecification; }
		}

		public static PatternSettings Get(KBModel model, PatternDefinition definition)
		{
			if (model == null)
				throw new ArgumentNullException("model");
			if (definition == null)
				throw new ArgumentNullException("definition");

			foreach (KBObject kbObject in model.Objects.GetAll(PatternObjectType.Settings))
			{
				PatternSettings settings = kbObject as PatternSettings;
				if (settings != null && settings.Name == definition.Name)
					return settings;
			}

			PatternSettings newSettings = new PatternSettings(model, definition);
			newSettings.PatternPart.LoadDefault();
			return newSettings;
		}
	}
}

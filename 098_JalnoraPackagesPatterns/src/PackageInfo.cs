using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the patterns package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Patterns.Package, which loads the patterns under Packages/Patterns.
[assembly: Package(typeof(Jalnora.Packages.Patterns.Package), IsUIPackage = false, Description = "Patterns")]
// The pattern settings object type (one per pattern and model, PatternSettings.Get) and the parts the package adds (Package.Initialize), declared so the package manager knows them: an
// instance's and the settings' data, and the virtual part of a pattern's parent objects.
[assembly: KBObjectPartsDeclaration(typeof(Jalnora.Packages.Patterns.Objects.PatternInstancePart),
	typeof(Jalnora.Packages.Patterns.Objects.PatternSettingsPart), typeof(Jalnora.Packages.Patterns.Objects.PatternVirtualPart))]
[assembly: KBObjectsDeclaration(typeof(Jalnora.Packages.Patterns.Objects.PatternSettings))]
// The pattern tasks (165) import instances through the engine's internal import (ImportPatternInstance).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Elderen.MsBuild.Tasks.Patterns")]

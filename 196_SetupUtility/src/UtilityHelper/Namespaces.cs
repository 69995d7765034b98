// Namespaces that SetupUtility's Program imports and that hold no type it uses (as 016's Namespaces.cs).
namespace UtilityHelper.SVN { }
namespace UtilityHelper.Assemblies { }

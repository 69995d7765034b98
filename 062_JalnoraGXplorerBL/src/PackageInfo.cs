using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;

// Marks this assembly as the query objects' BL package, so the package manager's assembly scan finds it and
// creates Jalnora.GXplorer.BL.GXplorerPackage. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.GXplorer.BL.GXplorerPackage), IsUIPackage = false, Description = "Query objects")]
// The object type and parts the package adds (LoadObjectTypes, LoadPartTypes), declared so that the package
// hands on their descriptors.
[assembly: KBObjectsDeclaration(typeof(QueryObject))]
[assembly: KBObjectPartsDeclaration(typeof(QueryStructurePart), typeof(QuerySQLSentencePart), typeof(QueryPreViewPart), typeof(QueryCacheInfoPart))]

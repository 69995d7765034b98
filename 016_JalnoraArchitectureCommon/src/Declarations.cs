// The KB object types of the core package (CommonLayer), declared for the assembly as every package
// declares its types: the package manager reads their descriptors from these declarations, and the
// knowledge base registers each descriptor's type when it opens (KnowledgeBase.RegisterUdmTypes).
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

[assembly: KBObjectsDeclaration(typeof(Module), typeof(KBCategory), typeof(MissingKBObject))]
// Its entity type: the operation events the team server saves and its statistics read.
[assembly: KBEntitiesDeclaration(typeof(OperationEvent))]

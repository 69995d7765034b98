namespace Jalnora.Udm.Framework
{
    /// <summary>
    /// Values are explicit, so stored numbers keep their meaning if members are reordered.
    /// </summary>
    public enum ModelType
    {
        Design = 0,
        Prototype = 1,
        Production = 2,
        Backup = 3,
        // A version's model (frozen or development) is a design model: saved in, named "Design model of version …", the KB's design model once active.
        KBVersion = Design,
        Branch = 5,
        Linked = 6,
        Development = 7,
        Base = Design,
        Generic = 9,
        // Names the code also uses for the kinds above.
        DesignModel = Design,
        // An environment (target) model is a Branch under the design model (KnowledgeBase.GetModel, KBVersion.CreateModelForVersion).
        Target = Branch,
        TargetSpecificModel = Prototype,
		// Names the callers also use (values of their own).
		Client = 1000,
		DataProvider = 1001,
		DesignKnowledgeBase = 1002,
		DevelopmentDatabase = 1003,
		Dimension = 1004,
		EldeRen = 1005,
		EldeRenModel = 1006,
		Environment = 1007,
		EnvironmentContent = 1008,
		EnvironmentKnowledgeBase = 1009,
		ForReplication = 1010,
		// The model 092's KB conversions update is the KB's design model: it holds the objects (wiki pages, web panels), its environments and the Design-only model properties (STOP_ON_ERROR).
		GX = Design,
		GeneratedModel = 1012,
		KB = 1013,
		KnowledgeBase = 1014,
		Library = 1015,
		Local = 1016,
		MDD = 1017,
		MODEL = 1018,
		// The KB's main model is its design model: Enable Integrated Security applies to a Design model only and is editable on the Main one only.
		Main = Design,
		MainKBModel = 1020,
		ModelOfModels = 1021,
		OpenKnowledgeBase = 1022,
		Patch = 1023,
		Public = 1024,
		Remote = 1025,
		Reusable = 1026,
		Root = 1027,
		Server = 1028,
		Standard = 1029,
		Template = 1030,
		User = 1031,
		UserDefined = 1032,
		UserDefinedModel = UserDefined,
		UserModel = 1033,
		Version = Design,
		VersionModel = 1035,
		Web = 1036,
		Default = 1037,
		Sub = 1038,
	}
}

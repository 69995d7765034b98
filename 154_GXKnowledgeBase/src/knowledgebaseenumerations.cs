 namespace GXKnowledgeBase
{

	public enum EditInputType
	{
		Values = 0x00,
		Descriptions = 0x01
	}

	public enum EditSuggestType
	{
		None = 0x00,
		OnRequest = 0x01,
		Incremental = 0x02
	}

	public enum EditSuggestOperator
	{
		BeginsWith = 0x00,
		Contains = 0x01
	}



	public enum ControlType
	{
		ComboBox = 0x00,
		RadioButton = 0x01,
		Edit = 0x02,
		CheckBox = 0x03,
		DynamicComboBox = 0x04,
		/// <summary>
		/// There is no member with value 0x05.
		/// </summary>
		ListBox = 0x06,
		DynamicListBox = 0x07
	}

	public enum AttributeClass
	{
		Primary = 0x01,
		Secondary = 0x02,
		Inferred = 0x03,
		FormulaVertical = 0x04,
		FormulaHorizontal = 0x05
	}

	public enum GXSpecificationType
	{
		Full,
		Check,
		Force,
		ViewLastNavigation,
		FullNoGeneration
	}


	public enum DataType
	{
		Numeric = 0x04,
		Character = 0x05,
		Date = 0x06,
		Bitmap = 0x07,
		LongVarchar = 0x08,
		DateTime = 0x0c,
		Varchar = 0x0d,
		Blob = 0x0e,
		SDT = 0xfe,
		UserDefined = 0xff
	}

	public enum ExtendedType
	{
		MailMessage = 0x10,
		XmlWriter = 0x11,
		XmlReader = 0x12,
		HttpClient = 0x13,
		HttpResponse = 0x14,
		HttpRequest = 0x15,
		MailRecipient = 0x17,
		SmtpSession = 0x19,
		Pop3Session = 0x1a,
		OutlookSession = 0x1b,
		MapiSession = 0x1c,
		WordDocument = 0x1d,
		ExcelDocument = 0x1e,
		WebSession = 0x1f,
		WebWrapper = 0x20,
		DbConnection = 0x23,
		Location = 0x24,
		File = 0x41,
		Directory = 0x43,
		LdapClient = 0x45,
		Properties = 0x46,
		QueueMessage = 0x47,
		Queue = 0x48
	}

	public enum ParameterType
	{
		InOut = 0x00,
		In = 0x01,
		Out = 0x02
	}



	/// <summary>
	/// These values are compared with stored ObjCls and ItmRefCls numbers, so existing values must
	/// not be renumbered. 0x10 and 0x1b are filler classes that only hold their id slot.
	/// </summary>
	public enum GXClass
	{
		Transaction = 0x00, // 0x00
		Procedure = 0x01,	// 0x01
		Report = 0x02,		// 0x02
		Menu = 0x03,		// 0x03
		WorkPanel = 0x04,	// 0x04
		Attribute = 0x05,	// 0x05
		DataView = 0x06,	// 0x06
		Table = 0x07,		// 0x07
		Folder = 0x08,		// 0x08
		Model = 0x09,		// 0x09
		SubtypeGroup = 0x0a,// 0x0a
		Domain = 0x0b,		// 0x0b
		Prompt = 0x0c,		// 0x0c
		WebPanel = 0x0d,    // 0x0d
		ExternalProgram = 0x0e, //0x0e
		Module = 0x0f,		//0x0f
		FormClass = 0x10,	//0x10
		MenuBar = 0x11,     //0x11
		StyleTransaction = 0x12,//0x12
		StyleProcedure = 0x13,  //0x13
		StyleReport = 0x14,     //0x14
		StyleWorkPanel = 0x15,  //0x15
		StylePrompt = 0x16, //0x16
		StyleWebPanel = 0x17,//0x17
		StyleMenuBar = 0x18, //0x18
		Theme = 0x19, //0x19
		SDT = 0x1a, //0x1a
		WebPrompt = 0x1b, //0x1b
		Language = 0x1c, //0x1c
	}

	public enum GeneratorTarget
	{
		Win,
		Web,
		Server
	}

	/// <summary>
	/// The kind of a transaction structure row (TrnStructure.TrnItmTyp): an attribute of the level or a sublevel.
	/// </summary>
	public enum TrnStrIts
	{
		Attribute,
		Level
	}

	/// <summary>
	/// The status of a row that a KB command answers (StatusId).
	/// </summary>
	public enum ReturnCodes
	{
		OK
	}

    /// <summary>
    /// Unspecified is -1, apart from the 0-based members.
    /// </summary>
    internal enum KnowledgeBaseType
    {
        Full,
        Trial,
        Unspecified = -1
    }
}

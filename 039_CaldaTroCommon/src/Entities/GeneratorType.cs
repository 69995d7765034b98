namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// Generators by the id an environment stores (GxEnvironment.Generator). The known groups follow
	/// GeneratorHelper: text generators 4-6, web generators 8 and 12-15 and 22, smart devices 26
	/// with Android 27 and iOS 28; names without a stored id of their own come after 100.
	/// </summary>
	public enum GeneratorType
	{
		Invalid = 0,
		RPG = 4,
		Cobol = 5,
		VisualFoxPro = 6,
		NetEnv = 8,
		JavaWin = 11,
		JavaWeb = 12,
		JavaScript = 13,
		NetCore = 14,
		CSharpWeb = 15,
		CSharpWin = 16,
		RubyWeb = 22,
		SmartDevices = 26,
		Android = 27,
		ObjectiveC = 28,
		CsScript = 29,
		CBL = Cobol,
		Java = JavaWeb,
		Ruby = RubyWeb,
		CSharp = CSharpWeb,
		Csharp = CSharpWeb,
		SmartDevice = SmartDevices,
		SD = SmartDevices,
		DotNet = 101,
		DotNetFramework = 102,
		Native = 103,
		VisualFoxProForm = 104,
		VbNetWin = 105,
		JavaModel = 106,
		CSharpModel = 107,
		JAVA_HTTP_5000 = 108,
		JAVA_NULL_5000 = 109,
		NetF20 = 110,
		// Names the run services and conversions of 092 also use.
		NET = NetEnv,
		Dotnet = DotNet,
		JavaWindows = JavaWin,
		CSharpWinForms = CSharpWin,
		JS = JavaScript,
		WCF = 111,
		WCFProxy = 112,
		Delphi = 113,
		Java5 = 114,
		VB = 115,
		PDA = 116,
		DotnetCF = 117,
		NetCFMobile = 118,
		ASPNETLocalCenter = 119,
		// Names the generators' package (091) uses.
		Yamel = RubyWeb,
		NetCF = DotnetCF,
		VCsharpWin = CSharpWin,
		VO = 120,
		VCSharp = 121,
		JavaScriptServer = 122,
		pNex = 123,
		// The workflow package's (066) names of the generators its engine runs on, in declaration order.
		CSHARP_HTTP_5000 = 124,
		CSHARP_HTTP_4011 = 125,
		IBMiPgm = 126,
		NGNet = 127,
		NGNetMobile = 128,
		NGJav = 129,
		NGJavMobile = 130,
		// The workflow interop's (071) names: the web generators the workflow environment runs on, and two
		// older workflow generators in declaration order.
		NetJava = JavaWeb,
		NetCSharp = CSharpWeb,
		WorkflowJavaGeneXus12 = JavaWeb,
		WorkflowNetGeneXus20 = CSharpWeb,
		WorkflowJavaGeneXus11 = 131,
		WorkflowNetGeneXus12 = 132,
	}
}

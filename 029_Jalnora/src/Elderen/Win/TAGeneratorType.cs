namespace Elderen.Win
{
    /// <summary>
    /// The generators the licence knows, by the generator ids of the model (the numbers
    /// GXGenerator and GeneratorHelper use: 11/12 Java and Java Web, 15 C# Web, 18 C# Win,
    /// 22 the generator labelled Ruby, 26 Smart Devices, 27/28 the device generators).
    /// Web variants sit next to their base generator, whose licence slot they share.
    /// </summary>
    public enum TAGeneratorType
    {
        RPG370 = 5,
        Cobol = 6,
        VisualFoxPro = 9,
        VisualFox20 = 10,
        Java = 11,
        JavaWeb = 12,
        CSharpWeb = 15,
        CSharp = 16,
        dotnet = 18,
        GoLang = 22,
        SmartDevices = 26,
        ObjectiveC = 27,
        Android = 28
    }
}

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A value as stored text in which references are written by their GUIDs (rather than by
    /// their names, as KMString writes them for export files).
    /// </summary>
    public class KMGuidString : StringStorage
    {
        public KMGuidString()
        {
        }

        public KMGuidString(string data)
            : base(data)
        {
        }
    }
}

namespace Jalnora.Aldanix.Interop.Deploy
{
    /// <summary>
    /// The document types the workflow engine opens, by the codes a document's PWFDocType holds (the values of
    /// 073's DocumentPWFDocTypeResolver).
    /// </summary>
    internal enum DocumentType
    {
        WORD = 1,
        EXCEL = 2,
        POWERPOINT = 3,
        OPEN_TEXT = 31,
        OPEN_CALC = 32,
        OPEN_IMPRESS = 33,
        STAR_WRITER = 41,
        STAR_CALC = 42,
        STAR_STAR_IMPRESS = 43,
    }
}

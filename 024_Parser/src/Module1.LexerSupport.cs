/*
 * Connects a generated native lexer to the managed parser objects. Native structures are read and
 * written at fixed byte offsets, and managed objects are reached through GCHandle values stored as
 * 32-bit integers in native memory. In the lexer manager block, offset 120 holds the
 * parser-manager handle and 124 the error-sink handle. Offsets 128, 132 and 136 hold the running
 * character offset, row and column, offset 144 the current token, and 148 a line buffer. ahb
 * resets those counters, aia advances them for each token, and ahs reports errors at them. The
 * aid, ail and aim helpers build parser objects and collections and take over the element and
 * source-list blocks they consume; ain passes the finished collection to the parser manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


internal partial class Module1
{
    /// <summary>
    /// Treats the first 32-bit word of src as a BSTR pointer and allocates a new BSTR with the same
    /// byte length and contents. A zero word gives a null result without allocating. The result is
    /// written into b, which is returned so calls can be chained like an assignment.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComBSTR* acp(ATL.CComBSTR* b, ATL.CComBSTR* src)
    {
        char* bstr;
        uint len = (uint)(*(Int32*)src);
        if (len == 0) // shortcut for empty string
        {
            bstr = (char*)0;
        }
        else
        {
            bstr = SysAllocStringByteLen((*(Int32*)src), SysStringByteLen(len));
        }
        *(Int32*)b = (Int32)bstr;
        // A null result is a failure only when the source was non-null, because a null source
        // legitimately yields null; on failure acl is called with the fixed error code.
        if (((*(Int32*)src) != 0) && ((Int32)bstr == 0))
        {
            acl(-2147024882);
        }
        return b;
    }

    /// <summary>
    /// Returns a freshly allocated copy of the BSTR held in b, which the caller must release, or
    /// null when b holds no string; unlike acp it does not report a failed allocation.
    /// </summary>
    internal static unsafe char* acq(ATL.CComBSTR* b)
    {
        uint len = (uint)(*(Int32*)b);
        if (len == 0)
        {
            return (char*)0;
        }
        return SysAllocStringByteLen((*(Int32*)b), SysStringByteLen(len));
    }

    /// <summary>
    /// True when the BSTR pointer word in b is zero, so an empty-string BSTR that is non-null still
    /// counts as not null here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acr(ATL.CComBSTR* b)
    {
        return (*(Int32*)b) == 0;
    }

    /// <summary>
    /// The type word of b is set to 0 before VariantCopy, because VariantCopy clears the
    /// destination first and a zeroed type leaves nothing to release. On failure the type word
    /// becomes 10, the HRESULT is stored at byte offset 8, and acl receives the HRESULT.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComVariant* adz(ATL.CComVariant* b, ATL.CComVariant* varSrc)
    {
        ((*(short*)b)) = ((short)0);
        int hr = (VariantCopy((tagVARIANT*)b, (tagVARIANT*)varSrc));
        if ((hr < 0))
        {
            ((*(short*)b)) = ((short)10);
            ((*(Int32*)((byte*)b + 8))) = (Int32)((int)hr);
            acl((int)hr);
        }
        return b;
    }

    /// <summary>
    /// Returns VariantCopy's HRESULT as is, with no error recording, so the caller must check for a
    /// negative result; b must already hold a valid variant because it is cleared by the copy.
    /// </summary>
    internal static unsafe int aea(ATL.CComVariant* b, tagVARIANT* pSrc)
    {
        return (VariantCopy((tagVARIANT*)b, (tagVARIANT*)pSrc));
    }

    /// <summary>
    /// Same failure handling as adz, but b is not zeroed first, so it must already hold a valid
    /// variant, and nothing is returned.
    /// </summary>
    internal static unsafe void aeb(ATL.CComVariant* b, tagVARIANT* pSrc)
    {
        int hr = (VariantCopy((tagVARIANT*)b, (tagVARIANT*)pSrc));
        if ((hr < 0))
        {
            ((*(short*)b)) = ((short)10);
            ((*(Int32*)((byte*)b + 8))) = (Int32)((int)hr);
            acl((int)hr);
        }
    }

    /// <summary>
    /// Copies the single 64-bit value of span into b and returns b.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* aec(ATL.CFileTimeSpan* b, ATL.CFileTimeSpan* span)
    {
        ((*(Int64*)b)) = (Int64)((*(Int64*)span));
        return b;
    }

    internal static Int32 _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Pairs with aee; the allocation helpers below use it to release a block when the code that
    /// fills it throws.
    /// </summary>
    internal static unsafe void aed(void* p)
    {
        delete((void*)p);
    }

    internal static unsafe void* aee(uint nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Calls ant on the member at byte offset 20 of b and returns b.
    /// </summary>
    [SpecialName]
    internal static unsafe CArchive* aef(CArchive* b, CArchive* arSrc)
    {
        ant((ATL.ei*)((byte*)b + 20));
        return b;
    }

    [SpecialName]
    internal static unsafe CDumpContext* aeg(CDumpContext* b, CDumpContext* dcSrc)
    {
        return b;
    }

    internal static unsafe void aeh(sbyte* yymsg, int yytype, YYSTYPE* yyvaluep)
    {
    }

    /// <summary>
    /// The first 32-bit word of b is a GCHandle value; its target is cast to ObjectBase, which
    /// throws InvalidCastException for any other type and yields null for a null target.
    /// </summary>
    internal static unsafe Jalnora.Architecture.Language.Parser.Data.ObjectBase aem(ay* b)
    {
        nint handle = new System.IntPtr(*(int*)b); ;
        GCHandle gcHndl = (GCHandle)handle;
        return (Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gcHndl.Target);
    }

    /// <summary>
    /// Returns the sbyte pointer stored at byte offset 4 of the lexer.
    /// </summary>
    internal static unsafe sbyte* afv(FlexLexer* b)
    {
        return *(sbyte**)((byte*)b + 4);
    }
    internal static unsafe sbyte* afx(gxgFlexLexer* b)
    {
        return null;
    }

    internal static unsafe int afy(gxgFlexLexer* b, sbyte* text, int returnValue)
    {
        return 0;
    }
    internal static unsafe void afz(gxgFlexLexer* b)
    {
    }

    /// <summary>
    /// Only writes the message to the trace listeners with a fixed prefix; nothing is added to the
    /// lexer's error list.
    /// </summary>
    internal static unsafe void gxgerror(sbyte* s)
    {
        System.Diagnostics.Trace.TraceError(String.Format("Parser Error : '{0}'", new String(s)));
    }

    /// <summary>
    /// Forwards the pointer stored at byte offset 36 of the lexer, together with buf and size, to
    /// aoi.
    /// </summary>
    internal static unsafe void agh(gxgFlexLexer* b, sbyte* buf, int size)
    {
        aoi(*(sbyte**)((byte*)b + 36), buf, size);
    }

    /// <summary>
    /// A null b is ignored. If b is the buffer stored at offset 40 of the lexer, that field is
    /// zeroed first so the lexer keeps no pointer to freed memory. The character storage at offset
    /// 4 of b is freed only when the word at offset 20 is nonzero, and then the state block itself
    /// is freed.
    /// </summary>
    internal static unsafe void agr(gxgFlexLexer* c, yy_buffer_state* b)
    {
        if (b != null)
        {
            if (b == *(yy_buffer_state**)((byte*)c + 40))
            {
                *(uint*)((byte*)c + 40) = 0;
            }
            if (((*(uint*)((byte*)b + 20)) != 0))
            {
                free(*(void**)((byte*)b + 4));
            }
            free((void*)b);
        }
    }

    /// <summary>
    /// Calls agt first, then stores s in the first field of b, sets the word at offset 32 to 1 and
    /// the word at offset 24 to 0.
    /// </summary>
    internal static unsafe void ags(gxgFlexLexer* c, yy_buffer_state* b, std.aq* s)
    {
        agt(c, b);
        ((*(yy_buffer_state**)b)) = (yy_buffer_state*)s;
        ((*(Int32*)((byte*)b + 32))) = 1;
        ((*(uint*)((byte*)b + 24))) = 0;
    }

    /// <summary>
    /// malloc, realloc and free wrappers; memory from agy or agz must be released with aha, not
    /// with aed.
    /// </summary>
    internal static unsafe void* agy(uint size)
    {
        return ((void*)malloc((uint)size));
    }
    internal static unsafe void* agz(void* ptr, uint size)
    {
        return ((void*)realloc((void*)ptr, (uint)size));
    }
    internal static unsafe void aha(void* ptr)
    {
        free((void*)ptr);
    }

    /// <summary>
    /// Must run before the first token is lexed, because aia and the error reporters read these
    /// counters. It sets character offset 0, row 1, column 1, no current token, and then picks the
    /// value at offset 60 from the parser type.
    /// </summary>
    internal static unsafe void ahb(CLexerManager* b)
    {
        ((*(Int32*)((byte*)b + 128))) = (Int32)0;
        ((*(Int32*)((byte*)b + 132))) = (Int32)1;
        ((*(Int32*)((byte*)b + 136))) = (Int32)1;
        ((*(Int32*)((byte*)b + 144))) = (Int32)0;
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        // Subtracting 1 makes case 0 match parser type value 1. For example type 1 gives 13 and
        // type 16 gives 5; a type outside 1..16 leaves offset 60 unchanged.
        switch ((int)((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target).GetParserType() - 1)
        {
            case 0: 
            case 5:
                ((*(Int32*)((byte*)b + 60))) = (int)13;
                break;
            case 1: 
            case 15:
                ((*(Int32*)((byte*)b + 60))) = (int)5;
                break;
            case 2:
                ((*(Int32*)((byte*)b + 60))) = (int)7;
                break;
            case 3:
                ((*(Int32*)((byte*)b + 60))) = (int)3;
                break;
            case 4:
                ((*(Int32*)((byte*)b + 60))) = (int)9;
                break;
            case 6:
                ((*(Int32*)((byte*)b + 60))) = (int)15;
                break;
            case 7:
                ((*(Int32*)((byte*)b + 60))) = (int)17;
                break;
            case 8:
                ((*(Int32*)((byte*)b + 60))) = (int)19;
                break;
            case 9:
                ((*(Int32*)((byte*)b + 60))) = (int)21;
                break;
            case 10:
            case 14:
                ((*(Int32*)((byte*)b + 60))) = (int)23;
                break;
            case 11:
                ((*(Int32*)((byte*)b + 60))) = (int)25;
                break;
            case 12:
                ((*(Int32*)((byte*)b + 60))) = (int)27;
                break;
            case 13:
                ((*(Int32*)((byte*)b + 60))) = (int)11;
                break;
        }
    }

    /// <summary>
    /// Resolves the GCHandle in the first 32-bit word of b and casts its target to IParserManager.
    /// </summary>
    internal static unsafe Jalnora.Architecture.Language.Parser.IParserManager ahd(jm* b)
    {
        nint handle = new System.IntPtr(*(int*)b); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        return (Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target;
    }

    /// <summary>
    /// True when the byte at offset 4 of the sentry is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahg(std.bm.sentry* b)
    {
        return ((*(byte*)((byte*)b + 4)) != 0);
    }

    /// <summary>
    /// Returns the token that aia stored most recently, or null after ahb or after aia was given
    /// null text.
    /// </summary>
    internal static unsafe TokenObject* ahk(CLexerManager* b)
    {
        return (TokenObject*)(*(Int32*)((byte*)b + 144));
    }

    /// <summary>
    /// Copies the native message into a managed string. Because it passes no object and row and
    /// column 0, ahs reports it at the lexer's current row and column.
    /// </summary>
    internal static unsafe void ahp(CLexerManager* b, sbyte* msg)
    {
        string[] tmpMsgs = new string[] { new String(msg) };
        ahs(b, tmpMsgs, null, 0, 0, Jalnora.Common.Diagnostics.MessageLevel.Error);
    }

    internal static unsafe void ahq(CLexerManager* b, string msg)
    {
        string[] tmpMsgs = new string[] { msg };
        ahs(b, tmpMsgs, null, 0, 0, Jalnora.Common.Diagnostics.MessageLevel.Error);
    }

    /// <summary>
    /// The position comes from the object held by obj, and if that object is a Word its text is
    /// formatted into the message.
    /// </summary>
    internal static unsafe void ahq(CLexerManager* b, string __unnamed000, ay* obj)
    {
        string[] tmpMsgs = new string[] { __unnamed000 };
        ahs(b, tmpMsgs, obj, 0, 0, Jalnora.Common.Diagnostics.MessageLevel.Error);
    }

    /// <summary>
    /// Uses rowp and charp as given, unless both are 0, in which case ahs falls back to the current
    /// lexer position.
    /// </summary>
    internal static unsafe void ahq(CLexerManager* b, string __unnamed000, int rowp, int charp)
    {
        string[] tmpMsgs = new string[] { __unnamed000 };
        ahs(b, tmpMsgs, (ay*)0, rowp, charp, Jalnora.Common.Diagnostics.MessageLevel.Error);
    }

    /// <summary>
    /// Reports a warning and passes the current row and column explicitly, so the result matches
    /// ahq without a position.
    /// </summary>
    internal static unsafe void ahr(CLexerManager* b, string msg)
    {
        string[] tmpMsgs = new string[] { msg };
        ahs(b, tmpMsgs, null, (*(Int32*)((byte*)b + 132)), (*(Int32*)((byte*)b + 136)), Jalnora.Common.Diagnostics.MessageLevel.Warning);
    }

    /// <summary>
    /// Nothing is reported unless the handle at offset 124 has a target and msgs is non-empty.
    /// Position comes from obj when given, otherwise from rowp and charp, otherwise from the
    /// current counters when both are 0.
    /// </summary>
    internal static unsafe void ahs(CLexerManager* b, string[] msgs, ay* obj, int rowp, int charp, Jalnora.Common.Diagnostics.MessageLevel msgLvl)
    {
        string msg;
        int i;
        Jalnora.Architecture.Language.Parser.Data.Word word;
        Jalnora.Common.Location.IPosition[] loc;
        nint handle = new System.IntPtr(*(int*)((byte*)b + 124)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        if (gcHndl.Target != null && msgs != null && msgs.Length > 0)
        {
            try
            {
                msg = null;
                word = null;
                // The position is taken from the object ach returns for obj, even when that object
                // is not a Word and word stays null.
                if (obj != null)
                {
                    word = ach(obj) as Jalnora.Architecture.Language.Parser.Data.Word;
                    rowp = ach(obj).Row;
                    charp = ach(obj).CharPosition;
                }
                else if (rowp == 0 && charp == 0)
                {
                    rowp = *(int*)((byte*)b + 132);
                    charp = *(int*)((byte*)b + 136);
                }
                // With a Word, msgs[0] is a format string; for example "Unexpected '{0}'" with
                // text END gives "Unexpected 'END'". Without a Word, msgs[0] is used as is.
                if (word != null)
                    msg = String.Format(msgs[0], word.Text);
                else
                    msg = msgs[0];
                // The remaining messages are appended with no separator, so any spacing must be
                // part of the strings.
                for (i = 1; i < msgs.Length; i++)
                    msg += msgs[i];
                loc = new Jalnora.Common.Location.IPosition[] { new Jalnora.Common.Location.TextPosition(rowp, charp) };
                // Builds one OutputError with a single TextPosition and adds it to the collection
                // aiw returns for the field at offset 124.
                aiw((kh*)((byte*)b + 124)).Add(new Jalnora.Common.Diagnostics.OutputError(msg, msgLvl, loc));
            }
            catch (Exception ex)
            {
                // Any exception, for example a FormatException from braces in msgs[0], is only
                // traced, so the error is dropped and not passed on to the caller.
                Trace.WriteLine("Jalnora.Common.Language.Parser.CLexerError::WriteError exception");
                Trace.WriteLine(">>> Start <<<");
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(">>> End <<<");
            }
        }
    }
    /// <summary>
    /// Passes the position and the ANSI text, converted to a managed string, to the parser
    /// manager's RestoreUnsupportedCharacters and returns its result.
    /// </summary>
    internal static unsafe string aht(CLexerManager* b, Int32 position, sbyte* sAnsi)
    {
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        return ((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target).RestoreUnsupportedCharacters((Int32)position, new String(sAnsi));
    }

    /// <summary>
    /// Returns null when the manager handle has no target or GetNextLine returns null. Otherwise
    /// the line is copied to unmanaged ANSI memory and passed to aod with the buffer at offset 148,
    /// and the result comes from aou on that same buffer.
    /// </summary>
    internal static unsafe sbyte* ahu(CLexerManager* b)
    {
        CLexerManager * pLexMgr;
        sbyte* nextLine;
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        if (gcHndl.Target != null)
        {
            nint handle1 = new System.IntPtr(*(int*)((byte*)b + 120)); ;
            GCHandle gcHndl1;
            gcHndl1 = (GCHandle)handle1;
            String str = ((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl1.Target).GetNextLine();
            if (str != null)
            {
                IntPtr hmem = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
                nextLine = (sbyte*)hmem.ToPointer();
                pLexMgr = (CLexerManager*)((byte*)b + 148);
                aod((ATL.et*)pLexMgr, nextLine);
                // The temporary ANSI copy is freed before returning, so the pointer given to aod
                // is invalid once this method ends.
                nint hMem_AcumLine = new System.IntPtr((void*)nextLine);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(hMem_AcumLine);
                return aou((ATL.es*)pLexMgr);
            }
        }
        return null;
    }

    internal static unsafe Jalnora.Architecture.Language.Parser.IParserManager ahw(CLexerManager* b)
    {
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        return (Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target;
    }
    /// <summary>
    /// These three return Int32 flags rather than bool. ahx is 1 for IncompleteParse, ahy is 1 only
    /// for StructuredParse with an Event or Procedure parser type, and ahz is 1 when
    /// Compatibility90 is set.
    /// </summary>
    internal static unsafe Int32 ahx(CLexerManager* b)
    {
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        return ((((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target).Settings.Type == Jalnora.Architecture.Language.Parser.ParserSettings.ParsingType.IncompleteParse)
                ? (Int32)1 : (Int32)0);
    }
    internal static unsafe Int32 ahy(CLexerManager* b)
    {
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        Jalnora.Architecture.Language.Parser.ParserType tmp_ParserType;
        nint handle1 = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl1;
        gcHndl = (GCHandle)handle;
        tmp_ParserType = ((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target).GetParserType();
        gcHndl1 = (GCHandle)handle1;
        return ((((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl1.Target).Settings.Type == Jalnora.Architecture.Language.Parser.ParserSettings.ParsingType.StructuredParse)
                ? ((((tmp_ParserType == Jalnora.Architecture.Language.Parser.ParserType.Event) || (tmp_ParserType == Jalnora.Architecture.Language.Parser.ParserType.Procedure))
                        ? (Int32)1 : (Int32)0))
                : (Int32)0);
    }
    internal static unsafe Int32 ahz(CLexerManager* b)
    {
        nint handle = new System.IntPtr(*(int*)((byte*)b + 120)); ;
        GCHandle gcHndl;
        gcHndl = (GCHandle)handle;
        return ((((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl.Target).Settings.Compatibility90)
                ? (Int32)1 : (Int32)0);
    }
    /// <summary>
    /// Called once per lexed token. It creates a 28-byte TokenObject from the text, makes it the
    /// current token at offset 144, and records in it the return value and the start position. It
    /// then advances the counters past the text and returns returnValue unchanged, so a lexer rule
    /// can return the call's result directly.
    /// </summary>
    internal static unsafe Int32 aia(CLexerManager* b, sbyte* text, Int32 returnValue)
    {
        sbyte* locText;
        TokenObject* tokenExpected;
        TokenObject* newToken;
        bool constructed;
        int textLen;
        Int32 index;
        sbyte t1;

        ((*(Int32*)((byte*)b + 144))) = (Int32)0;
        if (text != null)
        {
            newToken = (TokenObject*)@new(28);
            constructed = false;
            // If aki throws, constructed stays false and the finally block releases the raw
            // memory, so a failed construction does not leak the 28 bytes.
            try
            {
                if (newToken != null)
                {
                    tokenExpected = aki(newToken, text);
                }
                else
                {
                    tokenExpected = (TokenObject*)0;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    aed((void*)newToken);
                }
            }
            ((*(Int32*)((byte*)b + 144))) = (Int32)tokenExpected;
            akn(tokenExpected, returnValue);
            // The position is recorded before the counters advance, so the token carries its
            // start: character offset, row, a fixed 0, then column.
            akl(tokenExpected, (*(Int32*)((byte*)b + 128)), (*(Int32*)((byte*)b + 132)), 0, (*(Int32*)((byte*)b + 136)));
            locText = text;
            // Measures the zero-terminated text byte by byte, like strlen.
            while ((*locText) != 0)
            {
                locText += 1;
            }
            textLen = (int)(locText - text);
            if ((0 < textLen))
            {
                index = textLen;
                // Each byte adds 1 to the character offset. A newline (10) adds a row and resets
                // the column to 1; a tab (9) and every other byte add 1 to the column. For example
                // "ab\ncd" from row 1, column 1, offset 0 ends at offset 5, row 2, column 3.
                do
                {
                    ((*(Int32*)((byte*)b + 128))) = (Int32)(((*(Int32*)((byte*)b + 128)) + 1));
                    t1 = (*text);
                    if (t1 == 10)
                    {
                        ((*(Int32*)((byte*)b + 132))) = (Int32)(((*(Int32*)((byte*)b + 132)) + 1));
                        ((*(Int32*)((byte*)b + 136))) = (Int32)1;
                    }
                    else if (t1 == 9)
                    {
                        ((*(Int32*)((byte*)b + 136))) = (Int32)(((*(Int32*)((byte*)b + 136)) + 1));
                    }
                    else
                    {
                        ((*(Int32*)((byte*)b + 136))) = (Int32)(((*(Int32*)((byte*)b + 136)) + 1));
                    }
                    text += 1;
                    index -= 1;
                } while (((index > 0)));
            }
        }
        return returnValue;
    }
    /// <summary>
    /// Copies the row and character position of a token into a parser object.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="obj">Token to take the position from</param>
    /// <param name="gObj">Parser object to update</param>
    /// <returns>The updated parser object</returns>
    internal static unsafe Jalnora.Architecture.Language.Parser.Data.ObjectBase aib(CLexerManager* b, TokenObject* obj, Jalnora.Architecture.Language.Parser.Data.ObjectBase gObj)
    {
        int row;
        int charpos;

        // If either argument is null, gObj is returned unchanged, and this may be null. Otherwise
        // the row from aks and the position from aku overwrite gObj's values.
        if (obj != null && gObj != null)
        {
            row = (int)aks(obj);
            charpos = (int)aku(obj);
            gObj.Row = (int)row;
            gObj.CharPosition = (int)charpos;
        }
        return gObj;

    }

    /// <summary>
    /// Copies the values of row and column of the object in the 
    /// <c>pToUpdate</c> parameter into the object in the <c>pBase</c> parameter.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="pToUpdate">"Copy from" object</param>
    /// <param name="pBase">"Copy to" object</param>
    /// <returns>Pointer to the "copied" object</returns>
    internal static unsafe ay* aib(CLexerManager* b, ay* pToUpdate, ay* pBase)
    {
        // Both targets must be ObjectBase, or the casts throw. Neither block nor its GCHandle is
        // freed here, unlike ail and aim, so both stay owned by the caller.
        if (pToUpdate != null && pBase != null)
        {
            nint handle = new System.IntPtr(*(int*)pToUpdate); ;
            GCHandle gcHndl;
            Jalnora.Architecture.Language.Parser.Data.ObjectBase tmp_ObjectBase;
            nint handle1 = new System.IntPtr(*(int*)pBase); ;
            GCHandle gcHndl1;
            nint handle2 = new System.IntPtr(*(int*)pToUpdate); ;
            GCHandle gcHndl2;
            Jalnora.Architecture.Language.Parser.Data.ObjectBase tmp_ObjectBase1;
            nint handle3 = new System.IntPtr(*(int*)pBase); ;
            GCHandle gcHndl3;
            gcHndl = (GCHandle)handle;
            tmp_ObjectBase = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)gcHndl.Target;
            gcHndl1 = (GCHandle)handle1;
            ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)gcHndl1.Target).Row = tmp_ObjectBase.Row;
            gcHndl2 = (GCHandle)handle2;
            tmp_ObjectBase1 = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)gcHndl2.Target;
            gcHndl3 = (GCHandle)handle3;
            ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)gcHndl3.Target).CharPosition = tmp_ObjectBase1.CharPosition;
        }
        return pBase;
    }

    /// <summary>
    /// Copies a <c>WordWithBlanks</c> held by a handle into a new (or given) 
    /// <c>WordWithBlanks</c> and returns a new handle to it. The original 
    /// handle is released.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="newWord">WordWithBlanks object to fill; created when null</param>
    /// <param name="obj">Handle of the WordWithBlanks to copy from</param>
    /// <param name="nTokenId">Token id to assign; -1 keeps the original token</param>
    /// <returns>Handle of the filled object</returns>
    internal static unsafe ay* aid(CLexerManager* b, Jalnora.Architecture.Language.Parser.Data.WordWithBlanks newWord, ay* obj, Jalnora.Architecture.Language.TokensIds nTokenId)
    {
        Jalnora.Architecture.Language.Parser.Data.WordWithBlanks token;
        ay* ptrAux;
        ay* newHandle;
        bool allocated;
        ay* returnValue_ay = null;
        if (obj != null)
        {
            nint handle = new System.IntPtr(*(int*)obj); ;
            GCHandle gcHndl;
            Jalnora.Architecture.Language.Parser.Data.WordWithBlanks tmp_WordWithBlanks;
            nint hObj_Gh;
            gcHndl = (GCHandle)handle;
            tmp_WordWithBlanks = (gcHndl.Target as Jalnora.Architecture.Language.Parser.Data.WordWithBlanks);
            token = tmp_WordWithBlanks;
            // When the target is not a WordWithBlanks, null is returned and obj is left untouched
            // and still owned by the caller.
            if (token != null)
            {
                if (newWord == null)
                {
                    newWord = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetWordWithBlanksFactory().CreateWordWithBlanksData();
                }
                newWord.Row = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)token).Row;
                newWord.CharPosition = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)token).CharPosition;
                newWord.Text = ((Jalnora.Architecture.Language.Parser.Data.Word)token).Text;
                // Blanks are moved rather than shared: the old token's reference is cleared so the
                // blanks belong only to newWord.
                if (token.Blanks != null)
                {
                    newWord.Blanks = token.Blanks;
                    token.Blanks = null;
                }
                // -1 is the sentinel that keeps the original token id; aio returns the same value
                // for codes it does not map.
                if (nTokenId == (Jalnora.Architecture.Language.TokensIds)(-1))
                {
                    newWord.Token = (Int32)((Jalnora.Architecture.Language.Parser.Data.ObjectBase)token).Token;
                }
                else
                {
                    newWord.Token = (Int32)nTokenId;
                }

                // obj is consumed: its GCHandle is freed, the word is zeroed and the block
                // deleted, so the caller must not use obj afterwards.
                hObj_Gh = new System.IntPtr(*(int*)obj); ;
                ((GCHandle)hObj_Gh).Free();
                *(int*)obj = 0;
                delete((void*)obj);
                // A new 4-byte block with a fresh GCHandle to newWord is returned. If the
                // allocation returns null, the result is null, and newWord is then held only by
                // this method's local reference.
                ptrAux = (ay*)@new(4);
                allocated = false;
                try
                {
                    if ((ptrAux != (ay*)0))
                    {
                        IntPtr handle1 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(newWord);
                        *(int*)ptrAux = (int)handle1.ToPointer();
                        newHandle = ptrAux;
                    }
                    else
                    {
                        newHandle = (ay*)0;
                    }
                    allocated = true;
                }
                finally
                {
                    if (!allocated)
                    {
                        delete((void*)ptrAux);
                    }
                }
                returnValue_ay = newHandle;
            }
        }
        return returnValue_ay;
    }

    /// <summary>
    /// Creates a <c>Symbol</c> from a <c>TokenObject</c>.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="obj">TokenObject to be used to create the Symbol object</param>
    /// <param name="spaces">TokenObject for the blanks (if any) that follow the token</param>
    /// <param name="nTokenId">Token id to assign</param>
    /// <returns>Handle of the object created</returns>
    internal static unsafe ay* aie(CLexerManager* b, TokenObject* obj, TokenObject* spaces, Jalnora.Architecture.Language.TokensIds nTokenId)
    {
        // Creates a Symbol through the symbol factory and passes it with obj, spaces and nTokenId
        // to the five-argument aid, so the returned block wraps that Symbol.
        return (aid(b, (Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSymbolFactory().CreateSymbolData(), obj, spaces, nTokenId));
    }
    /// <summary>
    /// Creates a <c>WordWithBlanks</c> from a <c>TokenObject</c>.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="obj">TokenObject to be used to create the 
    /// WordWithBlanks object</param>
    /// <param name="spaces">TokenObject for the blanks (if any) that 
    /// follow the token</param>
    /// <param name="nTokenId">Token id to assign</param>
    /// <returns>Handle of the object created</returns>
    internal static unsafe ay* aid(CLexerManager* b, TokenObject* obj, TokenObject* spaces, Jalnora.Architecture.Language.TokensIds nTokenId)
    {
        // Passes a null WordWithBlanks with the same arguments to the five-argument aid.
        return (aid(b, (Jalnora.Architecture.Language.Parser.Data.WordWithBlanks)null, obj, spaces, nTokenId));
    }

    /// <summary>
    /// Creates an <c>ObjectBaseCollection</c> and appends to it the object 
    /// held by the <c>element</c> handle.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="element">Handle of the object to add to the new collection</param>
    /// <returns>Handle of the collection created</returns>
    internal static unsafe az* aik(CLexerManager* b, ay* element)
    {
        // Wraps a new empty collection in a 4-byte block, then lets ail append element and release
        // element's block. If element is null or has no target, the result is an empty collection.
        az* list;
        az* newList;
        bool allocated = false;
        list = (az*)@new(4);
        try
        {
            if (list != (az*)0)
            {
                IntPtr gcHndl = (nint)System.Runtime.InteropServices.GCHandle.Alloc(new Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection());
                *(int*)list = (int)gcHndl.ToPointer();
                newList = list;
            }
            else
            {
                newList = (az*)0;
            }
            allocated = true;
        }
        finally
        {
            if (!allocated)
            {
                delete((void*)list);
            }
        }
        return (ail(b, newList, element));
    }

    /// <summary>
    /// Wraps the object held by list in a new collection through aik, which releases list's block,
    /// and then appends element. For example A and B give [A, B], and both input blocks are
    /// released.
    /// </summary>
    internal static unsafe az* ail(CLexerManager* b, ay* list, ay* element)
    {
        return ail(b, aik(b, list), element);
    }

    /// <summary>
    /// Appends the object held by the <c>element</c> handle at the end of 
    /// the "list" collection. The element handle is released.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="list">Collection to which "element" is to be added; created when null</param>
    /// <param name="element">Handle of the object to be added to "list"</param>
    /// <returns>The modified "list" collection</returns>
    internal static unsafe az* ail(CLexerManager* b, az* list, ay* element)
    {
        az* ptrAux;
        az* newList;
        bool allocated;
        Jalnora.Architecture.Language.Parser.Data.ObjectBase obj;
        // A null element returns list unchanged, which may be null.
        if (element != null)
        {
            nint handle = new System.IntPtr(*(int*)element); ;
            GCHandle gcHndl;
            gcHndl = (GCHandle)handle;
            obj = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)gcHndl.Target;
            if (obj != null)
            {
                // The collection is created only when needed, so a null list with a valid element
                // becomes a new single-element list.
                if (list == (az*)0)
                {
                    ptrAux = (az*)@new(4);
                    allocated = false;
                    try
                    {
                        if ((ptrAux != (az*)0))
                        {
                            IntPtr gcHndl1 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(new Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection());
                            *(int*)ptrAux = (int)gcHndl1.ToPointer();
                            newList = ptrAux;
                        }
                        else
                        {
                            newList = (az*)0;
                        }
                        allocated = true;
                    }
                    finally
                    {
                        if (!allocated)
                        {
                            delete((void*)ptrAux);
                        }
                    }
                    list = newList;
                }
                nint handle1 = new System.IntPtr(*(int*)list); ;
                GCHandle gcHndl2;
                gcHndl2 = (GCHandle)handle1;
                ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl2.Target).Add(obj);
            }
            // Element's block is released whenever element is non-null, even when its target was
            // null and nothing was added, so ownership always passes to this call.
            nint handle2 = new System.IntPtr(*(int*)element); ;
            GCHandle gcHndl3;
            gcHndl3 = (GCHandle)handle2;
            gcHndl3.Free();
            *(int*)element = 0;
            delete((void*)element);
        }
        return list;
    }

    /// <summary>
    /// Appends the elements of the "origin" list at the end of the 
    /// "destination" list (first parameter). The "origin" list is cleared 
    /// and its handle released.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="dlist"> collection to which "olist" is to be added</param>
    /// <param name="olist"> collection to be added to "dlist"</param>
    /// <returns>The modified "dlist" collection</returns>
    internal static unsafe az* ail(CLexerManager* b, az* dlist, az* olist)
    {
        az* ptrAux;
        az* newList;
        bool allocated;
        Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection obc;
        if (olist != (az*)0)
        {
            nint handle = new System.IntPtr(*(int*)olist); ;
            GCHandle gcHndl;
            gcHndl = (GCHandle)handle;
            obc = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl.Target;
            if (obc != null)
            {
                if (dlist == (az*)0)
                {
                    ptrAux = (az*)@new(4);
                    allocated = false;
                    try
                    {
                        if ((ptrAux != (az*)0))
                        {
                            IntPtr gcHndl1 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(new Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection());
                            *(int*)ptrAux = (int)gcHndl1.ToPointer();
                            newList = ptrAux;
                        }
                        else
                        {
                            newList = (az*)0;
                        }
                        allocated = true;
                    }
                    finally
                    {
                        if (!allocated)
                        {
                            delete((void*)ptrAux);
                        }
                    }
                    dlist = newList;
                }
                // Order is kept: dlist [A, B] and olist [C, D] give [A, B, C, D].
                foreach (Jalnora.Architecture.Language.Parser.Data.ObjectBase temp in obc)
                {
                    nint handle1 = new System.IntPtr(*(int*)dlist); ;
                    GCHandle gcHndl2;
                    gcHndl2 = (GCHandle)handle1;
                    ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl2.Target).Add(temp);
                }
                // olist is cleared and its block released even when its target was null, so only
                // dlist holds the moved objects afterwards.
                obc.Clear();
            }
            nint handle2 = new System.IntPtr(*(int*)olist); ;
            GCHandle gcHndl3;
            gcHndl3 = (GCHandle)handle2;
            gcHndl3.Free();
            *(int*)olist = 0;
            delete((void*)olist);
        }
        return dlist;
    }
    /// <summary>
    /// Inserts an object at the beginning of a "list". That list can be 
    /// null; in this case, a new list is created and the object inserted 
    /// into it.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="list">Parser list to which "element" is to be added</param>
    /// <param name="element">Parser element to be added to "list"</param>
    /// <returns>List with "element" at its head</returns>
    internal static unsafe az* aim(CLexerManager* b, az* list, ay* element)
    {
        // Each call inserts at index 0, so calling it with X and then with Y gives [Y, X].
        az* ptrAux;
        az* newList;
        bool allocated;
        Jalnora.Architecture.Language.Parser.Data.ObjectBase obj;
        // Same ownership rules as the element overload of ail: a null element returns list
        // unchanged, and any non-null element block is released.
        if (element != null)
        {
            nint handle = new System.IntPtr(*(int*)element); ;
            GCHandle gcHndl;
            gcHndl = (GCHandle)handle;
            obj = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)gcHndl.Target;
            if (obj != null)
            {
                if (list == (az*)0)
                {
                    ptrAux = (az*)@new(4);
                    allocated = false;
                    try
                    {
                        if ((ptrAux != (az*)0))
                        {
                            IntPtr gcHndl1 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(new Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection());
                            *(int*)ptrAux = (int)gcHndl1.ToPointer();
                            newList = ptrAux;
                        }
                        else
                        {
                            newList = (az*)0;
                        }
                        allocated = true;
                    }
                    finally
                    {
                        if (!allocated)
                        {
                            delete((void*)ptrAux);
                        }
                    }
                    list = newList;
                }
                nint handle2 = new System.IntPtr(*(int*)list); ;
                GCHandle gcHndl4;
                gcHndl4 = (GCHandle)handle2;
                ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl4.Target).Insert((Int32)0, obj);
            }
            nint handle3 = new System.IntPtr(*(int*)element); ;
            GCHandle gcHndl5;
            gcHndl5 = (GCHandle)handle3;
            gcHndl5.Free();
            *(int*)element = 0;
            delete((void*)element);
        }
        return list;
    }

    /// <summary>
    /// Inserts the elements of the "origin" list at the head of the 
    /// "destination" list (first parameter). The "origin" list is cleared 
    /// and its handle released.
    /// </summary>
    /// <param name="b">Lexer</param>
    /// <param name="dlist">"destination" collection to which "olist" 
    /// is to be added</param>
    /// <param name="olist">"origin" collection to be added to "dlist"</param>
    /// <returns>The modified "dlist" collection</returns>
    internal static unsafe az* aim(CLexerManager* b, az* dlist, az* olist)
    {
        Int32 index;
        az* ptrAux;
        az* newList;
        bool allocated;
        Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection obc;
        if (olist != (az*)0)
        {
            nint handle = new System.IntPtr(*(int*)olist); ;
            GCHandle gcHndl;
            gcHndl = (GCHandle)handle;
            obc = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl.Target;
            if (obc != null)
            {
                if (dlist == (az*)0)
                {
                    ptrAux = (az*)@new(4);
                    allocated = false;
                    try
                    {
                        if ((ptrAux != (az*)0))
                        {
                            IntPtr gcHndl1 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(new Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection());
                            *(int*)ptrAux = (int)gcHndl1.ToPointer();
                            newList = ptrAux;
                        }
                        else
                        {
                            newList = (az*)0;
                        }
                        allocated = true;
                    }
                    finally
                    {
                        if (!allocated)
                        {
                            delete((void*)ptrAux);
                        }
                    }
                    dlist = newList;
                }
                // Walking olist backwards while inserting at 0 keeps its order. For example dlist
                // [C] and olist [A, B]: inserting B gives [B, C], then inserting A gives [A, B,
                // C].
                for (index = obc.Count - 1; index >= 0; --index)
                {
                    nint handle1 = new System.IntPtr(*(int*)dlist); ;
                    GCHandle gcHndl2;
                    gcHndl2 = (GCHandle)handle1;
                    ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl2.Target).Insert(0, obc[index]);
                }
                obc.Clear();
            }
            nint handle2 = new System.IntPtr(*(int*)olist); ;
            GCHandle gcHndl3;
            gcHndl3 = (GCHandle)handle2;
            gcHndl3.Free();
            *(int*)olist = 0;
            delete((void*)olist);
        }
        return dlist;
    }
    internal static unsafe void ain(CLexerManager* b, az* structure, ay* spaces)
    {
        // Prepends the object held by spaces to structure, creating a list if structure is null.
        // The resulting collection becomes the parser manager's ParsedStructure.
        az* list = (aim(b, structure, spaces));
        if (list != (az*)0)
        {
            nint handle = new System.IntPtr(*(int*)list); ;
            GCHandle gcHndl;
            nint handle1 = new System.IntPtr(*(int*)((byte*)b + 120)); ;
            GCHandle gcHndl1;
            gcHndl = (GCHandle)handle;
            gcHndl1 = (GCHandle)handle1;
            ((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl1.Target).ParsedStructure = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)gcHndl.Target);
            // Only the block and its GCHandle are released; the collection stays alive through the
            // reference the parser manager now holds.
            nint handle2 = new System.IntPtr(*(int*)list); ;
            GCHandle gcHndl2;
            gcHndl2 = (GCHandle)handle2;
            gcHndl2.Free();
            *(int*)list = 0;
            delete((void*)list);
        }
        else
        {
            // With no list at all, ParsedStructure is set to null so an earlier result is not left
            // in place.
            nint handle3 = new System.IntPtr(*(int*)((byte*)b + 120)); ;
            GCHandle gcHndl3;
            gcHndl3 = (GCHandle)handle3;
            ((Jalnora.Architecture.Language.Parser.IParserManager)gcHndl3.Target).ParsedStructure = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)null);
        }
    }
    /// <summary>
    /// Maps codes 263 and 271 to fQuery, 264, 266 and 267 to fDefault, and 270 to fSelect. Every
    /// other code, including 265, 268 and 269, gives -1, which aid treats as keeping the original
    /// token id.
    /// </summary>
    internal static unsafe Jalnora.Architecture.Language.TokensIds aio(CLexerManager* b, Int32 code)
    {
        switch (code)
        {
            case 263:
            case 271:
                return Jalnora.Architecture.Language.TokensIds.fQuery;

            case 264:
            case 266:
            case 267:
                return Jalnora.Architecture.Language.TokensIds.fDefault;

            case 265:
                break;

            case 268:
                break;

            case 269:
                break;

            case 270:
                return Jalnora.Architecture.Language.TokensIds.fSelect;
        }

        return (Jalnora.Architecture.Language.TokensIds)(-1);
    }
}

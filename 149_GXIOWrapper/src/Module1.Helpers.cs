using System;
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// What the record readers and writers call beside the native calls: the string copy into a fixed-size record field,
/// the store's date conversions (the native date functions of the c-tree layer, declared as the rest of Module1's
/// native calls) and the empty date.
/// </summary>
internal partial class Module1
{
  /// <summary>
  /// The stored empty date that DateTime.MinValue maps to.
  /// </summary>
  internal static GXDATE date0;

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public static extern GXDATE get_gxdate(int p0, int p1, int p2, int p3, int p4, int p5);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern void get_gxdate_fields(GXDATE p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6);

  /// <summary>
  /// Reads a stored date back as a UTC DateTime (the inverse of gxdate_from_DateTime); the empty date gives
  /// DateTime.MinValue.
  /// </summary>
  internal unsafe static DateTime DateTime_from_gxdate(GXDATE date)
  {
    int year, month, day, hour, minute, second;
    get_gxdate_fields(date, &year, &month, &day, &hour, &minute, &second);
    if (year == 0)
      return DateTime.MinValue;
    return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
  }

  /// <summary>
  /// Writes the text as null-terminated ANSI into a record field of fieldSize bytes, cut to fieldSize - 1 bytes;
  /// null text writes an empty field.
  /// </summary>
  internal unsafe static void CopyString(byte* field, string text, int fieldSize)
  {
    byte[] bytes = System.Text.Encoding.Default.GetBytes(text ?? "");
    int length = Math.Min(bytes.Length, fieldSize - 1);
    for (int i = 0; i < length; i++)
      field[i] = bytes[i];
    field[length] = 0;
  }
}

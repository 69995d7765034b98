/*
 * Splits TokensIds by value: 0 to 99 are tokens, 100 and up are commands, and negatives are
 * neither.
 */
namespace Jalnora.Architecture.Language
{
  public class TokensIdsManager
  {
    public static bool IsCommandId(TokensIds id)
    {
      return (int)id >= 100;
    }

    public static bool IsTokenId(TokensIds id)
    {
      return (int)id >= 0 && (int)id < 100;
    }
  }
}

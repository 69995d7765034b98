/// <summary>
/// Declares no members, so it carries no state or behavior.
/// </summary>
internal class OBJ_INFO_Cache
{
}

/*
 * Remembers, in static state shared by all callers, attribute ids marked as outside every group,
 * and forgets them whenever a different model id is selected.
 */
using System.Collections.Generic;

internal class CacheSubtypeOf
{
    private static int ModelId = 0;
    public static void UseSubtypeInfo(int modelId)
    {
        if (ModelId != modelId)
        {
            NotInAnyGroup.Clear();
            ModelId = modelId;
        }
    }

    private static Dictionary<int, int> NotInAnyGroup = new Dictionary<int, int>();
    /// <summary>
    /// Gives true for any unmarked id, including every id just after a model switch.
    /// </summary>
    public static bool MayBeInGroup(int attriId)
    {
        return !NotInAnyGroup.ContainsKey(attriId);
    }

    public static void SetNotInAnyGroup(int attriId)
    {
        NotInAnyGroup[attriId] = 1;
    }
}

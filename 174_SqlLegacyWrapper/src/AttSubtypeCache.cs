// Written from its callers (no file holds it): Module1.att_class_sub_mdl, which NormalizationFunctions'
// cache clears call with model 0. Its lookups (get_class_subtype, all_subtypes) are left out with Module1's
// uncalled wrappers of them.
internal static class AttSubtypeCache
{
	/// <summary>
	/// The model whose attribute subtype classes are held; another model (0 from the cache clears) drops them.
	/// </summary>
	private static int ModelId;

	public static int att_class_sub_mdl(int model_id)
	{
		ModelId = model_id;
		return 0;
	}
}

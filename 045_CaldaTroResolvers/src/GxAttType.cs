namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers; a formula's AttType is the type of its result
	/// (numeric, character, varchar).
	/// </summary>
	internal enum GxAttType
	{
		Numeric = CaldaTro.Common.eDBType.NUMERIC,
		Text = CaldaTro.Common.eDBType.CHARACTER,
		FormulaNumeric = Numeric,
		FormulaText = Text,
		FormulaVarchar = CaldaTro.Common.eDBType.VARCHAR,
	}
}

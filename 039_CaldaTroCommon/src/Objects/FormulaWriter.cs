/*
 * Writes a Formula through the inherited writer's formula routine.
 */
namespace CaldaTro.Common.Objects
{
	internal class FormulaWriter: FormulaSerializer.BaseWriter
	{
		internal void Write(Formula value)
		{
			Write4_Formula(value);
		}
	}
}

/*
 * Names the kinds of expression node: logical, comparison and arithmetic operators, functions,
 * attributes, variables and literals.
 */
namespace CaldaTro.Debugx.ObjectModel
{
	public enum GXExpressionType
	{
		/// <summary>
		/// UNKNOWN, being zero, is the default value.
		/// </summary>
		UNKNOWN
		,AND
		,OR
		,NOT
		,EQUAL
		,NOT_EQUAL
		,GREATER_THAN_OR_EQUAL
		,GREATER_THAN
		,LESS_THAN_OR_EQUAL
		,LESS_THAN
		,ADDITION
		,SUBTRACTION
		,MULTIPLICATION
		,DIVISION
		,EXPONENTIAL
		,BOOLEAN_FUNCTION
		,FUNCTION
		,UDP
		,EVENT
		,ATTRIBUTE
		,VARIABLE
		,DATA
		,ATTRIBUTE_PROPERTY
		,ATTRIBUTE_METHOD
		,VARIABLE_PROPERTY
		,VARIABLE_METHOD
		,STRING
		,GENERIC
	}
}

using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
namespace Jalnora.MsBuild.Common
{
	/// <summary>
	/// Contains utility methods to get and locate KBObjects in a KBModel based on it's type and name.
	/// <remarks>Being static, this class cannot be instantiated or derived.</remarks>
	/// </summary>
	public static class ObjectHelper
	{
		/// <summary>
		/// Gets a KBObject from a model based on its type and name
		/// </summary>
		/// <param name="model">The model on wich the object is located.</param>
		/// <param name="type">The <see cref="System.Guid"/> that identifies the type of the object.</param>
		/// <param name="name">A string that identifies the object name. It cannot be an empty string or a null reference (Nothing in Visual Basic).</param>
		/// <returns>A KBObject found in the model with  the specified type and name.
		/// <para>A null reference (Nothing in Visual Basic) if the object is not found.</para>
		/// </returns>
		public static KBObject Get(KBModel model, Guid type, string name)
		{
			// Both lookups resolve from the root module; a name that does not resolve there yields
			// null after a warning, not an exception.
			ResolveResult result;
			if (model.Objects.ResolveName(model.RootModule, type, name, out result))
				return result.Match;
			// On failure the resolver's own error message is logged, so the caller needs no extra
			// diagnostics for a missing or ambiguous name.
			HandleError(result);
			return null;
		}
		/// <summary>
		/// Gets a KBObject from a model based only on its name.
		/// </summary>
		/// <param name="model">The model on wich the object is located.</param>
		/// <param name="name">A string that identifies the object name. It cannot be an empty string or a null reference (Nothing in Visual Basic).</param>
		/// <returns>A KBObject found in the model with
		/// the specified name.
		/// <para>A null reference (Nothing in Visual Basic) if the object is not found.</para>
		/// </returns>
		public static KBObject Get(KBModel model, string name)
		{
			ResolveResult result;
			// A null type lets the resolver match the name against any object type, so two objects
			// of different types with the same name may fail to resolve.
			if (model.Objects.ResolveName(model.RootModule, null, name, out result))
				return result.Match;
			HandleError(result);
			return null;
		}
		/// <summary>
		/// Gets the <see cref="EntityKey"/> of an object based on its name in a model.
		/// </summary>
		/// <param name="model">The model on wich the object is located.</param>
		/// <param name="name">A string that identifies the object name. It cannot be an empty string or a null reference (Nothing in Visual Basic).</param>
		/// <returns>A EntityKey from the object found in the model with the specified name.
		/// <para>A null reference (Nothing in Visual Basic) if the object is not found.</para>
		/// </returns>
		public static EntityKey GetKey(KBModel model, string name)
		{
			KBObject kbObject = Get(model, name);
			// Null propagates from Get, so a missing object gives a null key rather than an
			// exception.
			return kbObject == null ? null : kbObject.Key;
		}
		/// <summary>
		/// Informs with the result reson. It does not throw an exception.
		/// </summary>
		/// <param name="result">The resolve result structure.</param>
		private static void HandleError(ResolveResult result)
		{
			// This goes to the shared CommonServices output rather than a target passed in, so the
			// warning appears wherever that global output points.
			CommonServices.Output.AddWarningLine(result.ErrorMessage);
		}
	}
}

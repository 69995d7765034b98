/*
 * Declares the shapes used by the pattern's component model: an enum of component kinds, the
 * members an attribute item exposes, and parallel interfaces for elements tied to an instance or
 * to settings, each with a Parent of its own interface type and a Clone. IGridObject builds on
 * IWorkWithComponent with level, attributes, modes, orders, actions, filter and transaction
 * members, where only Filter and Page are settable.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers;

namespace Jalnora.Patterns.WorkWith
{
	public enum ComponentType
	{
		Grid,
		Tabular,
		Unknown
	}

	public interface IAttributesItem
	{
		string Id { get; }
		string Name { get; }
		CaldaTro.Common.ITypedObject TypeInfo { get; }
		string BasedOn { get; }
		bool IsEnum { get; }
		string Description { get; }
		string ResolvedDescription();
		bool Visible { get; }
		string ThemeClass { get; }
		string Format { get; }
		LinkElement Link { get; }
		bool SupportsLink { get; }
	}

	public interface IWorkWithInstanceElement
	{
		WorkWithInstance Instance { get; }
		IWorkWithInstanceElement Parent { get; }
		IWorkWithInstanceElement Clone();
	}

	public interface IWorkWithSettingsElement
	{
		WorkWithSettings Settings { get; }
		IWorkWithSettingsElement Parent { get; }
		IWorkWithSettingsElement Clone();
	}

	public interface IWorkWithComponent : IWorkWithInstanceElement
    {
        string ObjectName { get; }
        string Description { get; }
        ParametersElement Parameters { get; }
		ComponentType ComponentType { get; }
	}

	/// <summary>
	/// IWorkWithInstanceElement is already inherited through IWorkWithComponent, so listing it
	/// again adds no members.
	/// </summary>
	public interface IGridObject : IWorkWithComponent, IWorkWithInstanceElement
	{
		LevelElement Level { get; }
		AttributesElement Attributes { get; }
		ModesElement Modes { get; }
		OrdersElement Orders { get; }
		ActionsElement Actions { get; }
		FilterElement Filter { get; set; }
		CaldaTro.Common.Objects.Transaction Transaction { get;  }
		bool CallsTransaction { get; }
		string Page { get; set; } 
	}
}

/*
 * Describes a toolbox category by Guid, name and item array; the second interface adds Expanded
 * and ItemsSorted flags.
 */
using System;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface ICategoryDescriptor
	{
		Guid Id {get;}
		string Name { get;}
		IToolboxItem[] Items {get;}
	}

	public interface ICategoryDescriptor2: ICategoryDescriptor
	{
		bool Expanded {get;}
		bool ItemsSorted {get;}
	}
}

/*
 * Offers a fixed drop-down of SDT levels in a property grid and converts a chosen level to and
 * from display text, a stored StringStorage and a SpecString rule form. GetStandardValues visits
 * each variable of the edited object and, through AddCollectionMembers and ContainsItem, every
 * collection nested in that variable's structure. ConvertFrom reads back either the stored
 * "id,member" form or the display text, using the same variables part the list came from. Anything
 * it cannot resolve becomes NONE.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.UI;
using Jalnora.Architecture.UI.Framework.Designer;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.CustomTypes
{
	public class SDTLevelConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported( ITypeDescriptorContext context )
		{
			return true;
		}

		public override bool GetStandardValuesExclusive( ITypeDescriptorContext context )
		{
			return true;
		}

		/// <summary>
		/// NONE is always first. A variable is listed by itself when it is a collection, or when
		/// its associated structure level is one; the second check skips collection variables so
		/// they are not listed twice. Collection members below the level are then added with their
		/// dotted member names.
		/// </summary>
		public override StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
		{

			ArrayList levels = new ArrayList();
			levels.Add( SDTLevelType.NONE );
			VariablesPart vars = ContextWebProp.GetVariables( context );
			if( vars != null && vars.Variables != null )
			{
				foreach( Variable var in vars.Variables )
				{
					if( var.IsCollection )
					{
						levels.Add( new SDTLevelType( var,null ) );
					}

					IStructureItem level = StructureHelper.GetAssociatedLevel( var );
					if( level != null )
					{
						if( !var.IsCollection && StructureHelper.IsCollection( level ) )
							levels.Add( new SDTLevelType( var, null ) );

						// The stack holds the path from the level down to the item being visited.
						// It is shared with AddCollectionMembers, which pushes and pops on it.
						Stack<IStructureItem> items = new Stack<IStructureItem>();
						items.Push( level );

						AddCollectionMembers( levels, var, items, level );
					}
				}
			}

			return new StandardValuesCollection( levels );
		}

		/// <summary>
		/// Depth-first walk: each child is pushed, listed if it is a collection, recursed into and
		/// then popped, so itemPath always matches the current nesting when GetFullMemberName is
		/// built from it. A child whose Content already appears on the path is skipped, which stops
		/// a structure that contains itself from recursing forever.
		/// </summary>
		private static void AddCollectionMembers( ArrayList levels, Variable var, Stack<IStructureItem> itemPath, IStructureItem currLevel )
		{
			IEnumerable<IStructureItem> items = StructureHelper.Items( currLevel );
			if( items == null )
				return;

			foreach( IStructureItem item in items )
			{
				if( ContainsItem( itemPath, item ) )
					continue;

				itemPath.Push( item );

				if( StructureHelper.IsCollection( item ) )
				{
					levels.Add( new SDTLevelType( var,
						StructureHelper.GetFullMemberName( itemPath ) ) );
				}

				AddCollectionMembers( levels, var, itemPath, item );

				itemPath.Pop();
			}
		}

		private static bool ContainsItem( IEnumerable<IStructureItem> itemPath, IStructureItem item )
		{
			return itemPath.Any( itemFromPath => itemFromPath.Content.Equals( item.Content ) );
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
            return (sourceType == typeof(string) || sourceType == typeof(StringStorage));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
            return (destinationType == typeof(string) || destinationType ==  typeof(StringStorage) ||
                destinationType == typeof(SpecString));
		}

		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
		{
			if( value == null )
				return null;

			if( destinationType == typeof( string ) )
				return value.ToString();

			if( destinationType == typeof( StringStorage ) )
				return new StringStorage( ( ( SDTLevelType ) value ).ObjectData );

			if( destinationType == typeof( SpecString ) )
			{
				if( value == SDTLevelType.NONE )
					return null;

				KBObject structure = ContextWebProp.GetKBObject( context );

                ParserInfo pi = new ParserInfo(structure, ParserType.RULE);
				// The level text is turned into Prolog by the language engine, with the edited
				// object as parser context. The result is then wrapped in a t(...) term whose
				// second argument is fixed.
				string levelProlog = CalroRaServices.Language.CreateEngine().ConvertSourceToProlog(pi, value.ToString(), true);

				return new SpecString( string.Format("t({0},{1})", levelProlog, 29));
			}

			return base.ConvertTo( context, culture, value, destinationType );
		}

		public override object ConvertFrom( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value )
		{
			if( value == null )
				return null;

			string[] data = null;
			Variable variable = null;
			if( value is StringStorage )
			{
				// The stored form is split at the first comma only, so a member name keeps any
				// later commas. The part before the comma must parse as a variable id; otherwise
				// the result is NONE.
				data = ( ( StringStorage ) value ).Data.Split( new char[] { ',' }, 2 );
				int varId;
				if( data[0].Length > 0 && int.TryParse( data[0], out varId ) )
				{
					variable = ContextWebProp.GetVariables( context ).GetVariable( varId );
				}
			}
			else if( value is string )
			{
				// Display text is split at the first '.' into the variable part and the member
				// path. The first character of the variable part is dropped before the variable is
				// looked up by name.
				data = ( ( string ) value ).Split( new char[] { '.' }, 2 );
				if( !data[0].Equals( SDTLevelType.NONE.ToString() ) )
				{
					variable = ContextWebProp.GetVariables( context ).GetVariable( data[0].Substring( 1 ) );
				}
			}

			if( variable != null )
			{
				return (data.Length > 1) ? new SDTLevelType( variable, data[1] ) :
					new SDTLevelType( variable, null );
			}

			return SDTLevelType.NONE;
		}
	}
}

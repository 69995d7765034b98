/*
 * Registers a package named "Language" that, during initialization, installs a delegate in
 * ParserInfo's static Mapper so that part-type GUIDs are translated to parser types. Each
 * constructed instance overwrites a static field, which is exposed internally as My.
 */
using System;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.BL.Framework.Packages;
using CaldaTro.Common;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Packages.Language
{
	[Guid("2D386440-3C33-4739-82E5-8CEE50D950B3")]
	public class Package : AbstractPackage, IGxPackageBL
	{		
		static Package m_myPackage;

		internal static Package My
		{
			get { return m_myPackage; }
		}

		public Package()
			:base()
		{
			// The static field holds whichever instance was constructed last.
			m_myPackage = this;
		}

		public override string Name
		{
			get { return "Language"; }
		}

		public override void Initialize(Architecture.Common.Services.IGxServiceProvider services)
		{
			base.Initialize(services);
			// The mapper is installed after base initialization and is bound to this instance's
			// method.
			ParserInfo.Mapper = new ParserInfo.MapGuid2Type(this.MapPart2ParserType);
		}

		ParserType MapPart2ParserType(Guid partType)
		{
			// Any GUID not matched below stays Invalid.
			ParserType type = ParserType.Invalid;
			if (partType == PartType.Rules)	
			{
				type = ParserType.Rules;
			}
			else if(partType == PartType.Conditions)
			{
				type = ParserType.Condition;
			}
			else if(partType == PartType.Events)
			{
				// Events and SynchronizerVirtualSource both map to the Source parser.
				type = ParserType.Source;
			}
			else if(partType == PartType.Procedure)
			{
				type = ParserType.Edits;
			}
			else if(partType == Architecture.Language.FormulaTypes.ExpressionFormula)
			{
				type = ParserType.Expression;
			}
			else if(partType == PartType.DataProviderSource)
			{
				type = ParserType.DataProvider;
			}
			else if(partType == PartType.SynchronizerVirtualSource)
			{
				type = ParserType.Source;
			}
			
			return type;
		}
	}
}

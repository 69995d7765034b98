/*
 * Loads object templates through ObjectDefinitionHelper, either for languages or for any named
 * type.
 */
using System.Collections.Generic;

using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Framework.Properties;

using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Collections;

using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Definitions 
{
    public class DefinitionProvider
    {
		 /// <summary>
		 /// Shorthand for LoadDefinitionsFor with the type name "Language".
		 /// </summary>
		 public static List<ObjectTemplate> LoadDefinitionsForLanguages()
		 {
			   return ObjectDefinitionHelper.LoadDefinitionsFor("Language");
		 }

		 /// <summary>
		 /// Passes the type name straight to ObjectDefinitionHelper.
		 /// </summary>
		 public static List<ObjectTemplate> LoadDefinitionsFor( string typeName )
		 {
			   return ObjectDefinitionHelper.LoadDefinitionsFor(typeName);                
		 }
    }
}

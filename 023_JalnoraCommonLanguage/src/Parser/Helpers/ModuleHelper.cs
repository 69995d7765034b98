/*
 * Builds a dotted module path by walking from a node's parent PEM through nested property PEMs
 * down to an attribute name, and reports whether the chain had that shape.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using System.Text;

namespace Jalnora.Common.Language.Parser.Helpers
{
	internal static class ModuleHelper
	{
		/// <summary>
		/// Returns false with a null path when something other than a property PEM appears before
		/// an attribute name; returns true with a null path when the parent isn't a PEM.
		/// </summary>
		public static bool GetModulePath(IParserObjectBase current, out string modulePath)
		{
			bool bContinue = true;
			StringBuilder module = new StringBuilder();

			if (current.Parent is IParserObjectPEM)
			{
				IParserObjectBase next = ((IParserObjectPEM)current.Parent).Target;
				while (bContinue)
				{
					// Names are inserted at the front, so the innermost target comes first: a
					// Target that is a PEM with property Mod2, whose Target is attribute name
					// Mod1, yields Mod1.Mod2.
					if (next is IParserAttributeName)
					{
						if (module.Length > 0)
						{
							module.Insert(0, ".");
						}
						module.Insert(0, ((IParserAttributeName)next).Text);
						break;
					}

					if (next is IParserObjectPEM && (((IParserObjectPEM)next).PEMExpression is IParserProperty))
					{
						if (module.Length > 0)
						{
							module.Insert(0, ".");
						}
						module.Insert(0, ((IParserProperty)((IParserObjectPEM)next).PEMExpression).Text);

						next = ((IParserObjectPEM)next).Target;
					}
					else
					{
						bContinue = false;
					}
				}
			}

			if ((bContinue) && (module.Length>0))
			{
				modulePath = module.ToString();
			}
			else
			{
				modulePath = null;
			}
			return bContinue;
		}
	}
}

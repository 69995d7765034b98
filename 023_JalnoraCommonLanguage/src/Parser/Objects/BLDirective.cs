/*
 * Validates a platform directive, a string literal that names a target platform. Validate strips
 * the delimiters and maps the name, ignoring case, to a ParserEnvironments value. It then accepts
 * the name only for the kind of object currently being parsed: transactions allow win, web, text,
 * bc and business, and work panels allow win, text and business. Any other combination, or a
 * missing current object, is written as an error.
 */
#region

using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common;

#endregion

namespace Jalnora.Common.Language.Parser.Objects
{
	///<summary>
	///Directive
	///</summary>

	internal class BLDirective : BLStringConstant, IParserDirective
	{
		#region Properties

		/// <summary>
		/// Any stays in place for "business" or an unknown name, since no branch below maps them.
		/// </summary>
		private ParserEnvironments m_Environment = ParserEnvironments.Any;
		public ParserEnvironments Environment 
		{
			get { return m_Environment; }
			private set { m_Environment = value; }
		}

		#endregion

		#region Methods

  	    public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, 0);
		}

  	    public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
  	    {
  	        // The current object decides which platform names are allowed, so validation cannot
  	        // proceed without it.
  	        KBObject refobject = validationdata.Info.CurrentObject;
  	        if (refobject == null)
  	        {
  	            validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0248_EmptyContextObject);
  	            return false;
  	        }

  	        string platform = this.Text.Substring(1, this.Text.Length - 2);

  	        //Calculo el env.
  	        if (string.Compare(platform, "win", true) == 0)
  	            this.Environment = ParserEnvironments.Windows;
  	        else if (string.Compare(platform, "web", true) == 0)
  	            this.Environment = ParserEnvironments.Web;
  	        else if (string.Compare(platform, "text", true) == 0)
  	            this.Environment = ParserEnvironments.TextBlock;
  	        else if (string.Compare(platform, "bc", true) == 0)
  	            this.Environment = ParserEnvironments.BusinessComponent;

  	        // Environment is already set by this point, so it keeps its value even when the
  	        // directive is rejected. For example, web inside a work panel sets Web and then fails.
  	        if (refobject.Type == ObjClass.Transaction)
  	        {
				if (string.Compare(platform, "win", true) == 0 ||
					string.Compare(platform, "web", true) == 0 ||
					string.Compare(platform, "text", true) == 0 ||
					string.Compare(platform, "bc", true) == 0 ||
					string.Compare(platform, "business", true) == 0)
				{
					return true;
				}
			}

			// Object types other than transaction and work panel accept no directive at all.
			if (refobject.Type == ObjClass.WorkPanel)
  	        {
				if (string.Compare(platform, "win", true) == 0 ||
					string.Compare(platform, "text", true) == 0 ||
					string.Compare(platform, "business", true) == 0)
				{
					return true;
				}
			}

            // Failed, raise error
            validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0298_PlatformDirectivesScope);
			return false;
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// A directive never stands as a typed operand.
			return false;
		}
  		#endregion		

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLDirective()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLDirective(Directive directive) : base(directive) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLDirective(IParserDirective directive) : base(directive)
		{
		}

		#endregion
	}
}

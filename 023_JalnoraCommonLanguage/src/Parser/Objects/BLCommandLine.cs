/*
 * Represents a command followed by a parameter list, which comes after the base command's name in
 * serialization and tokenization. Validation first asks the base whether the command is in scope,
 * then applies per-command rules: a CALLDLL with a lone row-asterisk parameter is accepted as is,
 * CALLOPTIONS checks string constants that start with a backslash, and LEVEL must open the body of
 * a user event. Other commands have their parameters checked against the language manager's
 * definition, or validated one by one when no definition exists.
 */
using System;
using System.Text;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Helpers;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Common.Language.Parser.Helpers;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLCommandLine : BLCommands, IParserCommandLine
	{
		private IParserObjectBaseCollection m_Parameters;

		#region IParserObjectBase Members
		
		#region Tokenization methods

        public override string SerializeToText(IParserData validationdata)
        {
            StringBuilder result = new StringBuilder(base.SerializeToText(validationdata));
            if (this.Parameters != null)
                result.Append(this.Parameters.SerializeToText(validationdata));
            return result.ToString();
        }
		
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
			if (this.Parameters != null)
				this.Parameters.Tokenize(tokenhandler, validationdata);
		}
		#endregion
		
		#region Validations methods

		public override bool Validate(IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.None);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool result = base.Validate(validationdata, expectedtype);
			if (Token == (int)TokensIds.CALLDLL)
			{
				IParserObjectBaseCollection parameters = this.Parameters;
				// A single ROWASTERISK parameter returns early and skips every check below.
				if (parameters != null && parameters.Count == 1 && parameters[0].Token == (int)TokensIds.ROWASTERISK)
				{
					//SRC0214. No errors will be reported since it is the convention for default on error.
					return result;
				}
			}
			// CALLOPTIONS always returns from this branch, so it never reaches the
			// definition-based parameter check.
			if (this.Token == (int)TokensIds.CALLOPTIONS)
			{
				IParserObjectBaseCollection parameters = this.Parameters;
				if (parameters != null)
				{
					foreach (IParserObjectBase parameter in parameters)
					{
						if (parameter.Token == (int)TokensIds.STRCONST)
						{
							if (parameter is IParserWordWithBlanks)
							{
								// For example, a backslash followed by 065 has length 4 and
								// passes, while a backslash followed by 65 has length 3 and is
								// reported. The first character is indexed directly, so the text
								// must not be empty.
								string text = ((IParserWordWithBlanks)parameter).Text;
								if (text[0] == '\\' && text.Length != 4)   // Case of ASCII value, it must have 3 chars
								{
									validationdata.WriteError(parameter.Row, parameter.CharPosition, Messages.FormatSRC0263_InvalidASCIIValue(text), null);
									result = false;
								}
							}
						}
					}
				}
				return result;
			}
			if (Token == (int)TokensIds.LEVEL)
			{
				// The command's parent is the event's body collection, and that collection's
				// parent is the event. So LEVEL is accepted only as the first body item of an
				// event whose name is a string constant.
				IParserCommandEvent currentEvent = this.Parent != null ? this.Parent.Parent as IParserCommandEvent : null;
				if (currentEvent == null || currentEvent.Body[0] != this)
				{
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0275_LevelClauseAfterEvent, null);
					result = false;
				}
				if (currentEvent != null)
				{
					if (!(currentEvent.EventName is IParserStringConstant))
					{
						validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0276_LevelClauseOnlyInUserEvent, null);
						result = false;
					}
				}
			}

            // The parameter definition is looked up by token; null means no registered signature,
            // and the parameters are then validated one by one.
            IOverloadMethodInfo methInfo = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition((TokensIds)Token);
			
			//Hack for Create Chart
			if (Token == (int)TokensIds.CREATECHART)
			{
                // Inside a CREATEGRID or CREATEGRIDTABLE container, CREATECHART is checked against
                // a signature built here: exactly one parameter named Grid, of object type.
                IParserObjectBase commandContainer = CommandManager.GetCommandContainer(this);
				if (commandContainer != null && (commandContainer.Token == (int)TokensIds.CREATEGRID || commandContainer.Token == (int)TokensIds.CREATEGRIDTABLE))
				{
					Jalnora.Common.Language.Datatypes.Serialization.MethodData meth = new Jalnora.Common.Language.Datatypes.Serialization.MethodData();
					meth.MinCount = 1;
					meth.MaxCount = 1;
					meth.Parameters = new Jalnora.Common.Language.Datatypes.Serialization.ParameterData[1];
					meth.Parameters[0] = new Jalnora.Common.Language.Datatypes.Serialization.ParameterData();
					meth.Parameters[0].Name = "Grid";
					meth.Parameters[0].XValue = Architecture.Language.ExpressionType.Object.ToString("X");					
					methInfo = new Jalnora.Common.Language.Datatypes.OverloadMethodInfo(validationdata.Info.Model, meth);
				}
			}

			// The previous Context_Resolve_Trn_Base value is saved. OPENTR sets it to true only
			// while its own parameters are validated.
			object oldTRNValue;
			if (!validationdata.Context.TryGetValue("Context_Resolve_Trn_Base", out oldTRNValue))
				oldTRNValue = null;
			if (Token == (int)TokensIds.OPENTR)
				validationdata.Context["Context_Resolve_Trn_Base"] = true;

			if (methInfo != null)
			{
				// The validator's outcome replaces the result outright here, unlike the branch
				// below, which can only lower it.
				result = FunctionParametersValidator.ValidateParameters(methInfo.Name, Row, CharPosition, Parameters, methInfo.GetDefinition(0), validationdata);
			}
			else if (Parameters != null)
			{
				result = !Parameters.Validate(validationdata) ? false : result;
			}

			// A null saved value means the key was absent or held null, so the key is removed
			// rather than set back.
			if (oldTRNValue == null)
			{ 
				validationdata.Context.Remove("Context_Resolve_Trn_Base");
			}
			else
			{
				validationdata.Context["Context_Resolve_Trn_Base"] = oldTRNValue;
			}

			return result;
		}
		#endregion

		#endregion

		#region Constructors

        public BLCommandLine()
            : base()
        {
        }

		public BLCommandLine(CommandLine commandline)
			: base(commandline)
		{
            this.Parameters = FactoryManager.Factory.CreateObject(commandline.Parameters);
            if (this.Parameters != null)
                this.Parameters.Parent = this;
		}
		
		internal BLCommandLine(IParserCommandLine commandline)
			: base(commandline)
		{
            // The clone is cast with 'as', so a clone that is not a collection leaves Parameters
            // null and sets no parent.
            this.Parameters = FactoryManager.Factory.Clone(commandline.Parameters) as IParserObjectBaseCollection;
            if (this.Parameters != null)
                this.Parameters.Parent = this;
		}
		#endregion

		#region Properties

		public IParserObjectBaseCollection Parameters
		{
			get 
			{
				return m_Parameters;
			}
			set 
			{
				m_Parameters = value;
			}
		}
		#endregion
	}
}

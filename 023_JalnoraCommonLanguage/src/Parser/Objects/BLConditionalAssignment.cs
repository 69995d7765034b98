  /*
   * Extends an assignment with a trailing condition collection. Serialization appends the
   * condition's text to the assignment's text, and tokenization emits the condition's tokens after
   * the assignment's. Validation requires both parts: the assignment, through BLAssignment, and a
   * non-null condition collection that validates itself. As an operand it matches no expected
   * type.
   */
  using System.Text;
  using Jalnora.Architecture.Common;
  using Jalnora.Architecture.Common.Entities;
  using Jalnora.Architecture.Common.Objects;
  using Jalnora.Architecture.Common.Properties;
  using Jalnora.Architecture.Language;
  using Jalnora.Architecture.Language.Analysis;
  using Jalnora.Architecture.Language.Parser;
  using Jalnora.Architecture.Language.Parser.Data;
  using Jalnora.Architecture.Language.Parser.Factories;
  using Jalnora.Architecture.Language.Parser.Objects;
  using Jalnora.Architecture.Language.Parser.Outputs;
  using Jalnora.Architecture.Language.Parser.Resolvers;
  using Jalnora.Architecture.Language.Parser.Utilities;
  using Jalnora.Architecture.Language.Properties;
  using Jalnora.Architecture.Language.TypeInfo;
  using Jalnora.Architecture.UI.Framework.Services.WizardNTab;
  using Jalnora.Common.Helpers.Collections;
   using Jalnora.Common.Language.Resources;
  using Jalnora.Common.Language.Serialization;
  using Jalnora.Common.Language.TypeInfo;
  using CaldaTro.Common;
  using CaldaTro.Common.Packages;
  using CaldaTro.Common.Types;

  namespace Jalnora.Common.Language.Parser.Objects
  {
  	///<summary>
  	///Conditional assignment: Assignment conditioned
  	///</summary>
   	
  	internal class BLConditionalAssignment : BLAssignment, IParserConditionalAssignment
  	{
		#region Attributes

		#region Condition

		/// <summary>
		/// Collection of condition objects; it is null when the source had none, which makes
		/// Validate fail.
		/// </summary>
		IParserObjectBaseCollection m_Condition = null;

		#endregion
		#endregion

		#region Methods

		public override string SerializeToText(IParserData validationdata)
		{
			// The builder starts from the assignment's own text, so the condition text always
			// follows it.
			StringBuilder auxstring = new StringBuilder(base.SerializeToText(validationdata)); 

			if (Condition != null)
			{
				auxstring.Append(Condition.SerializeToText(validationdata)); 
			}

			return auxstring.ToString(); 
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata); 

			if (Condition != null)
			{
				Condition.Tokenize(tokenhandler, validationdata); 
			}
		}

		public override bool Validate(IParserData validationdata) 
		{
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype) 
		{
			bool success = true; 

			// The base assignment is validated first and unconditionally, so its errors are
			// reported even if the condition later fails.
			success = base.Validate(validationdata, expectedtype) && success; 
			// Condition.Validate is still called when the assignment already failed, because
			// success is tested last; a null Condition gives false with no error written here.
			success = Condition != null && Condition.Validate(validationdata) && success; 

			return success; 
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// A conditional assignment is a statement, not an operand, so it accepts no expected
			// type.
			return false;
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLConditionalAssignment()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLConditionalAssignment(ConditionalAssignment conditionalassignment) : base(conditionalassignment) 
		{
			Condition = FactoryManager.Factory.CreateObject(conditionalassignment.Condition); 
			if (Condition != null)
			{
				Condition.Parent = this; 
			}
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLConditionalAssignment(IParserConditionalAssignment conditionalassignment) : base(conditionalassignment)
		{
			// The clone is cast to a collection; if the factory returns something else, Condition
			// ends up null and Validate will fail.
			Condition = FactoryManager.Factory.Clone(conditionalassignment.Condition) as IParserObjectBaseCollection; 
			if (Condition != null)
			{
				Condition.Parent = this; 
			}
		}

		#endregion

		#region IParserConditionalAssignment

  		public IParserObjectBaseCollection Condition
  		{
  			get
  			{
  				return m_Condition; 
  			}
  			set
  			{
  				m_Condition = value; 
  			}
  		}

		#endregion
  	}
  }

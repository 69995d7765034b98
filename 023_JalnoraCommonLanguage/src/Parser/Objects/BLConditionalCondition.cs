  /*
   * Extends BLCondition with a second, inner condition that sits between the expression and the
   * punctuation. SerializeToText and Tokenize emit expression, then inner condition, then
   * punctuation, replacing the base's two-part order. Validate first runs the full BLCondition
   * checks, meaning using-clause uniqueness or the boolean type check. It then requires the inner
   * condition to exist and validate. The constructors rely on BLCondition to build the expression
   * and punctuation, and add only the inner condition with its Parent set to this object.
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
  	///Conditional condition
  	///</summary>
   	
  	internal class BLConditionalCondition : BLCondition, IParserConditionalCondition
  	{
		#region Attributes

		#region Condition

		/// <summary>
		/// Inner condition; a null value makes Validate return false.
		/// </summary>
		IParserObjectBase m_Condition = null;

		#endregion
		#endregion

		#region Methods

		/// <summary>
		/// The base method is not called because it would place the punctuation before the inner
		/// condition.
		/// </summary>
		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder auxstring = new StringBuilder();

			if (Expression != null)
			{
				auxstring.Append(Expression.SerializeToText(validationdata)); 
			}

			if (Condition != null)
			{
				auxstring.Append(Condition.SerializeToText(validationdata)); 
			}

			if (Punctuation != null)
			{
				auxstring.Append(Punctuation.SerializeToText(validationdata)); 
			}

			return auxstring.ToString(); 
		}

		/// <summary>
		/// Uses the same three-part order as SerializeToText, each part skipped when null.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			if (Expression != null)
			{
				Expression.Tokenize(tokenhandler, validationdata); 
			}

			if (Condition != null)
			{
				Condition.Tokenize(tokenhandler, validationdata); 
			}

			if (Punctuation != null)
			{
				Punctuation.Tokenize(tokenhandler, validationdata); 
			}
		}

		public override bool Validate(IParserData validationdata) 
		{
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype) 
		{
			bool success = true; 

			// base.Validate is BLCondition's, so the using-clause context key is set or checked
			// before the inner condition is looked at.
			success = base.Validate(validationdata, expectedtype) && success; 
			// The inner condition is validated even if the base checks failed; when it is null the
			// result is false and no error is written here.
			success = Condition != null && Condition.Validate(validationdata) && success; 

			return success; 
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Like its base, a conditional condition matches no expected type.
			return false;
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLConditionalCondition()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLConditionalCondition(ConditionalCondition conditionalcondition) : base(conditionalcondition) 
		{
			Condition = FactoryManager.Factory.CreateObject(conditionalcondition.Condition); 
			if (Condition != null)
			{
				Condition.Parent = this; 
			}
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLConditionalCondition(IParserConditionalCondition conditionalcondition) : base(conditionalcondition)
		{
			// Clone copies the inner condition of the source; the expression and punctuation were
			// already cloned by the BLCondition constructor.
			Condition = FactoryManager.Factory.Clone(conditionalcondition.Condition); 
			if (Condition != null)
			{
				Condition.Parent = this; 
			}
		}

		#endregion

		#region IParserConditionalCondition

  		public IParserObjectBase Condition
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

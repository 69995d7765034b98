  /*
   * Holds a condition made of an expression and optional trailing punctuation, and validates it.
   * Serialization and tokenization emit the expression and then the punctuation, skipping
   * whichever is null. Validation treats a using clause specially: the first one in a validation
   * context is recorded under a context key, and any later one is an error. Every other expression
   * must validate and then type-check as boolean. Base and Member are forwarded to the expression
   * when it implements IPEMInfo. The constructors build or clone both children and set each
   * child's Parent to this condition.
   */
  using System;
  using System.Text;
  using Jalnora.Architecture.Common;
  using Jalnora.Architecture.Common.Entities;
  using Jalnora.Architecture.Common.Objects;
  using Jalnora.Architecture.Common.Properties;
  using Jalnora.Architecture.Datatypes;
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
  using Jalnora.Common.Helpers.Strings;

  namespace Jalnora.Common.Language.Parser.Objects
  {
  	///<summary>
  	///Condition
	///The expression must have a relational operator for dereferencing
  	///</summary>
   	
  	internal class BLCondition : BLObjectBase, IParserCondition, IPEMInfo
  	{
		#region Attributes

		/// <summary>
		/// Context key set once a using clause has been seen; because it lives in
		/// validationdata.Context, it is shared by every condition validated with the same
		/// IParserData.
		/// </summary>
		private const string KEY_DEFINED_USING_CLAUSE = "DefinedUsingClause"; 
		#region Expression

		IParserObjectBase m_Expression = null;

		#endregion

		#region Punctuation

		IParserObjectBase m_Punctuation = null;

		#endregion
		#endregion

		#region Methods

		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder auxstring = new StringBuilder();

			if (Expression != null)
			{
				auxstring.Append(Expression.SerializeToText(validationdata)); 
			}

			if (Punctuation != null)
			{
				auxstring.Append(Punctuation.SerializeToText(validationdata)); 
			}

			return auxstring.ToString(); 
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			if (Expression != null)
			{
				Expression.Tokenize(tokenhandler, validationdata); 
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

		/// <summary>
		/// With no expression the method returns true without writing anything; the punctuation is
		/// never validated here.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype) 
		{
			bool success = true; 

			try
			{
				if (Expression != null)
				{
					// The expression's own result is kept in success, but the using-clause branch
					// below runs regardless of it.
					success = Expression.Validate(validationdata); 

					if (Expression is IParserCommandLine && Expression.Token == (int) TokensIds.USING)
					{
						// A second using clause fails here. For example, with two conditions each
						// holding a using line and sharing one IParserData, the first sets the key
						// and the second writes SRC0290.
						if (validationdata.Context.ContainsKey(KEY_DEFINED_USING_CLAUSE))
						{
							validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0290_OnlyOneUsingDataselectorClause); 
							success = false; 
						}
						else
						{
							validationdata.Context[KEY_DEFINED_USING_CLAUSE] = true; 
						}
					}
					else 
					{
						TypeInfo.ParserTypeInfo condtypeinfo = new TypeInfo.ParserTypeInfo(ExpressionType.BOOLEAN); 

						// The boolean check runs only if the expression itself validated, so a
						// failed expression does not also get the attribute-or-variable error.
						if (success && !Expression.ValidateType(condtypeinfo, 1, -2))
						{
							validationdata.WriteError(Messages.SRC0252_ConditionNeedsAttOrVar); 
							success = false; 
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the children is reported with this class's name and turned
				// into a false result instead of propagating.
				validationdata.WriteError(Messages.FormatSRC0001_GeneralException(this.GetType().Name), ex); 
				success = false; 
			}

			return success; 
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// A condition never satisfies an expected type when used as an operand.
			return false;
		}

		#endregion

		#region Properties

    public ITypedObjectInfo Base
    {
      // When the expression does not implement IPEMInfo, the getter yields null and the setter
      // does nothing.
      get { return (Expression as IPEMInfo) != null ? ((IPEMInfo)Expression).Base : null; }
      set { if ((Expression as IPEMInfo) != null) { ((IPEMInfo)Expression).Base = value; } }
    }

    public IMemberInfo Member
    {
      get { return (Expression as IPEMInfo) != null ? ((IPEMInfo)Expression).Member : null; }
      set { if ((Expression as IPEMInfo) != null) { ((IPEMInfo)Expression).Member = value; } }
    }

    #endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLCondition() 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLCondition(Condition condition) : base(condition)
		{
			// CreateObject builds the parser object for the serialized child; Parent is set so the
			// child can reach its enclosing condition, as the exit command does for its scope
			// check.
			Expression = FactoryManager.Factory.CreateObject(condition.Expression); 
			if (Expression != null)
			{
				Expression.Parent = this; 
			}
			Punctuation = FactoryManager.Factory.CreateObject(condition.Punctuation); 
			if (Punctuation != null)
			{
				Punctuation.Parent = this; 
			}
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLCondition(IParserCondition condition) : base (condition)
		{
			// The copy path uses Factory.Clone rather than CreateObject, and re-parents each
			// result to this instance.
			Expression = FactoryManager.Factory.Clone(condition.Expression); 
			if (Expression != null)
			{
				Expression.Parent = this; 
			}
			Punctuation = FactoryManager.Factory.Clone(condition.Punctuation); 
			if (Punctuation != null)
			{
				Punctuation.Parent = this; 
			}
		}

		#endregion

		#region IParserCondition

  		public IParserObjectBase Expression
  		{
  			get
  			{
  				return m_Expression; 
  			}
  			set
  			{
  				m_Expression = value; 
  			}
  		}

  		public IParserObjectBase Punctuation
  		{
  			get
  			{
  				return m_Punctuation; 
  			}
  			set
  			{
  				m_Punctuation = value; 
  			}
  		}

		#endregion
  	}
  }

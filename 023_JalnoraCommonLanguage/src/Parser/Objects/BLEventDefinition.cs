using System;


namespace Jalnora.Common.Language.Parser.Objects
{
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using valdata = Jalnora.Architecture.Language.Parser.IParserData;
	using tkobject = Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase;

	/// <summary>
	/// Event definition such as event[control.event]. The member is validated as an EventMember,
	/// and the program-expression check in the base class is skipped.
	/// </summary>
	internal class BLEventDefinition : BLObjectPEM, IParserEventDefinition
	{
		#region Override Methods

		/// <summary>
		/// Method that validates the event definition.
		/// Calls the BLEventDefinition.Validate.
		/// </summary>
		/// <returns>Returns true if the EventDefinition can be Validate properly.</returns>
		public override bool Validate(valdata validationdata)
		{
			return Validate(validationdata, Architecture.Language.ExpressionType.Unknown);
		}

		/// <summary>
		/// Method that validates the event definition of the Event Exception Handler.
		/// </summary>
		/// <returns>Returns true if the EventDefinition can be Validate properly.</returns>
		public override bool Validate(valdata validationdata, Architecture.Language.ExpressionType expectedtype)
		{
			bool isOK = true;

			// Validate the event definition Target && PEMExpression is // event["name"]  event[control.event]
			//
			// EventDefinition is using in GxControl programs, and GxControl programs only accepts members with IsCallable definition
			// FRMVIEW.OpenURL("http://www.microsoft.com") is an Event definition expression in the event exception handler.
			// 
			if (Target == null | PEMExpression == null)
			{
				isOK = false;
			}
			else
			{
				// Validate the expression: 
				// If the Validation expression is control, accept the member validation only if it has IsCallable modifier.
				// Example: FRMVIEW.OpenURL("http://www.microsoft.com") is an Event definition expression in the event exception handler.
				// 
				isOK = TryValidateExpression(validationdata, Architecture.Language.ExpressionType.EventMember, false);
			}

			return isOK;
		}

		#endregion

		#region Construction/Destruction

		public BLEventDefinition() { }

		public BLEventDefinition(EventDefinition eventdefinition)
			: base(eventdefinition)
		{
		}

		internal BLEventDefinition(IParserEventDefinition eventdefinition)
			: base(eventdefinition)
		{
		}
		#endregion
	}
}

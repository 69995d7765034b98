/*
 * Resolves a bare name in parsed source to one kind of definition (attribute, domain, callable
 * program, module, image, theme class, external object, form control, datatype, data-provider
 * member or constant) and later emits its classification token. Validate builds an expected-kind
 * mask. ResolveConflict narrows that mask by lookups to one kind, or leaves several bits set,
 * which becomes an ambiguity error. The switch in Validate then sets Token, Id and Tag and reports
 * missing definitions, and Base is resolved from the result. Tokenize reads the Token, Code, Id
 * and Tag and the two private flags that Validate left behind, so it must run after Validate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Visitors;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Resolvers;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Controls;
using Attribute = CaldaTro.Common.Objects.Attribute;
using ParserFlags = Jalnora.Architecture.Language.Parser.ParserDataFlags;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Code holds the resolved kind, Token the marker that Tokenize switches on, and Tag the
	/// resolved definition, which may be a KBObject, a list of modules, a ResolveResult or a
	/// control.
	/// </summary>
	internal class BLAttributeName: BLWordWithId, IParserAttributeName
	{
		/// <summary>
		/// Context property key set to true while base.Tokenize runs for a control whose Id matched
		/// an attribute, and reset to null right after.
		/// </summary>
		public const string CxtIsAttribute = "IsAttribute";

		/// <summary>
		/// Set through ResolveConflict when a callable name may be missing while importing;
		/// Tokenize then looks the program up with ParserGetObject.Generate instead of
		/// WorkWithOnly.
		/// </summary>
		private bool m_MissingProgram;
		/// <summary>
		/// Cleared at the start of each typed Validate and set when the resolved program is the
		/// object being parsed, which lets Tokenize fall back to the current object when its lookup
		/// finds nothing.
		/// </summary>
		private bool m_IsRecursiveCall;
		private ITypedObjectInfo m_BaseDef;
		private IMemberInfo m_MemberDef;
		
		
		/// <summary>
		/// Filled at the end of the typed Validate by PEMResolver, from this word and, when no Tag
		/// was found but definitions are optional, from the per-kind candidates.
		/// </summary>
		public ITypedObjectInfo Base
		{
			get { return m_BaseDef; }
			set { m_BaseDef = value; }
		}

		public IMemberInfo Member
		{
			get { return m_MemberDef; }
			set { m_MemberDef = value; }
		}

		/// <summary>
		/// Relies on Token, Code and Id from Validate: each marker decides how the root-name token
		/// and its object class are emitted, and then the base tokenizer runs.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			int objClass;
			
			if (Token == (int)ParserTextTokens.RootNameMarker)
			{
				KBObject obj = null;
				// A module is fetched by the Id that Validate stored from a single match; with
				// several matches Validate leaves Id as it was.
				if (Code == ExpressionType.Module)
				{
					obj = Module.Get(validationdata.Info.Model, Id);
				}
				else
				{
					ResolveResult accessibleObjRes = ProgramResolver.GetAccessibleObjectByName(validationdata, Text, m_MissingProgram ? ParserGetObject.Generate : ParserGetObject.WorkWithOnly);
					obj = accessibleObjRes.IsMatch ? accessibleObjRes.Match : null;
					
					// Falls back to the object being parsed in two cases: the lookup gave nothing,
					// or an object with Id 0, and the name equals the current object's name
					// ignoring case; or nothing was found for a recursive call. In the second case
					// Text is rewritten to the current object's name.
					if ((obj == null || obj.Id == 0u) && validationdata.Info.CurrentObject != null && string.Compare(Text, validationdata.Info.CurrentObject.Name, true) == 0
						|| obj == null && m_IsRecursiveCall && validationdata.Info.CurrentObject != null)
					{
						obj = validationdata.Info.CurrentObject;
						if (obj != null && string.Compare(Text, validationdata.Info.CurrentObject.Name, true) != 0)
							Text = obj.Name;
					}
					
					// Id is only filled when Validate left it at 0.
					if (obj != null && Id == 0)
						Id = obj.Id;
				}
				
                // When the object's class is known the token carries that class; otherwise it
                // carries the object type's name with class 0.
                if (validationdata.TryGetObjectClass(obj, out objClass))
                    tokenhandler.SetToken((int)ParserTokenType.RootName, Row, CharPosition, null, objClass);
                else
                    tokenhandler.SetToken((int)ParserTokenType.RootName, Row, CharPosition, obj.Type.ToString(), 0);
			}
			else if (Token == (int)ParserTextTokens.ExtObjRootNameMarker)
			{
				// Tag was set to the external object in Validate; nothing is emitted if its class
				// is unknown.
				KBObject tag = Tag as KBObject;
                if (validationdata.TryGetObjectClass(tag, out objClass))
                    tokenhandler.SetToken((int)ParserTokenType.RootName, Row, CharPosition, null, objClass);
			}
			else if (Token == (int)ParserTextTokens.ImageMarker)
			{
                // Validate sets ImageMarker for both images and theme classes, so a theme class
                // also tries the image lookup before emitting its own token with the theme class
                // type name.
                if (validationdata.TryGetObjectClass(validationdata.GetImageByName(Text), out objClass))
                    tokenhandler.SetToken((int)ParserTokenType.RootName, Row, CharPosition, null, objClass);
                
                if (Code == ExpressionType.ThemeClass)
                    tokenhandler.SetToken((int)ParserTokenType.RootName, Row, CharPosition, validationdata.GetThemeClassByName(Text).Type.ToString(), 0);
			}
			
			// Id is positive only when the control Id matched an attribute of the same name (see
			// the ControlRef case in Validate), so the flag marks these controls for the base
			// tokenizer.
			if (Token == (int)ParserTextTokens.ControlNameMarker && Id > 0)
			{
				tokenhandler.SetContextProperty(CxtIsAttribute, true);
			}
				
			base.Tokenize(tokenhandler, validationdata);

			// Cleared after the base call so the flag does not carry over to later words.
			tokenhandler.SetContextProperty(CxtIsAttribute, null);
		}

		/// <summary>
		/// Images are refused when domains are ignored outside exportable variables. Otherwise the
		/// expected type must include Image, or be None or Name with a PEM parent (data is the
		/// parent word). For example, expected None passes under an IParserObjectPEM parent and
		/// fails under any other parent.
		/// </summary>
		internal static bool IsValidImageType(IParserObjectBase data, Jalnora.Architecture.Language.Parser.IParserData validationdata, Architecture.Language.ExpressionType expectedtype)
		{
			return
				((validationdata.Flags & ParserFlags.IgnoreDomains) == 0 || (validationdata.Flags & ParserFlags.ExportableVariable) != 0) &&
				((expectedtype & ExpressionType.Image) != 0 ||
				((expectedtype & ExpressionType.Name) != 0 || expectedtype == ExpressionType.None) &&
				data is IParserObjectPEM);
		}

		/// <summary>
		/// Builds the default mask for an untyped name. Domain and attribute are always included.
		/// Callable object is added when domains are honoured and either this is no exportable
		/// variable or the parent is a PEM, or when definitions are not required. Module is added
		/// only when definitions are not required.
		/// </summary>
		public override bool Validate(Architecture.Language.Parser.IParserData validationdata)
		{
			ExpressionType f = ExpressionType.Domain | ExpressionType.Attribute;

			if ((validationdata.Flags & ParserFlags.IgnoreDomains) == 0 && ((validationdata.Flags & ParserFlags.ExportableVariable) == 0 || Parent != null && Parent is IParserObjectPEM) || (validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0)
				f |= ExpressionType.RootName;
			
			if ((validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0)
				f |= ExpressionType.Module;

			return Validate(validationdata, f);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// The result of base.Validate seeds hr; the cases below only turn it false, except the
			// module case, which overwrites it.
			bool hr = base.Validate(validationdata, expectedtype);

			// Reset before resolution so a value from an earlier validation cannot reach Tokenize.
			m_IsRecursiveCall = false;

			try
			{
				// A Code with a single kind selects one case below; a mask with several bits falls
				// to default and is reported as ambiguous.
				Code = ResolveConflict(validationdata, expectedtype, ref m_MissingProgram);
				
				switch (Code)
				{
					case ExpressionType.ConstantString:
						Token = ConstantTokens.ctString;
						break;
					case ExpressionType.ConstantNumeric:
						Token = ConstantTokens.ctNumeric;
						break;
					case ExpressionType.Image:
						Token = (int)ParserTextTokens.ImageMarker;
						// An image must both exist and be allowed in this context before Tag and
						// Id are taken from it.
						KBObject kbImg = validationdata.GetImageByName(Text);
						if (kbImg == null)
						{
							validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0262_ImageDoesNotExist(Text));
							hr = false;
							break;
						}
						if (!IsValidImageType(Parent, validationdata, expectedtype))
						{
							validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0240_UnexpectedImage(OutputHelper.FormatStringNoLine(this)));
							hr = false;
							break;
						}
						Tag = kbImg;
						Id = kbImg.Id;
						break;
					case ExpressionType.ThemeClass:
						// Theme classes share the image marker token; Tokenize tells them apart by
						// Code.
						Token = (int)ParserTextTokens.ImageMarker;
						KBObject kbTheme = validationdata.GetThemeClassByName(Text);
                        if (kbTheme == null)
                        {
                            validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0289_InvalidThemeClass(Text));
                            hr = false;
                            break;
                        }
						Tag = kbTheme;
						Id = kbTheme.Id;
						break;
					case ExpressionType.ExternalObject:
						Token = (int)ParserTextTokens.ExtObjRootNameMarker;
						// An unresolved external object fails without writing a message here.
						KBObject extobj = ExternalObject.ResolveName(validationdata.Info.CurrentModule, Text);
						if (extobj == null)
						{
							hr = false;
							break;
						}
						Tag = extobj;
						Id = extobj.Id;
						break;
					case ExpressionType.Module:
						Token = (int)ParserTextTokens.RootNameMarker;
						// All modules with this name are collected. None gives an info message and
						// fails unless importing with ExitOnMissingObject; one sets Tag and Id;
						// several store the list in Tag and leave Id unchanged.
						List<KBObject> modules = new List<KBObject>();
						foreach (KBObject item in validationdata.GetObjectByName(KBObjectClasses.Module, Text))
						{
							modules.Add(item);
						}
						if (modules.Count == 0)
						{
							validationdata.WriteMessage(TraceLevel.Info, Row, CharPosition, Messages.FormatSRC0269_InvalidModule(Text));
							hr = validationdata.IsImporting && (validationdata.Flags & ParserFlags.ExitOnMissingObject) != 0;
							break;
						}
						if (modules.Count == 1)
						{
							Tag = modules[0];
							Id = modules[0].Id;
							break;
						}
						Tag = modules;
						break;
					case ExpressionType.RootName:
						{
							Token = (int)ParserTextTokens.RootNameMarker;
							ResolveResult res;
							
							// With the Context_Resolve_Trn_Base context value true, the name is
							// looked up as a transaction type and the missing-program flag is
							// cleared.
							if (validationdata.Context.TryGetValue("Context_Resolve_Trn_Base", out object contextResolveTrnBase) && (bool)contextResolveTrnBase)
							{
								res = ProgramResolver.GetAccessibleObjectByTypeName(validationdata, ObjClass.Transaction, Text);
								m_MissingProgram = false;
							}
							else
							{
								res = ProgramResolver.GetAccessibleObjectByName(validationdata, Text);
							}
							KBObject obj = res.IsMatch ? res.Match : null;
						
							if (obj == null)
							{
								// An ambiguous name is kept in Tag as the ResolveResult when the
								// context allows ambiguous objects; otherwise the error lists
								// every candidate's full name.
								if (res.IsAmbiguous)
								{
									if (validationdata.Context.ContainsKey("Context_Support_Ambiguos_Object"))
									{
										Tag = res;
										break;
									}
									validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0226_AmbiguityBetweenObjects(Text, Messages.FormatConflictingObjectsListAdditionalInfo(string.Join(Messages.ListItemSeparator, res.Matches.Select(x => x.GetFullName()).ToArray()))));
									hr = false;
									break;
								}
								validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0287_InvalidCallableObject(Text));
								hr = false;
								break;
							}
							Tag = obj;
							Id = obj.Id;

							// Marks a call to the object being parsed, which Tokenize uses for its
							// fallback.
							m_IsRecursiveCall = obj != null && validationdata.Info.CurrentObject != null && obj.Key == validationdata.Info.CurrentObject.Key;
							break;
						}
					case ExpressionType.Attribute:
					case ExpressionType.UserDefinedConstant:
						{
							Token = ConstantTokens.ctAttribute;
							// Attributes and user-defined constants both resolve through the
							// attribute lookup; a result that is not an Attribute counts as not
							// found.
							KBObject attDefinition = validationdata.GetAttributeByName(Text) as Attribute;
							if (attDefinition == null)
							{
								validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0265_InvalidAttribute(Text));
								hr = false;
								break;
							}
							else
							{
								// The table check runs first, so an attribute failing both checks
								// reports only SRC0202. Id and Tag are still set when either check
								// fails.
								if (!IsAttributeInTable(validationdata, (Attribute)attDefinition))
								{
									validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0202_AttributeNotInTable(Text));
									hr = false;
								}
									
								else if (!IsAttributeInStructure(validationdata, (Attribute)attDefinition))
								{
									validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0236_AttributeNotInTransactionStructure(Text));
									hr = false;
								}
							}

							Id = attDefinition.Id;
							Tag = attDefinition;
							break;
						}
					case ExpressionType.ControlRef:
						{
							
							Token = (int)ParserTextTokens.ControlNameMarker;
							// The control definition comes from PEMResolver, while Id comes
							// separately from the control resolver.
							IGxControl gxControl = Resolvers.PEMResolver.GetDefinition(validationdata.Info.Model, this, validationdata) as IGxControl;
							int control = GxControlResolver.GetControlId(validationdata, Text);
							// A positive control Id is kept only when an attribute with the same
							// name has that Id. For example, control 15 with attribute Id 15 keeps
							// 15; with no such attribute, or an attribute Id of 22, it becomes 0.
							if (control > 0)
							{
								Attribute attrImg = validationdata.GetAttributeByName(Text) as Attribute;
								if (attrImg == null || control != attrImg.Id)
										control = 0;
							}
							Id = control;
							Tag = gxControl;
							if (gxControl == null)
							{
								// The helper's result is ANDed with hr so an earlier failure is
								// never undone. With no expected type, a control whose parent is
								// not a PEM is reported as out of scope the same way.
								hr = OutputHelper.WriteErrorOrWarning(validationdata, Row, CharPosition, Messages.FormatSRC0212_InvalidControl(Text)) && hr;
							}
							else if (expectedtype == ExpressionType.None && !(Parent is IParserObjectPEM))
								hr = OutputHelper.WriteErrorOrWarning(validationdata, Row, CharPosition, Messages.SRC0273_FormControlOutOfScope) && hr;

							break;
						}
					case ExpressionType.Domain:
						{
							Token = ConstantTokens.ctDomain;
							
							// A missing domain reports the same invalid-attribute message as a
							// missing attribute.
							KBObject domDefinition = validationdata.GetDomainByName(Text) as Domain;
							if (domDefinition == null)
							{
								validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0265_InvalidAttribute(Text));
								hr = false;
								break;
							}
							
							Id = domDefinition.Id;
							Tag = domDefinition;
							break;
						}
					case ExpressionType.Datatype:
						// Datatypes and member definitions only set a token here; a datatype is
						// checked later through Base.
						Token = (int)ParserTextTokens.DomainMarker;
						break;
					case ExpressionType.ClassMemberDefinition:
						Token = ConstantTokens.ctMemberDefinition;
						break;
					default:
						{
							Token = ConstantTokens.ctAttribute;
							// A non-null result is used as the list of conflicting kinds for the
							// ambiguity error; null leads to a plain invalid-attribute error.
							string conflictNames = MessageResolver.ConflictTypeNames(Code);
						
							if (conflictNames != null)
							{
								string errMsg = null;
								
								// A note is appended when the conflict includes domain or
								// attribute; when it does not, the null errMsg concatenates as an
								// empty string.
								if ((Code & (ExpressionType.Domain | ExpressionType.Attribute)) != 0)
									errMsg = " " + Messages.SRC0292_AmbiguityBetweenAttAndDom;
								
								validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0229_AmbiguosExpressions(Text, conflictNames) + errMsg);
							}
							else
							{
								validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0265_InvalidAttribute(Text));
							}
							hr = false;
							break;
						}
				}
			}
			catch (Exception e)
			{
				// Any exception during resolution becomes an error on this word instead of leaving
				// Validate.
				validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0002_AttributeException(Text), e);
				hr = false;
			}

			// If no resolved for Base, use the code info in the ExpressionType flags.
			Dictionary<ExpressionType, object> defsByType = null;
			// Only runs when there is no Tag and definitions are optional. Each bit in Code adds
			// its lookup result, possibly null, for PEMResolver; otherwise defsByType stays null.
			if (Tag == null && (validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0)
			{
				defsByType = new Dictionary<ExpressionType, object>();
				if ((Code & ExpressionType.Image) != 0)
					defsByType.Add(ExpressionType.Image, validationdata.GetImageByName(Text));
				if ((Code & ExpressionType.ExternalObject) != 0)
					defsByType.Add(ExpressionType.ExternalObject, ExternalObject.ResolveName(validationdata.Info.CurrentModule, Text));
				if ((Code & ExpressionType.RootName) != 0)
				{
					ResolveResult accessibleObjRes = ProgramResolver.GetAccessibleObjectByName(validationdata, Text);
					// Only the first program match is recorded, which keeps a single Add for the
					// key.
					foreach (KBObject def in accessibleObjRes.Matches)
					{
						defsByType.Add(ExpressionType.RootName, def);
						break;
					}
				}
				if ((Code & ExpressionType.Attribute) != 0)
					defsByType.Add(ExpressionType.Attribute, validationdata.GetAttributeByName(Text) as Attribute);
				if ((Code & ExpressionType.UserDefinedConstant) != 0)
					defsByType.Add(ExpressionType.UserDefinedConstant, validationdata.GetAttributeByName(Text) as Attribute);
				if ((Code & ExpressionType.ControlRef) != 0)
					defsByType.Add(ExpressionType.ControlRef, Resolvers.PEMResolver.GetDefinition(validationdata.Info.Model, this, validationdata) as IGxControl);
				if ((Code & ExpressionType.Domain) != 0)
					defsByType.Add(ExpressionType.Domain, validationdata.GetDomainByName(Text) as Domain);
				if ((Code & ExpressionType.Module) != 0)
					defsByType.Add(ExpressionType.Module, validationdata.GetObjectByName(KBObjectClasses.Module, Text) as KBObject);
			}
			
			// Runs whether or not the switch succeeded; defsByType is null unless it was built
			// above.
			Base = Resolvers.PEMResolver.GetDefinition(validationdata.Info.Model, this, validationdata, defsByType) as ITypedObjectInfo;

			// An unknown datatype is replaced by a placeholder class only under IsVallevan. The
			// PEM parent then also stops normalizing its expression.
			if (Code == ExpressionType.Datatype && Base == null)
			{
				if (LanguageManager.IsVallevan)
				{
					Base = new DummyClassDefinition();
					if (Parent is BLObjectPEM)
						((BLObjectPEM)Parent).NormalizeExpression = false;
				}
				else
				{
					// Without the placeholder, an unknown datatype is reported as an invalid
					// attribute and gets the attribute token.
					Token = ConstantTokens.ctAttribute;
					validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0265_InvalidAttribute(Text));
					hr = false;
				}
			}

			// Blanks are validated last and their result does not affect hr.
			if (Blanks != null)
				Blanks.Validate(validationdata);

			return hr;
		}

		/// <summary>
		/// An unresolved word (Code None) type-checks against any expected type that shares a bit
		/// with VALID_TYPES, so an unsettled name does not also fail type checking.
		/// </summary>
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return base.ValidateType(typeinfo, currentlevel, maxlevel) ||
				(Code == ExpressionType.None && (typeinfo.ExpectedType & VALID_TYPES) != ExpressionType.None);
		}

		/// <summary>
		/// Returns true when the expected mask names exactly one kind other than Module, and that
		/// kind becomes the result. missingObj is true only for a callable object while importing,
		/// when the context value is absent or true, and when the name is not already a program.
		/// For example, Attribute gives true with Attribute; RootName|Module gives false.
		/// </summary>
		bool ResolveMissingObject(IParserData validationdata, ExpressionType expectedtype, ref bool missingObj, out ExpressionType resolvedType)
		{
			resolvedType = IsValidType(expectedtype);
			if (resolvedType != ExpressionType.None && resolvedType != ExpressionType.Module)
			{
				missingObj = resolvedType == ExpressionType.RootName && validationdata.IsImporting
					&& (!validationdata.Context.TryGetValue("Context_Validation_Supports_Missing_Object", out object supportsMissingObject) || (bool)supportsMissingObject)
					&& !ProgramResolver.IsProgramName(validationdata, Text);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Narrows expectedtype to one kind. If the mask already names a single kind it is used
		/// directly; otherwise every kind whose lookup finds this name is ORed in and the mask is
		/// reduced with IsValidType. A result with several bits is returned as is, and Validate
		/// reports it as ambiguous.
		/// </summary>
		private ExpressionType ResolveConflict(IParserData validationdata, ExpressionType expectedtype, ref bool missingObj)
		{
			// An expected type of exactly RootName or IsObjExplicit is widened to RootName|Module,
			// so either a program or a module name is accepted.
			bool undefSupport = expectedtype == ExpressionType.RootName || expectedtype == ExpressionType.IsObjExplicit;
			
			if (undefSupport)
				expectedtype = ExpressionType.RootName | ExpressionType.Module;
			else if (ResolveMissingObject(validationdata, expectedtype, ref missingObj, out ExpressionType missingType))
				return missingType;
			// Any (a member call's target, whatever it names) is resolved by what the name is.
			if ((expectedtype & ExpressionType.ConstantNumeric)  != ExpressionType.None && expectedtype != ExpressionType.Any)
				return ExpressionType.ConstantNumeric;
			
			ExpressionType objExpectedType = ExpressionType.None;

			// missingObj is an out argument here and again in IsExternalObjectExpression, so the
			// later call's value replaces this one.
			if (ProgramResolver.IsProgramExpression(validationdata, this, expectedtype, out missingObj))
				objExpectedType |= ExpressionType.RootName;
			if ((Parent is IParserObjectPEM || (validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0)
				&& ProgramResolver.IsModuleName(validationdata, Text))
				 objExpectedType |= ExpressionType.Module;

			// In the widened case a lone match is returned through missingType. Only RootName
			// recomputes missingObj. A lone Module comes back as Module, because resolvedType is
			// assigned before the Module test, and missingObj keeps the value from
			// IsProgramExpression.
			if (undefSupport && (objExpectedType == ExpressionType.RootName || objExpectedType == ExpressionType.Module))
			{
				ResolveMissingObject(validationdata, objExpectedType, ref missingObj, out ExpressionType missingType);
				return missingType;
			}
			
			if (ProgramResolver.IsExternalObjectExpression(validationdata, this, expectedtype, out missingObj))
				objExpectedType |= ExpressionType.ExternalObject;

			// An image counts only where IsValidImageType allows it and the image exists.
			if (IsValidImageType(Parent, validationdata, expectedtype) && validationdata.GetImageByName(Text) != null)
				objExpectedType |= ExpressionType.Image;

			if (IsValidThemeClass(validationdata, expectedtype))
				objExpectedType |= ExpressionType.ThemeClass;

			if (IsValidDomain(validationdata, expectedtype))
				objExpectedType |= ExpressionType.Domain;

			if (IsValidAttribute(validationdata, expectedtype))
				objExpectedType |= ExpressionType.Attribute;

			if (IsValidControl(validationdata, expectedtype))
				objExpectedType |= ExpressionType.ControlRef;

			// Under IsVallevan, a PEM child that matched nothing else is taken as a datatype;
			// Validate then substitutes a placeholder class if no definition is found.
			if (IsValidDatatype(validationdata, expectedtype) ||
				(objExpectedType == ExpressionType.None && LanguageManager.IsVallevan && Parent is IParserObjectPEM))
			{
				objExpectedType |= ExpressionType.Datatype;
			}

			// A data provider's group or element names a member of what it returns (an element written
			// with a value is validated as a variable name, a group's name with the free-style bits).
			if ((objExpectedType & ExpressionType.Attribute) == 0 && ((expectedtype & ExpressionType.ClassMemberDefinition) != 0 || Parent is IParserElementName)
				&& validationdata.Info.CurrentObject != null && validationdata.Info.CurrentObject.Type == ObjClass.DataProvider)
			{
				objExpectedType |= ExpressionType.ClassMemberDefinition;
			}

			// Check definition support
			if ((validationdata.Flags & ParserFlags.DefinitionNotRequired) == 0 && objExpectedType == (ExpressionType.Attribute | ExpressionType.RootName)
				&& !(Parent is IParserObjectPEM))
			{
				validationdata.WriteWarning(Row, CharPosition, Messages.FormatSRC0243_AmbiguityResolvedAsCallableObject(Text));
				objExpectedType = ExpressionType.RootName;
			}
			else if (objExpectedType == ExpressionType.None)	// Sometimes we get no matching expectedtype, we tolerate the un resolved parser word
			{
				bool hasClassDefinition = false;
				// Under a PEM parent that expects a control, a name with no class definition is
				// taken as a control; hasClassDefinition only serves as an out target.
				if (Parent is IParserObjectPEM
					&& (expectedtype & (ExpressionType.ControlRef)) != ExpressionType.None
					&& ProgramResolver.GetClassDefinition(validationdata, this, out hasClassDefinition) == null)
				{
					objExpectedType |= ExpressionType.ControlRef;
				}
				else if ((validationdata.Flags & ParserFlags.DefinitionNotRequired) == 0 && (expectedtype & (ExpressionType.IsObjExplicit | ExpressionType.RootName)) != 0)
				{
					// Otherwise, when definitions are required and a callable object may appear,
					// the name is taken as a program that may be missing; missingObj is true only
					// while importing, when the context key is absent or true.
					missingObj = 
						  validationdata.IsImporting && (!validationdata.Context.ContainsKey("Context_Validation_Supports_Missing_Object")
						  || (bool)validationdata.Context["Context_Validation_Supports_Missing_Object"]);

					objExpectedType = ExpressionType.RootName;
				}
			}

			// A mask holding one kind, or IsObjExplicit, is normalised by IsValidType; several
			// bits, ExternalObject alone, or None are returned unchanged.
			ExpressionType typeIsValid = IsValidType(objExpectedType);
			if (typeIsValid != ExpressionType.None)
			{
				return typeIsValid;
			}
			
			return objExpectedType;
		}

		/// <summary>
		/// Passes while importing, when some table references the attribute, when the parsed object
		/// is not normalized, or when the current transaction's structure holds the attribute; with
		/// Info null only the first two conditions apply.
		/// </summary>
		private bool IsAttributeInTable(IParserData validationdata, Attribute attDefinition)
		{
			return validationdata.IsImporting || attDefinition.IsReferencedByTable() || (validationdata.Info != null
				&& (!validationdata.Info.Flags.Normalized
				|| validationdata.Info.CurrentObject is Transaction && ((Transaction)validationdata.Info.CurrentObject).Structure.GetAttribute(attDefinition.Name) != null));
		}

		private bool IsAttributeInStructure(IParserData validationdata, Attribute attDefinition)
		{
			// Only procedure, function, trigger and validation parsers inside a transaction
			// require the attribute in its structure; every other case passes.
			if (validationdata.Info != null && (validationdata.Info.Type == ParserType.Proc || validationdata.Info.Type == ParserType.Function
				|| validationdata.Info.Type == ParserType.Trigger || validationdata.Info.Type == ParserType.Validation))
			{
				if (validationdata.Info.CurrentObject is Transaction)
					return ((Transaction)validationdata.Info.CurrentObject).Structure.GetAttribute(attDefinition.Name) != null;
			}
			return true;
		}

		private bool IsValidDatatype(IParserData validationdata, ExpressionType expectedtype)
		{
			// Datatype must be expected outright, or None or Name expected where definitions are
			// optional or the parent is a PEM; in both cases the datatype manager must know a
			// class named Text.
			return ((expectedtype & ExpressionType.Datatype) != 0
				|| (expectedtype == ExpressionType.None || (expectedtype & ExpressionType.Name) != 0)
				&& ((validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0 || Parent is IParserObjectPEM))
				&& DatatypesManager.GetManager(validationdata.Info.Model).GetClass(Text) != null;
		}

		private bool IsValidAttribute(IParserData validationdata, ExpressionType expectedtype)
		{
			// An expected type of None, Name, Attribute or IsAttOrDom permits the attribute
			// lookup.
			return (expectedtype == ExpressionType.None || (expectedtype & ExpressionType.Name) != 0
				|| (expectedtype & ExpressionType.Attribute) != 0 || (expectedtype & ExpressionType.IsAttOrDom) != 0)
				&& validationdata.GetAttributeByName(Text) != null;
		}

		private bool IsValidDomain(IParserData validationdata, ExpressionType expectedtype)
		{
			// Only enumerated domains count here, although the Domain case in Validate then looks
			// the name up with GetDomainByName.
			return (validationdata.Flags & ParserFlags.IgnoreDomains) == 0
				&& ((validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0 || Parent is IParserObjectPEM)
				&& (expectedtype == ExpressionType.None || (expectedtype & ExpressionType.Name) != 0 || (expectedtype & ExpressionType.Domain) != 0)
				&& validationdata.GetEnumeratedDomainByName(Text) != null;
		}

		private bool IsValidThemeClass(IParserData validationdata, ExpressionType expectedtype)
		{
			// Same conditions as IsValidDomain, except that a Character expectation also admits
			// theme classes.
			return (validationdata.Flags & ParserFlags.IgnoreDomains) == 0
				&& ((validationdata.Flags & ParserFlags.DefinitionNotRequired) != 0 || Parent is IParserObjectPEM)
				&& (expectedtype == ExpressionType.None || (expectedtype & ExpressionType.Name) != 0 || (expectedtype & ExpressionType.Character) != 0 || (expectedtype & ExpressionType.ThemeClass) != 0)
				&& validationdata.GetThemeClassByName(Text) != null;
		}
		
		private bool IsValidControl(IParserData validationdata, ExpressionType expectedtype)
		{
			return GxControlResolver.IsValidControl(this, validationdata, expectedtype);
		}
		
		/// <summary>
		/// Keeps only the VALID_TYPES bits and returns them when they form exactly one listed kind,
		/// mapping IsObjExplicit to RootName; ExternalObject and mixed masks give None. With a PEM
		/// parent and IsAttOrDom expected, ControlRef is added, so Attribute becomes
		/// Attribute|ControlRef and yields None.
		/// </summary>
		private ExpressionType IsValidType(ExpressionType expectedtype)
		{
			ExpressionType et = expectedtype & VALID_TYPES;
			if (et != ExpressionType.None && (et & ExpressionType.ControlRef) == 0
				&& ((expectedtype & ExpressionType.IsAttOrDom) != 0 && Parent is IParserObjectPEM))
			{
				et |= ExpressionType.ControlRef;
			}

			switch (et)
			{
				case ExpressionType.Attribute:
				case ExpressionType.Datatype:
				case ExpressionType.Domain:
				case ExpressionType.UserDefinedConstant:
				case ExpressionType.ConstantNumeric:
				case ExpressionType.ConstantString:
				case ExpressionType.ControlRef:
				case ExpressionType.RootName:
				case ExpressionType.ClassMemberDefinition:
				case ExpressionType.Image:
				case ExpressionType.Module:
				case ExpressionType.ThemeClass:
					return et;
				case ExpressionType.IsObjExplicit:
					return ExpressionType.RootName;
				default:
					return ExpressionType.None;
			}
		}

		#region Constructor
		public BLAttributeName()
		{
		}
		public BLAttributeName(AttributeName attributename)
			:base(attributename)
		{
		}
		internal BLAttributeName(IParserAttributeName attributename)
			:base(attributename)
		{
		}
		#endregion

		/// <summary>
		/// Every kind a bare name can resolve to; ValidateType and IsValidType mask expected types
		/// with it.
		/// </summary>
		private static ExpressionType VALID_TYPES =
			ExpressionType.Attribute | ExpressionType.ConstantNumeric | ExpressionType.ConstantString |
			ExpressionType.Datatype | ExpressionType.Domain | ExpressionType.UserDefinedConstant |
			ExpressionType.ControlRef | ExpressionType.ExternalObject | ExpressionType.Image | ExpressionType.RootName | ExpressionType.Module | ExpressionType.ThemeClass | ExpressionType.ClassMemberDefinition | ExpressionType.IsObjExplicit;
	}
}

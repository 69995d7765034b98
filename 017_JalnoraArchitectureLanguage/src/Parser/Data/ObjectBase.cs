using System;
using Jalnora.Architecture.Language.TypeInfo;
using System.Xml.Serialization;

namespace Jalnora.Architecture.Language.Parser.Data
{
   /// <summary>
   /// Each derived element must be listed here so XmlSerializer can write and read it through an
   /// ObjectBase reference.
   /// </summary>
   [XmlInclude(typeof(Word))]
   [XmlInclude(typeof(ElementSimple))]
   [XmlInclude(typeof(Assignment))]
   [XmlInclude(typeof(Commands))]
   [XmlInclude(typeof(Condition))]
   [XmlInclude(typeof(DirectiveBlock))]
   [XmlInclude(typeof(ElementGroupInsert))]
   [XmlInclude(typeof(ElementName))]
   [XmlInclude(typeof(ElementProperty))]
   [XmlInclude(typeof(ListObject))]
   [XmlInclude(typeof(Formula))]
   [XmlInclude(typeof(Function))]
   [XmlInclude(typeof(ListItem))]
   [XmlInclude(typeof(Operation))]
   [XmlInclude(typeof(ObjectPEM))]
   [XmlInclude(typeof(Parenthesis))]
   [XmlInclude(typeof(PunctuatedSentence))]
   [XmlInclude(typeof(RuleCondition))]
   [Serializable()]
   public class ObjectBase
	{
		private Int32 m_Row;
		private Int32 m_CharPosition;
		private void initialize()
		{ }
      
      /// <summary>
      /// -1 marks an element with no token assigned.
      /// </summary>
      private Int32 m_Token = -1; 

		public ObjectBase()
		{
			initialize();
		}
		/// <summary>
		/// Copies nothing from objectbase; derived classes must copy Row, CharPosition and Token
		/// themselves if they need them.
		/// </summary>
		public ObjectBase(ObjectBase objectbase)
		{
			initialize();
		}
		public Int32 Row
		{
			get
			{
				return(m_Row);
			}
			set
			{
				m_Row = value;
			}
		}

		public Int32 CharPosition
		{
			get
			{
				return(m_CharPosition);
			}
			set
			{
				m_CharPosition = value;
			}
		}

		public Int32 Token
		{
			get
			{
				return(m_Token);
			}
			set
			{
				m_Token = value;
			}
		}
		/// <summary>
		/// Base implementations do nothing: text is null, validation fails and tokenizing emits no
		/// tokens, so each element type must override what it supports.
		/// </summary>
		public virtual string SerializeToText(IParserData validationdata)
		{return(null);}
		public virtual void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{}
		public virtual Boolean Validate(IParserData validationdata)
		{return(false);}
		public virtual Boolean Validate(IParserData validationdata, ExpressionType expectedtype)
		{return(false);}

		/// <summary>
		/// Valida que el tipo sea conocido, o que se pueda conocer analizando todas las variantes posibles, hasta un nivel dado.
		/// Estas variantes pueden se el tipo devuelto por una función (que se analiza en el código fuente y se revisa que todos los return devuelvan el mismo tipo), un campo/evento de la R, o un atributo.
		/// </summary>
		/// <param name="typeinfo">Información sobre el tipo del objeto</param>
		/// <param name="currentlevel">Nivel actual en la cadena de tipos</param>
		/// <param name="maxlevel">Nivel máximo de análisis (1 sin casteos, 2 con 1 casteo, etc)</param>
		public virtual Boolean ValidateType(IParserTypeInfo typeinfo, Int32 currentlevel, Int32 maxlevel)
		{return(false);}
	} 


}

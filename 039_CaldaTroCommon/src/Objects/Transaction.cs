using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// Represents an EldeRen Transaction object.
	/// </summary>
	[Jalnora.Common.Properties.ObjectPropertyDefinition("TRN",
		DefinitionLoader="CaldaTro.Resolvers.TRNDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true,
		typeof(StructurePart),
		typeof(WebFormPart),
		typeof(WinFormPart),
        typeof(RulesPart),
        typeof(EventsPart),
        typeof(VariablesPart),
        typeof(HelpPart),
        typeof(DocumentationPart))]
	[System.Runtime.InteropServices.Guid("1DB606F2-AF09-4cf9-A3B5-B481519D28F6")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Transaction", "Transaction", "CaldaTro.Common.Resources.Images, Transaction", 
		CompatibilityPrefix="T",
        Flags=0, ModuleAssociation=ModuleAssociation.None, ModuleInterfaceType=ModuleInterfaceType.External)]
	public class Transaction : KBObject, ICallableObject, ICallableInfo, IPublicMethodsInfo, IAttributeContainer, IStructuredTypeInfoContainer, IDescriptive
	{
		/// <summary>
		/// Cached style object; m_StyleKey is the reference that decides which style is current.
		/// </summary>
		TransactionStyle m_Style;
		EntityKey m_StyleKey;
		ObjectInterfaceHelper m_InterfaceHelper;

		#region Конструктор и управляющие функции
		/// <summary>
		/// Initializes new instance of Transaction with the specified name in the
		/// specified model.
		/// </summary>
		/// <param name="model">Model where object will be created.</param>
		public Transaction(KBModel model) :
			base(model, typeof(Transaction).GUID)
		{
			// Interface helpers must exist before signatures, public methods or structured types
			// are asked for.
			Initialize();
		}

		/// <summary>
		/// Create an instance of Transaction
		/// </summary>
		/// <param name="model">Model where object will be created.</param>
		public static Transaction Create(KBModel model)
		{
			return KBObject.Create<Transaction>(model);
		}

		/// <summary>
		/// Gets an instance of Transaction in the specified model with the specified ID.
		/// </summary>
		/// <param name="model">A model that should be queried.</param>
		/// <param name="id">ID of the object to be returned.</param>
		/// <returns>An Transaction instance with the specified ID.</returns>
		/// <exception cref="ArgumentException">If no Transaction with the 
		/// specified name were found in the model.</exception>
		public static Transaction Get(KBModel model, int id)
		{
			return model.GetObjects<Transaction>().Get(id);
		}

		/// <summary>
		/// Gets an instance of Transaction with the specified name in the specified model.
		/// </summary>
		/// <param name="model">A model that should be queried.</param>
		/// <param name="name">A qualified name of the transaction to be returned.</param>
		/// <returns>An Transaction instance with the specified name.</returns>
		/// <exception cref="ArgumentException">If no Transaction with the 
		/// specified name were found in the model.</exception>
		public static Transaction Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<Transaction>().Get(name);
		}

		/// <summary>
		/// Gets an instance of Transaction with the specified name in the specified model.
		/// </summary>
		/// <param name="fromModule">From module.</param>
		/// <param name="name">The name.</param>
		public static Transaction ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			// Returns null when the name does not resolve from the module, instead of throwing.
			if (fromModule.Model.GetObjects<Transaction>().ResolveName(fromModule, name, out result))
				return (Transaction)result.Match;

			return null;
		}

		/// <summary>
		/// Gets an instance of Transaction in the specified model with the specified ID.
		/// </summary>
		/// <param name="model">A model that should be queried.</param>
		/// <param name="guid">ID of the object to be returned.</param>
		/// <returns>An Transaction instance with the specified ID.</returns>
		/// <exception cref="ArgumentException">If no Transaction with the 
		/// specified name were found in the model.</exception>
		public static Transaction Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Transaction>().Get(guid);
		}

		/// <summary>
		/// Return an enumeration of Transaction in a module.
		/// </summary>
		/// <param name="model">A module that should be queried.</param>
		public static IEnumerable<Transaction> GetAll(KBModel model)
		{
			return model.GetObjects<Transaction>();
		}

		#endregion

		public TransactionStyle Style
		{
			get
			{
				EntityKey entityKey = StyleKey;
				TransactionStyle transactionStyle = this.m_Style;
				// The cache is reloaded when the key changed after loading, so a stale style is
				// never returned.
				if (entityKey != null && (transactionStyle == null || transactionStyle.Key != entityKey))
				{
					transactionStyle = TransactionStyle.Get(this.Model, entityKey.Id);
					this.m_Style = transactionStyle;
				}
				return transactionStyle;
			}
			set
			{
				TransactionStyle transactionStyle = this.m_Style;
				// The key always follows the assigned style, and null clears both.
				this.m_Style = value;
				EntityKey entityKey = null;
				if (value != null)
					entityKey = value.Key;
				this.m_StyleKey = entityKey;
				// The change event is raised only when the style object really changed.
				if (transactionStyle == value)
					return;
				this.OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Style", value, transactionStyle, null));
			}
		}

		public bool IsStyleLoaded
		{
			get
			{
				return this.m_Style != null;
			}
		}

		public EntityKey StyleKey
		{
			get
			{
				return this.m_StyleKey;
			}
			set
			{
				this.m_StyleKey = value;
				// Dropping the cached object makes the next Style read load by the new key.
				this.m_Style = null;
				// Marks the entity modified so the new key gets saved.
				this.SetModeModified(Entity.Modification.DirectOp, null);
			}
		}

		public StructurePart Structure
		{
			get
			{
				return this.Parts[PartType.Structure] as StructurePart;
			}
		}

		public WebFormPart WebForm
		{
			get
			{
				return this.Parts[PartType.WebForm] as WebFormPart;
			}
		}

		public WinFormPart WinForm
		{
			get
			{
				return this.Parts[PartType.WinForm] as WinFormPart;
			}
		}

		public RulesPart Rules
		{
			get
			{
				return this.Parts[PartType.Rules] as RulesPart;
			}
		}

		public EventsPart Events
		{
			get
			{
				return this.Parts[PartType.Events] as EventsPart;
			}
		}

		public VariablesPart Variables
		{
			get
			{
				return this.Parts[PartType.Variables] as VariablesPart;
			}
		}

		public HelpPart Help
		{
			get
			{
				return this.Parts[PartType.Help] as HelpPart;
			}
		}

		public DocumentationPart Documentation
		{
			get
			{
				return this.Parts[PartType.Documentation] as DocumentationPart;
			}
		}

		private void Initialize()
		{
			m_InterfaceHelper = new ObjectInterfaceHelper(this,
				() =>
				{
					// Parameter signatures come from the rules part and also depend on the
					// variables part.
					return new ParmSignaturesHelper(this, PartType.Rules, new Guid[] { PartType.Variables });
				},
				() =>
				{
					// Public methods come from the events part and also depend on the variables
					// part.
					return new PublicMethodsHelper(this, PartType.Events,
						new Guid[] { PartType.Variables });
				},
				() =>
				{
					// Structured types come from the structure part and change with the business
					// component property.
					return new SdtTypesHelper(this, PartType.Structure,
						new string[] { "idISBUSINESSCOMPONENT" });
				});
		}


		public IEnumerable<StructuredTypeInfo> GetStructuredTypes()
		{
			return m_InterfaceHelper.GetStructuredTypes();
		}

		IEnumerable<EntityKey> IStructuredTypeInfoContainer.GetStructuredTypesDependencies()
		{
			return m_InterfaceHelper.GetStructuredTypesDependencies();
		}

		public override int SignificantNameLength
		{
			get
			{
				// transaction name lenght
				return Model.GetPropertyValue<int>("OBJNAME_LEN");
			}
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);

			// Only when parts are loaded, so renaming never forces the structure part to load.
			if (args.Name == "Name" && IsPartsLoaded)
			{
				SetRootName();
			}
		}

		protected override void OnBeforeSaveEntity(EntityEventArgs args)
		{
			base.OnBeforeSaveEntity(args);
			// Runs before every save so the stored root name always matches the object name.
			SetRootName();
		}

		void SetRootName()
		{
			// Ensure that root name is set as transaction name. 
			if (Structure.Root != null && Name != Structure.Root.Name)
			{
				Structure.Root.Name = Name;
			}
		}

		public bool IsBusinessComponent
		{
			get { return GetPropertyValue<bool>("idISBUSINESSCOMPONENT"); }
		}

		public IEnumerable<Signature> GetSignatures()
		{
			return m_InterfaceHelper.GetSignatures();
		}

		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			return m_InterfaceHelper.GetSignatureDependencies();
		}

		public IEnumerable<Signature> GetPublicMethods()
		{
			return m_InterfaceHelper.GetPublicMethods();
		}

		IEnumerable<EntityKey> IPublicMethodsInfo.GetPublicMethodDependencies()
		{
			return m_InterfaceHelper.GetPublicMethodDependencies();
		}

		public List<IKBObject> GetAttributes()
		{
			List<IKBObject> lst = new List<IKBObject>();
			// Assumes the structure part is present; Structure is null otherwise.
			foreach (TransactionAttribute attr in this.Structure.GetAttributes())
			{
				lst.Add(attr.Attribute);
			}
			return lst;
		}

		#region IDescriptive Members

		string IDescriptive.Type
		{
			get
			{
				// Business components report their own type name ahead of the descriptor
				// description.
				if (IsBusinessComponent)
					return "BusinessComponent";

				// Without a descriptor the CLR type name is used.
				if (TypeDescriptor == null)
					return GetType().Name;

				return base.TypeDescriptor.Description;
			}
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return base.IsReadOnly; }
		}

		#endregion
	}


	/// <summary>
	/// Represents a EldeRen TransactionStyle object.
	/// </summary>
	[Jalnora.Common.Properties.ObjectPropertyDefinition("TRN", 
		DefinitionLoader="CaldaTro.Resolvers.TRNDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true,
		typeof(WinFormPart),
		typeof(WebFormPart),
		typeof(RulesPart),
		typeof(EventsPart),
		typeof(HelpPart),
		typeof(DocumentationPart),
        typeof(VariablesPart))]
	[System.Runtime.InteropServices.Guid("01B237DA-264D-41e7-8292-41EAA925D596")]
	[KBObjectDescriptor("A2BAEEFF-4A6B-4bea-A38D-51FDEEB34858", "TransactionStyle", "TransactionStyle", "CaldaTro.Common.Resources.Images, TransactionStyle", 
		Flags=ObjectTypeFlags.Deprecated, 
		Description="Transaction Style", 
		ModuleAssociation=ModuleAssociation.None)]
	public class TransactionStyle : KBObject
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionStyle"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
		public TransactionStyle(KBModel model) : base(model, typeof(TransactionStyle).GUID)
		{
		}

        #region Model Operations

        /// <summary>
        /// Gets an instance of TransactionStyle type in the specified model.
        /// </summary>
        /// <returns>The TransactionStyle instance</returns>
		public static TransactionStyle Create(KBModel model)
		{
            return KBObject.Create<TransactionStyle>(model);
		}

        /// <summary>
        /// Gets the specified transaction style from the model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="id">The id.</param>
		public static TransactionStyle Get(KBModel model, int id)
		{
            return model.GetObjects<TransactionStyle>().Get(id);
		}

        /// <summary>
        /// Gets the specified transaction style from the model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="name">The name.</param>
		public static TransactionStyle Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<TransactionStyle>().Get(name);
		}

        /// <summary>
        /// Gets an instance of TransactionStyle with the specified name in the specified model.
        /// </summary>
        /// <param name="fromModule">From module.</param>
        /// <param name="name">The name.</param>
        public static TransactionStyle ResolveName(Module fromModule, string name)
        {
            ResolveResult result;
            if (fromModule.Model.GetObjects<TransactionStyle>().ResolveName(fromModule, name, out result))
                return (TransactionStyle)result.Match;

            return null;
        }

        /// <summary>
        /// Gets the specified transaction style from the model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="guid">The GUID.</param>
		public static TransactionStyle Get(KBModel model, Guid guid)
		{
			return model.GetObjects<TransactionStyle>().Get(guid);
		}

        /// <summary>
        /// Gets all the transaction style from the model.
        /// </summary>
        /// <param name="model">The model.</param>
		public static IEnumerable<TransactionStyle> GetAll(KBModel model)
		{
			return model.GetObjects<TransactionStyle>();
		}

        #endregion

        /// <summary>
        /// Gets the win form part.
        /// </summary>
        public WinFormPart WinForm
        {
            get { return Parts[PartType.WinForm] as WinFormPart; }
        }

        /// <summary>
        /// Gets the web form part.
        /// </summary>
        public WebFormPart WebForm
        {
            get { return Parts[PartType.WebForm] as WebFormPart; }
        }

        /// <summary>
        /// Gets the rules part.
        /// </summary>
        public RulesPart Rules
        {
            get { return Parts[PartType.Rules] as RulesPart; }
        }

        /// <summary>
        /// Gets the events part.
        /// </summary>
        public EventsPart Events
        {
            get { return Parts[PartType.Events] as EventsPart; }
        }

        /// <summary>
        /// Gets the help part.
        /// </summary>
        public HelpPart Help
        {
            get { return Parts[PartType.Help] as HelpPart; }
        }

        /// <summary>
        /// Gets the documentation part.
        /// </summary>
        public DocumentationPart Documentation
        {
            get { return Parts[PartType.Documentation] as DocumentationPart; }
        }

        /// <summary>
        /// Gets the variables part.
        /// </summary>
        public VariablesPart Variables
        {
            get { return Parts[PartType.Variables] as VariablesPart; }
        }
    }
}

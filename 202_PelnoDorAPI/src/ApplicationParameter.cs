/*
 * Describes one application parameter by GUID and position, with name, type and direction set by
 * the internal Load and read through lazy-loading getters.
 */
namespace PelnoDor.API
{
	public class ApplicationParameter : LazyLoading
	{
	#region Private variables
		private string _guid;
		private short _index;
		private string _name;
		private string _type;
		private string _inout;
	#endregion

	#region Constructors
		/// <summary>
		/// The public constructor leaves GUID null and Index 0 until Load supplies them.
		/// </summary>
		public ApplicationParameter(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal ApplicationParameter(GeneXus.Application.IGxContext context, string guid, short index):base(context)
		{
			_guid = guid;
			_index = index;
		}
	#endregion

	#region Public properties
		public string GUID
		{
			get
			{
				// GUID goes through LoadIfNeeded even though the internal constructor already sets
				// it, while Index returns the constructor value directly.
				LoadIfNeeded();
				return _guid;
			}
		}

		public short Index
		{
			get
			{
				return _index;
			}
		}

		public string Name
		{
			get
			{
				LoadIfNeeded();
				return _name;
			}
		}

		public string Type
		{
			get
			{
				LoadIfNeeded();
				return _type;
			}
		}

		public string InOut
		{
			get
			{
				LoadIfNeeded();
				return _inout;
			}
		}
	#endregion

	#region Internal methods
		internal void Load(string guid, short index, string name, string type, string inout)
		{
			_guid = guid;
			_index = index;
			_name = name;
			_type = type;
			_inout = inout;
			base.Load();
		}
	#endregion
	}
}

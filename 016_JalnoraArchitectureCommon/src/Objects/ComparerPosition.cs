/*
 * Identifies the two sides of a comparison, each an entity key with an optional version;
 * ComparerPosition keeps one side key per side and shows a localized label as its text.
 */
using Jalnora.Common.Location;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public struct ComparerSideKey
	{
		public readonly EntityKey Key;
		public readonly int VersionId;
        
        public ComparerSideKey(ComparerSideKey other)
            :this(other.Key, other.VersionId)
        {           
        }

		public ComparerSideKey(EntityKey key, int versionId)
		{
			Key = key;
			VersionId = versionId;
		}

		public ComparerSideKey(EntityKey key)
			: this(key, 0)
		{

		}

		/// <summary>
		/// Zero means no particular version, which is what the key-only constructor sets.
		/// </summary>
		public bool SpecificVersion()
		{
			return VersionId != 0;
		}
	}
	public class ComparerPosition : IComparerPosition
	{		
		private readonly ComparerSideKey m_Left;
		private readonly ComparerSideKey m_Right;
		
		public ComparerPosition(ComparerSideKey left, ComparerSideKey right)
		{ 
			m_Left=new ComparerSideKey(left);
			m_Right = new ComparerSideKey(right);
		}		
		public ComparerSideKey LeftSide
		{
			get { return m_Left;}
		}

		public ComparerSideKey RightSide
		{
			get { return m_Right; }
		}

		public override string ToString()
		{
			return Resources.Messages.ViewDifferences;
		}
	}
}

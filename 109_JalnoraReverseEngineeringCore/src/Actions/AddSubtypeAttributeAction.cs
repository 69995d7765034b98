/*
 * Turns a plain add-attribute action into one that also records the attribute in a subtype group,
 * tied to a supertype name. InstanciateFrom copies the attribute data of an existing
 * AddAttributeAction and marks that action canceled, so this one stands in for it.
 * ParticularExecute then appends a subtype attribute to the group named by SubtypeGroupName.
 */
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Core.Sda.Design;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	/// <summary>
	/// Summary description for AddSubtypeAttributeAction.
	/// </summary>
	public class AddSubtypeAttributeAction : AddAttributeAction
	{
		private string subtypeGroupName;
		private string supertypeTableName;
		private string supertypeName;

		public AddSubtypeAttributeAction()
		{
		}

		public string SubtypeGroupName
		{
			set{subtypeGroupName = value;}
			get{return subtypeGroupName;}
		}

		public string SupertypeTableName
		{
			set{supertypeTableName = value;}
			get{return supertypeTableName;}
		}

		public string SupertypeName
		{
			set{supertypeName = value;}
			get{return supertypeName;}
		}

		/// <summary>
		/// The three subtype fields are not copied here, so callers must set SubtypeGroupName,
		/// SupertypeTableName and SupertypeName separately.
		/// </summary>
		public void InstanciateFrom(AddAttributeAction addAction)
		{
			addAction.Canceled = true;
			this.AttributeDecimals = addAction.AttributeDecimals;
			this.AttributeLength = addAction.AttributeLength;
			this.AttributeName = addAction.AttributeName;
			this.AttributePosition = addAction.AttributePosition;
			this.AttributeType = addAction.AttributeType;
			this.ExternalName = addAction.ExternalName;
			this.IsForeignKey = addAction.IsForeignKey;
			this.IsPrimaryKey = addAction.IsPrimaryKey;
			this.ObjectName = addAction.ObjectName;
		}

		#region Methods

		/// <summary>
		/// The group returned by GetSubTypeGroup is used directly, so subtypeGroupName must name a
		/// group it can find. The new entry carries only the attribute name and the supertype name.
		/// </summary>
		public override void ParticularExecute()
		{
			GXSubTypeGroup subTypeGroup = GetSubTypeGroup(subtypeGroupName);
			GXSubTypeAttribute stypeAtt = new GXSubTypeAttribute();
			stypeAtt.Name = this.AttributeName;
			stypeAtt.SuperType = this.supertypeName;
			subTypeGroup.Attributes.Add(stypeAtt);
		}

		#endregion
	}
}

/*
 * Specifies the objects named in ObjectNames, separated by semicolons, in the model given by
 * Model. The three bool properties share the single flag field behind Options, and each sets or
 * clears its own bit.
 */
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Microsoft.Build.Framework;

namespace Elderen.MsBuild.Tasks
{
    public class SpecifyOneOnly : SpecifyOnlyBase
    {
		private BuildOptions m_Options;
        private string m_Objects;

        public int Options
        {
            set { m_Options = (BuildOptions)value; }
            get { return (int)m_Options; }
        }

        public bool ForceRebuild
        {
            get
            {
                return (m_Options & BuildOptions.ForceRebuild) != 0;
            }
            set
            {
                if (value) m_Options |= BuildOptions.ForceRebuild;
                else m_Options &= ~BuildOptions.ForceRebuild;
            }
        }

		public bool DetailedNavigation
		{
			get
			{
				return (m_Options & BuildOptions.DetailedNavigation) != 0;
			}
			set
			{
				if (value) m_Options |= BuildOptions.DetailedNavigation;
				else m_Options &= ~BuildOptions.DetailedNavigation;
			}
		}

		public bool CheckSpecification
		{
			get
			{
				return (m_Options & BuildOptions.CheckSpecification) != 0;
			}
			set
			{
				if (value) m_Options |= BuildOptions.CheckSpecification;
				else m_Options &= ~BuildOptions.CheckSpecification;
			}
		}

        [Required]
        public string ObjectNames
        {
            set { m_Objects = value; }
            get { return m_Objects; }
        }

        protected override bool Specify()
        {
            var model = GetModel(Model);

            // Names that do not resolve are dropped, so "A;Missing" specifies only A, and an empty
            // list is still passed on.
            var keys = GetObjects(model, m_Objects);
            if (keys == null)
                return false;

			// Only the flags set through the properties are used; nothing is added to them here.
			return CalroRaServices.Specifier.SpecifyObjects(model, keys, m_Options);
        }
    }
}

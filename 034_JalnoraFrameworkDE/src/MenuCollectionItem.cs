/*
 * Wraps one menu definition object together with its resolver and derives a lookup key from the
 * definition's type. A Command gives its refid, "::" and its package. A Popup uses its refid when
 * one is set. Group, Menu and a Popup without a refid get their key from MenuBuilder.GetKey. Any
 * other object, or null, leaves Key null, and both group flags start false and can only be changed
 * internally.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Services;

using Jalnora.Packages.Definition;


namespace Jalnora.FrameworkDE
{
    internal class MenuCollectionItem
    {
        readonly object m_Definition;
        readonly IMenuResolver m_Resolver;
        readonly string m_Key;

        public MenuCollectionItem(object definition, IMenuResolver resolver)
        {
            this.m_Definition = definition;
            this.m_Resolver = resolver;
            this.IsFirstInGruop = this.IsLastInGruop = false;
            
            Command cmd;
            string pkg;
            if (this.m_Definition is Command)
            {
                cmd = this.m_Definition as Command;
                pkg = cmd.package;
                if (string.IsNullOrEmpty(pkg))
                {
                    // The resolver is used here only for a Command with no package. For example,
                    // refid "Save" with no package gives "Save::" followed by the default GUID
                    // text, which is the prefix form that BasePopupMenuTool.InsertItem searches
                    // for.
                    pkg = resolver.GetDefaultGuid().ToString();
                }

                this.m_Key = cmd.refid + "::" + pkg;
            }
            else if (this.m_Definition is Group)
            {
                this.m_Key = MenuBuilder.GetKey(this.m_Definition as Group, resolver);
            }
            else if (this.m_Definition is Popup)
            {
                Popup pop = this.m_Definition as Popup;
                this.m_Key = string.IsNullOrEmpty(pop.refid) ? MenuBuilder.GetKey(pop, resolver) : pop.refid;
            }
            else if (this.m_Definition is Menu)
            {
                this.m_Key = MenuBuilder.GetKey(this.m_Definition as Menu, resolver);
            }
        }

        public object Definition
        {
            get { return this.m_Definition; }
        }

        public IMenuResolver Resolver
        {
            get { return this.m_Resolver; }
        }

        public bool IsFirstInGruop { get; internal set; }

        public bool IsLastInGruop { get; internal set; }

        public string Key
        {
            get { return this.m_Key; }
        }
    }
}

/*
 * Exposes a callable object's level as a property definition, so that the members under it can be
 * looked up like members of a class. GetPEMsByType walks the level's members and yields a method
 * definition for each signature of each member. It also yields a nested CallablePropertyDefinition
 * for members that can be navigated into, so deeper levels are reached one step at a time. Parent,
 * Datatype and the modifier queries pass through to the level when it is an IMemberDefinition;
 * otherwise they return null or nothing.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser.PEMDefinitions;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    public class CallablePropertyDefinition : PEMClassDefinition, IPropertyDefinition
    {
        public CallablePropertyDefinition(KBModel model, IMultiCallableObject level)
        {
            Model = model;
            Level = level;
        }

        private KBModel Model { get; set; }

        private IMultiCallableObject Level { get; set; }

        public override string Name
        {
            get { return Level.MemberName; }
        }

        public override string Namespace
        {
            get { return null; }
        }

        public PEMType PEMType
        {
            get { return PEMType.Property; }
        }

        /// <summary>
        /// The property's type is this object itself, so looking up members on the property's type
        /// comes back into GetPEMsByType below.
        /// </summary>
        public ITypedObjectInfo Type
        {
            get { return this; }
        }

        public string TypeName
        {
            get { return null; }
        }

        public string Signature
        {
            get { return Name; }
        }

        public MemberStatus Status
        {
            get { return MemberStatus.Active; }
        }

        /// <summary>
        /// A lazy iterator, so the level's members are read only as the caller enumerates. With
        /// PEMType.Any, one member can yield both method definitions and a nested property.
        /// </summary>
        public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            foreach (IMultiCallableObject member in Level.GetMembers())
            {
                if (type == PEMType.Any || type == PEMType.Method)
                {
                    // Members are listed for every modifier except Write.
                    if (modifier != PEMModifier.Write)
                    {
                        // One wrapper per member, with the member name passed as both names. Each
                        // signature then adds its own definition to it, so a member with three
                        // signatures yields three definitions.
                        ProgramMethodWrapper progWrapper = new ProgramMethodWrapper(Model, member.MemberName, member.MemberName);
                        foreach (Signature signature in member.GetSignatures())
                            yield return progWrapper.AddDefinition(signature.Data, TokensIds.Program);
                    }
                }

                if (type == PEMType.Any || type == PEMType.Property)
                {
                    if (modifier != PEMModifier.Write)
                    {
                        // A member becomes a nested property if it carries the "iscallable"
                        // modifier or has at least one member of its own. MoveNext only checks for
                        // a first item rather than counting them all.
                        if ((member is IMemberDefinition && ((IMemberDefinition)member).HasModifier("iscallable")) ||
                            member.GetMembers().GetEnumerator().MoveNext())
                            yield return new CallablePropertyDefinition(Model, member);
                    }
                }

            }
        }

        public IClassDefinition Parent
        {
            // Null when the level is not an IMemberDefinition; the same pattern holds for Datatype
            // and GetModifierValue.
            get { return (Level is IMemberDefinition) ? ((IMemberDefinition)Level).Parent : null; }
        }

        public IClassDefinition Datatype
        {
            get { return (Level is IMemberDefinition) ? ((IMemberDefinition)Level).Datatype : null; }
        }

        public IEnumerable<IModifierDefinition> Modifiers
        {
            get
            {
                if (Level is IMemberDefinition)
                {
                    foreach (var modifier in ((IMemberDefinition)Level).Modifiers)
                        yield return modifier;
                }
            }
        }

        public bool HasModifier(string name)
        {
            return (Level is IMemberDefinition) && ((IMemberDefinition)Level).HasModifier(name);
        }

        public string GetModifierValue(string name)
        {
            return (Level is IMemberDefinition) ? ((IMemberDefinition)Level).GetModifierValue(name) : null;
        }

        public IEnumerable<string> GetModifierValues(string name)
        {
            if (Level is IMemberDefinition)
            {
                foreach (var value in ((IMemberDefinition)Level).GetModifierValues(name))
                    yield return value;
            }
        }
    }
}

/*
 * Holds six fixed Guid identifiers as static readonly fields; the class keeps no instance state,
 * and its constructor does nothing.
 */
using System;
using Jalnora.Architecture.Common;

namespace CaldaTro.Common.Packages
{
    public class BLPackageGuid
    {
        public BLPackageGuid()
        {
        }

        /// <summary>
        /// Being static readonly, each string is parsed into a Guid once, when the type
        /// initializes, and the field cannot be reassigned later.
        /// </summary>
        public static readonly Guid CalroRa = new Guid("BE96CB0F-D79F-4801-B043-030D39209BC6");
        public static readonly Guid Specifier = new Guid("1FEC36E3-6A2A-4cc8-BBCF-0DE6C6F8400F");
        public static readonly Guid Generators = new Guid("1E90B7F5-51BF-4d93-B46A-B1A44C2B4BCB");
        public static readonly Guid Language = new Guid("2D386440-3C33-4739-82E5-8CEE50D950B3");
        public static readonly Guid Deployment = new Guid("5189C0F7-E484-4A92-B7BC-3194001DA720");
        public static readonly Guid Patterns = new Guid("DF0EB164-D030-4b53-B022-0EA225FB61D6");
    }
}

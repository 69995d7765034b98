using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Architecture.Common.Services.TeamDev
{
    /// <summary>
    /// Defines the update changes model.
    /// </summary>
    public interface ITeamDevClientUpdate
    {
        /// <summary>
        /// Gets the path of the temp folder, where local files related to update changes are stored.
        /// </summary>
        string FilePath { get; }

        /// <summary>
        /// Gets the list of items in update
        /// </summary>
        IEnumerable<TeamDevUpdateItem> Items { get; }

        /// <summary>
        /// Gets the preview of the server counter part of the item passed
        /// </summary>
        /// <param name="item">The item for which getting the preview</param>
        /// <returns>KBObject with the preview</returns>
        IExportItem GetItemPreview(TeamDevUpdateItem item);

        /// <summary>
        /// Gets the item packaged in KBObject in serialized in the client KBSource
        /// </summary>
        /// <param name="item">The item for which getting the preview</param>
        /// <returns>A reference to the item in the client KBSource, if not found null.</returns>
        IExportItem GetExportItem(TeamDevUpdateItem item);

        /// <summary>
        /// Marks an item for exclusion of an update process
        /// </summary>
        /// <param name="exportItem">The ExportItem for the object to mark.</param>
        void IgnoreForUpdate(IExportItem exportItem);
        
        /// <summary>
        /// Performs an update from the server for objects in selectedItems list
        /// </summary>
        /// <param name="items">The enumeration of items performing the update</param>
        /// <returns>Returns a value telling if the update was 
        /// performed correctly (true) or cancelled (false)</returns>
        bool Update(IEnumerable<TeamDevUpdateItem> items);

		/// <summary>
        /// Perform an update using the updatable items information in the object.
        /// </summary>
        /// <returns>Returns a value telling if the update was 
        /// performed correctly (true) or cancelled (false)</returns>
        bool Update();


        /// <summary>
        /// Cancel this update object and make it unusable.
        /// </summary>
        bool Cancel { get; set; }
    }
}

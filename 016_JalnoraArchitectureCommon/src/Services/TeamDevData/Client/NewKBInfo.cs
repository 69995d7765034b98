/*
 * Describes a knowledge base offered for creation: its name, description, URL, image, categories,
 * publish date and publishing user, all fixed in the constructor. Only the two team collaboration
 * mode properties can be set afterwards. Categories is stored as given, so a null or lazily
 * evaluated sequence passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Jalnora.Architecture.Common.Services.TeamDevData.Client
{
    public class NewKBInfo
    {
        public NewKBInfo(string name, string description, string url, Image image, IEnumerable<KeyValuePair<string, string>> categories, DateTime publishDate, string publishUser)
        {
            Name = name;
            Description = description;
            URL = url;
            Image = image;
            Categories = categories;
            PublishDate = publishDate;
            PublishUser = publishUser;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string URL { get; private set; }
        public string PublishUser { get; private set; }
        public Image Image { get; private set; }
        public IEnumerable<KeyValuePair<string, string>> Categories { get; private set; }        
        public string TeamCollaborationModeDisplayName { get; set; }
        public string TeamCollaborationMode { get; set; }
        public DateTime PublishDate { get; private set; }
    }
}

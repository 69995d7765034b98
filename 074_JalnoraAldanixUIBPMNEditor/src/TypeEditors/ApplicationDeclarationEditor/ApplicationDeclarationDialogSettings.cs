/*
 * Holds the settings for an application-declaration dialog: the selection options given at
 * construction, a title, an application description, and whether the application may be changed,
 * which starts as true.
 */
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
    internal class ApplicationDeclarationDialogSettings
    {
        public ApplicationDeclarationDialogSettings(SelectObjectOptions options)
        {
            this.AllowChangeApplication = true;
            this.SelectObjectOptions = options;
        }

        public SelectObjectOptions SelectObjectOptions { get; set; }

        public bool AllowChangeApplication { get; set; }

        public string Title { get; set; }

        public string ApplicationDescription { get; set; }
    }
}

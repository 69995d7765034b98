/*
 * Holds a SyntaxEditor document's language in updating mode for the life of a using block. The
 * constructor turns IsUpdating on and Dispose turns it off. The flag makes a second Dispose do
 * nothing, and a null document only changes the flag.
 */
using System;
using ActiproSoftware.SyntaxEditor;

namespace Jalnora.FrameworkDE.Comparer.Helpers
{
    public class DocumentUpdatingLanguage : IDisposable
    {
        readonly Document m_Document;

        bool mIsUpdating;

        public DocumentUpdatingLanguage(Document document)
        {
            m_Document = document;
            SetUpdating(true);
        }

        public  void Dispose()
        {
            SetUpdating(false);
        }

        private void SetUpdating(bool isUpdating)
        {
            if (isUpdating == mIsUpdating)
                return;

            if (m_Document != null)
                m_Document.Language.IsUpdating = isUpdating;

            mIsUpdating = isUpdating;
        }
    }
}

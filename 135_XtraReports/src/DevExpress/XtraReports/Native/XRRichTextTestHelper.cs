/*
 * Picks the rich-text class by mode: Default gives XRRichTextBoxBase, and any other mode gives
 * XRRichText.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static class XRRichTextTestHelper {
		public static XRRichTextBase CreateXRRichTextBase(RtfRenderingMode mode) {
			if(mode == RtfRenderingMode.Default) {
				return new XRRichTextBoxBase();
			} else {
				return new XRRichText();
			}
		}
	}
}

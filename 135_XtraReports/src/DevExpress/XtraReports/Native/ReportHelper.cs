/*
 * Opens a layout file for reading and returns whatever report the given report's
 * LoadLayoutInternal hands back through its ref argument.
 */
using System.IO;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static class ReportHelper {
		public static XtraReport LoadReportLayout(XtraReport report, string fileName) {
			FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			try {
				XtraReport testReport = null;
				report.LoadLayoutInternal(stream, ref testReport, false);
				return testReport;
			} finally {
				// Closing in finally releases the file even when loading throws.
				stream.Close();
			}
		}
	}
}

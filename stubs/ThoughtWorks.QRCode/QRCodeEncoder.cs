// Stand-in for ThoughtWorks.QRCode's encoder: the members 057's GxUtil calls (mode, scale, version, error
// correction, Encode to a bitmap); the QR code itself is made by the served QRCoder package.
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        public int QRCodeScale { get; set; }
        public int QRCodeVersion { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        public QRCodeEncoder()
        {
            QRCodeEncodeMode = ENCODE_MODE.BYTE;
            QRCodeScale = 4;
            QRCodeVersion = 7;
            QRCodeErrorCorrect = ERROR_CORRECTION.M;
        }

        /// <summary>
        /// The QR code of content as a bitmap, QRCodeScale pixels a module; a version of 0 lets the size follow
        /// the content.
        /// </summary>
        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, false, false, QRCodeGenerator.EciMode.Default, QRCodeVersion == 0 ? -1 : QRCodeVersion))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(QRCodeScale);
            }
        }
    }
}

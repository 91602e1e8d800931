// STAND-IN for the ThoughtWorks.QRCode encoder library, which no registry serves here: only the
// members the editor calls, handing the encoding on to the QRCoder package. QRCoder chooses the
// segment modes itself, so QRCodeEncodeMode is kept but not passed on.
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public int QRCodeScale { get; set; } = 4;
        public int QRCodeVersion { get; set; } = 7;
        public Color QRCodeForegroundColor { get; set; } = Color.Black;
        public Color QRCodeBackgroundColor { get; set; } = Color.White;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        /// <summary>The code of the text at the set version and error correction, QRCodeScale pixels a module, without quiet zone.</summary>
        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel tLevel = (QRCodeGenerator.ECCLevel)System.Enum.Parse(typeof(QRCodeGenerator.ECCLevel), QRCodeErrorCorrect.ToString());
            using (QRCodeGenerator tGenerator = new QRCodeGenerator())
            using (QRCodeData tData = tGenerator.CreateQrCode(content, tLevel, Util.QRCodeUtility.IsUniCode(content), false, QRCodeGenerator.EciMode.Default, QRCodeVersion))
            using (QRCoder.QRCode tCode = new QRCoder.QRCode(tData))
            {
                return tCode.GetGraphic(QRCodeScale, QRCodeForegroundColor, QRCodeBackgroundColor, false);
            }
        }
    }
}

namespace ThoughtWorks.QRCode.Codec.Util
{
    public static class QRCodeUtility
    {
        /// <summary>True when the text has a character outside ISO-8859-1, the QR code's own byte set: it is then encoded as UTF-8.</summary>
        public static bool IsUniCode(string value)
        {
            foreach (char tChar in value)
            {
                if (tChar > 0xFF) { return true; }
            }
            return false;
        }
    }
}

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;

namespace Bramero.BarCode
{
    /// <summary>Code 128 bar codes as images.</summary>
    public class Code128
    {
        /// <summary>A PNG image of width x height pixels showing text as a Code 128 bar code.</summary>
        public Stream GetStream(string text, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0 }
            };
            MemoryStream ms = new MemoryStream();
            using (Bitmap bmp = writer.Write(text))
                bmp.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            return ms;
        }
    }
}

/*
 * Writes a QR code for a stored text to an image file. The constructor keeps the text, the matrix
 * size and the quiet-zone margin. SaveQR encodes these with ZXing into a BitMatrix, then draws
 * that matrix at the picture size and saves the bitmap under the given file name.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode.Internal;

namespace DLL_Barcode
{
	public class BarcoeUtil
	{
		string content;
		Size matrixSize;
		int margin;

        public BarcoeUtil(string content, Size matrixSize, int margin = 4)
        {
			this.content = content;
			this.matrixSize = matrixSize;
			this.margin = margin;
        }		

		public void SaveQR(string filename, Size picSize, int forBits = 0)
		{
			var writer = new MultiFormatWriter();
            var hints = new System.Collections.Generic.Dictionary<EncodeHintType, object>();
			hints.Add(EncodeHintType.MARGIN, margin);
            // forBits picks the error correction level by ZXing's bit code, so the default 0 gives
            // level M, not the lowest level L.
            hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.forBits(forBits));
			// The matrix is encoded at matrixSize and only later scaled to picSize, so both sizes
			// shape the image.
			BitMatrix bm = writer.encode(content, BarcodeFormat.QR_CODE, matrixSize.Width, matrixSize.Height, hints);
			
			BarcodeWriter codeWritter = new BarcodeWriter();
			codeWritter.Options.Width = picSize.Width;
			codeWritter.Options.Height = picSize.Height;
			// The using block disposes the bitmap once it is saved.
			using (Bitmap barcodePic = codeWritter.Write(bm))
			{
				barcodePic.Save(filename);
			}
		}
	}
}

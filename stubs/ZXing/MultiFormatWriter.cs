// Stand-in for the ZXing barcode library (namespace com.google.zxing): only the QR code writer
// that AdamForm's module information tab calls. The QR symbol itself comes from QRCoder; this file
// scales its modules onto a width x height matrix (1 = dark).
using System;
using QRCoder;

namespace com.google.zxing
{
    public enum BarcodeFormat
    {
        QR_CODE
    }

    public class MultiFormatWriter
    {
        public common.ByteMatrix encode(string contents, BarcodeFormat format, int width, int height)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(contents ?? string.Empty, QRCodeGenerator.ECCLevel.M))
            {
                int iModules = data.ModuleMatrix.Count;
                common.ByteMatrix matrix = new common.ByteMatrix(Math.Max(width, iModules), Math.Max(height, iModules));
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        matrix.set(x, y, data.ModuleMatrix[y * iModules / matrix.Height][x * iModules / matrix.Width] ? 1 : 0);
                return matrix;
            }
        }
    }
}

namespace com.google.zxing.common
{
    public class ByteMatrix
    {
        private readonly sbyte[,] m_bytes;

        public ByteMatrix(int width, int height)
        {
            m_bytes = new sbyte[height, width];
        }

        public int Width { get { return m_bytes.GetLength(1); } }

        public int Height { get { return m_bytes.GetLength(0); } }

        public sbyte get(int x, int y) { return m_bytes[y, x]; }

        public void set(int x, int y, int value) { m_bytes[y, x] = (sbyte)value; }
    }
}

// Stand-in for the vision library's data types (FVIL.Data): one 8-bit channel image buffer and the
// board's setting values. The real library can't be had here.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FVIL.Data
{
    /// <summary>
    /// 画像バッファ(8bit 1チャンネル)
    /// </summary>
    public class CFviImage
    {
        internal int Width;
        internal int Height;
        internal byte[] Data = new byte[0];

        /// <summary>
        /// サイズ変更
        /// </summary>
        internal void Resize(int width, int height)
        {
            Width = width;
            Height = height;
            Data = new byte[width * height];
        }

        /// <summary>
        /// 表示と保存のための Bitmap 作成
        /// </summary>
        internal Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte[] row = new byte[bd.Stride];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = Data[y * Width + x];
                }
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, bd.Stride);
            }
            bmp.UnlockBits(bd);
            return bmp;
        }
    }

    // The settings are values: the board hands out copies, so a changed field reaches the board
    // only when the whole value is assigned back.

    /// <summary>
    /// エンコーダパラメータ
    /// </summary>
    public struct CFviEncoderParam2
    {
        public uint Signal, Mlt, Start, Pulse, Init, Cntenb, Swapab;
        public int Comp1;
        public uint Comp2;
    }

    /// <summary>
    /// トリガサイクルタイム
    /// </summary>
    public struct CFviTriggerCycleTime
    {
        public uint Mode;
        public int Time;
    }

    /// <summary>
    /// ラインセンサモード
    /// </summary>
    public struct CFviLineSensorMode
    {
        public uint LsEnable, EncEnable;
    }
}

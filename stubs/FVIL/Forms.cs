// Stand-in for the vision library's image view (FVIL.Forms), which can't be had here. It paints
// the image at the display's magnification and, while the A-scope is on, the grey-level profile
// of the image's middle row over it.
using System;
using System.Drawing;
using System.Windows.Forms;
using FVIL.Data;
using FVIL.GDI;

namespace FVIL.Forms
{
    /// <summary>
    /// 画像表示コントロール
    /// </summary>
    public class CFviImageView : Control
    {
        public CFviImageView()
        {
            DoubleBuffered = true;
            Display = new CFviDisplay();
        }

        public CFviImage Image { get; set; }

        public CFviDisplay Display { get; set; }

        /// <summary>
        /// 画像全体が収まる倍率にする
        /// </summary>
        public void FitImageSize()
        {
            if (Image != null && Image.Data.Length > 0)
            {
                Display.Magnification = Math.Min((double)ClientSize.Width / Image.Width, (double)ClientSize.Height / Image.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null || Image.Data.Length == 0)
            {
                return;
            }

            float width = (float)(Image.Width * Display.Magnification);
            float height = (float)(Image.Height * Display.Magnification);
            using (Bitmap bmp = Image.ToBitmap())
            {
                e.Graphics.DrawImage(bmp, 0, 0, width, height);
            }

            if (Display.OverlayAscope.Active && Display.OverlayAscope.Enable)
            {
                // 中央ラインの濃度プロファイル: 濃度 255 が上端、0 が下端
                PointF[] points = new PointF[Image.Width];
                int row = Image.Height / 2 * Image.Width;
                for (int x = 0; x < Image.Width; x++)
                {
                    points[x] = new PointF(x * width / Image.Width, height - Image.Data[row + x] * height / 255);
                }
                e.Graphics.DrawLines(Pens.Lime, points);
            }
        }
    }
}

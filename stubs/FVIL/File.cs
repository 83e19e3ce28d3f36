// Stand-in for the vision library's file part (FVIL.File), which can't be had here. Image
// encoding is handed to System.Drawing; .raw is the bare pixel bytes.
using System.Drawing;
using System.Drawing.Imaging;
using FVIL.Data;

namespace FVIL.File
{
    /// <summary>
    /// 画像ファイル入出力
    /// </summary>
    public static class Function
    {
        /// <summary>
        /// 拡張子の形式で画像を保存する。書けない形式はエラーコード 21。
        /// </summary>
        public static void SaveImageFile(string path, CFviImage image)
        {
            if (image.Data.Length == 0)
            {
                throw new CFviException(1, "SaveImageFile");
            }

            ImageFormat format;
            switch (System.IO.Path.GetExtension(path).ToLowerInvariant())
            {
                case ".raw":
                    System.IO.File.WriteAllBytes(path, image.Data);
                    return;
                case ".bmp":
                case ".dib":
                    format = ImageFormat.Bmp;
                    break;
                case ".png":
                    format = ImageFormat.Png;
                    break;
                case ".jpg":
                case ".jpeg":
                    format = ImageFormat.Jpeg;
                    break;
                case ".tif":
                case ".tiff":
                    format = ImageFormat.Tiff;
                    break;
                default:
                    throw new CFviException(21, "SaveImageFile");
            }

            using (Bitmap bmp = image.ToBitmap())
            {
                bmp.Save(path, format);
            }
        }
    }
}

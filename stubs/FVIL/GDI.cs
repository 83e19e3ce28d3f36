// Stand-in for the vision library's display settings (FVIL.GDI), which can't be had here. The
// form's .resx holds a serialized CFviDisplay.
using System;

namespace FVIL.GDI
{
    /// <summary>
    /// 表示設定
    /// </summary>
    [Serializable]
    public class CFviDisplay
    {
        /// <summary>
        /// 表示倍率
        /// </summary>
        public double Magnification { get; set; } = 1;

        /// <summary>
        /// Aスコープのオーバーレイ
        /// </summary>
        public CFviOverlayAscope OverlayAscope { get; } = new CFviOverlayAscope();
    }

    /// <summary>
    /// Aスコープ(中央ラインの濃度プロファイル)のオーバーレイ
    /// </summary>
    [Serializable]
    public class CFviOverlayAscope
    {
        public bool Active { get; set; }

        public bool Enable { get; set; }
    }
}

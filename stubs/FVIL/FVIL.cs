// Stand-in for the vision library's root namespace (FVIL): start-up, licence query, time counter
// and the library's exception. The real library can't be had here.
using System;
using System.Diagnostics;

namespace FVIL
{
    /// <summary>
    /// ライブラリの初期化とライセンス
    /// </summary>
    public static class _SetUp
    {
        /// <summary>
        /// ライブラリの初期化。代替品には準備するものがありません。
        /// </summary>
        public static void InitVisionLibrary()
        {
        }

        /// <summary>
        /// ライセンスの確認。代替品はライセンスキーの代わりであり、常に false を返します。
        /// </summary>
        public static bool CheckLicense()
        {
            return false;
        }
    }

    /// <summary>
    /// 時間計測(ms)
    /// </summary>
    public class CFviTimeCounter
    {
        private readonly Stopwatch m_watch = new Stopwatch();

        public void Start()
        {
            m_watch.Restart();
        }

        /// <summary>
        /// Start からの経過時間(ms)
        /// </summary>
        public double Stop()
        {
            m_watch.Stop();
            return m_watch.Elapsed.TotalMilliseconds;
        }
    }

    /// <summary>
    /// ライブラリの例外
    /// </summary>
    public class CFviException : Exception
    {
        public CFviException(int errorCode, string function)
            : base(string.Format("code={0} func={1}", errorCode, function))
        {
            ErrorCode = errorCode;
            Function = function;
        }

        public int ErrorCode { get; }

        public string Function { get; }
    }
}

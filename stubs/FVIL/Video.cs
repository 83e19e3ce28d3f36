// Stand-in for the vision library's video part (FVIL.Video) and the capture board and camera
// behind it, which can't be had here. The board is opened from the settings file, computes its
// frames and answers on its serial line with what it was sent (a loopback).
using System;
using System.Collections.Generic;
using FVIL.Data;

namespace FVIL.Video
{
    /// <summary>
    /// 映像オブジェクトの作成
    /// </summary>
    public static class Function
    {
        /// <summary>
        /// 設定ファイル(key=value の .ini)からボードをオープンする
        /// </summary>
        public static CFviVideoFVC07 CreateInstance(string iniPath)
        {
            return new CFviVideoFVC07(iniPath);
        }
    }

    /// <summary>
    /// キャプチャボード
    /// </summary>
    public class CFviVideoFVC07
    {
        private readonly int m_width;
        private readonly int m_height;
        private bool m_opened;
        private int m_frame;

        internal CFviVideoFVC07(string iniPath)
        {
            if (!System.IO.File.Exists(iniPath))
            {
                throw new CFviException(2, "CreateInstance");
            }
            Dictionary<string, string> ini = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in System.IO.File.ReadAllLines(iniPath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    ini[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }

            m_width = (int)Read(ini, "Width");
            m_height = (int)Read(ini, "Height");
            if (m_width <= 0 || m_height <= 0)
            {
                throw new CFviException(3, "CreateInstance");
            }

            Trigger = (uint)Read(ini, "Trigger");
            ExposureTime = (uint)Read(ini, "ExposureTime");
            TriggerCycleTime = new CFviTriggerCycleTime { Mode = (uint)Read(ini, "CycleTimeMode"), Time = (int)Read(ini, "CycleTime") };
            LineSensorMode = new CFviLineSensorMode { LsEnable = (uint)Read(ini, "LsEnable"), EncEnable = (uint)Read(ini, "EncEnable") };
            EncoderParam = new CFviEncoderParam2
            {
                Signal = (uint)Read(ini, "Signal"),
                Mlt = (uint)Read(ini, "Mlt"),
                Start = (uint)Read(ini, "Start"),
                Pulse = (uint)Read(ini, "Pulse"),
                Init = (uint)Read(ini, "Init"),
                Cntenb = (uint)Read(ini, "Cntenb"),
                Swapab = (uint)Read(ini, "Swapab"),
                Comp1 = (int)Read(ini, "Comp1"),
                Comp2 = (uint)Read(ini, "Comp2"),
            };
            m_opened = true;
        }

        // A key that is missing or not a number reads as 0.
        private static long Read(Dictionary<string, string> ini, string key)
        {
            string text;
            long value;
            return ini.TryGetValue(key, out text) && long.TryParse(text, out value) ? value : 0;
        }

        public uint Trigger { get; set; }

        public uint ExposureTime { get; set; }

        public CFviTriggerCycleTime TriggerCycleTime { get; set; }

        public CFviLineSensorMode LineSensorMode { get; set; }

        public CFviEncoderParam2 EncoderParam { get; set; }

        /// <summary>
        /// カメラのシリアル通信
        /// </summary>
        public CFviSio Sio { get; } = new CFviSio();

        public bool IsOpen()
        {
            return m_opened;
        }

        public void Close()
        {
            m_opened = false;
        }

        /// <summary>
        /// 画像をボードのフレームサイズにする
        /// </summary>
        public void ChangeImageSize(CFviImage image)
        {
            image.Resize(m_width, m_height);
        }

        /// <summary>
        /// 1フレーム取得。フレームごとに異なる画像を計算する。
        /// </summary>
        public void GrabImageSync(CFviImage image)
        {
            if (!m_opened)
            {
                throw new CFviException(4, "GrabImageSync");
            }
            m_frame++;
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    image.Data[y * image.Width + x] = (byte)(x + y + m_frame * 8);
                }
            }
        }
    }

    /// <summary>
    /// シリアル通信(ループバック)
    /// </summary>
    public class CFviSio
    {
        private bool m_opened;

        public void Open()
        {
            m_opened = true;
        }

        public void Close()
        {
            m_opened = false;
        }

        /// <summary>
        /// 送信して応答を受け取る。ループバックは送ったバイトをそのまま返す。
        /// </summary>
        public List<byte> SendData(List<byte> data, int timeout)
        {
            if (!m_opened)
            {
                throw new CFviException(5, "SendData");
            }
            return new List<byte>(data);
        }
    }
}

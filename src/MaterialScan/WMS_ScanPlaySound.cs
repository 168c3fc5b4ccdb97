/*
 * Plays a sound file from the application directory for scan feedback; a missing file or a
 * playback error stays silent.
 */
using System;
using System.IO;
using System.Media;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描端提示音
    /// </summary>
    public static class WMS_ScanPlaySound
    {
        /// <summary>
        /// 播放程序目录下的声音文件（如 Sound/Error.wav），文件不存在或无法播放时不发声
        /// </summary>
        /// <param name="fileName">相对程序目录的文件名</param>
        public static void PlaySound(string fileName)
        {
            // Backslashes become forward slashes, so "Sound\Error.wav" and "Sound/Error.wav" name
            // the same file.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName.Replace('\\', '/'));
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                // SoundPlayer.Play plays without blocking, so scanning continues while the sound
                // plays.
                new SoundPlayer(path).Play();
            }
            catch (Exception)
            {
                // 没有声卡等情况下不影响扫描
            }
        }
    }
}

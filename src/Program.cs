using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace updater
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            if (args.Length != 2)
                return;

            WebClient c = new WebClient();
            try
            {
                c.DownloadFile(args[0], Path.GetTempPath() + "\\Zoom_In.exe");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "업데이트 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FileInfo fi = new FileInfo(Path.GetTempPath() + "\\Zoom_In.exe");
            if (fi.Exists == false)
            {
                MessageBox.Show("다운로드 실패", "업데이트 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Process[] pl = Process.GetProcessesByName("Zoom_In");
            foreach (Process p in pl)
            {
                p.Kill();
            }

            fi = new FileInfo(args[1]);
            if (fi.Exists)
                fi.Delete();

            File.Move(Path.GetTempPath() + "\\Zoom_In.exe", args[1]);

            MessageBox.Show("업데이트 완료", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Process.Start(args[1]);
        }
    }
}

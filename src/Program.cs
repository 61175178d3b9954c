/*
 * Checks the MakerConn connection string with ClassMaker.TestConn before any window exists; on
 * failure it shows the returned message and exits, otherwise it enables visual styles, sends
 * UI-thread exceptions to a message box and runs the Main window.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace WindowsApplication1
{
    static class Program
    {
        /// <summary>
        /// 程序入口:先测试连接,再打开实体生成器
        /// </summary>
        [STAThread]
        static void Main()
        {
            string message;
            if (!ClassMaker.TestConn(ConfigurationManager.ConnectionStrings["MakerConn"].ConnectionString, out message))
            {
                MessageBox.Show(message);
                return;
            }
            Application.EnableVisualStyles();
            //按钮里的异常只提示,不结束程序
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new Main());
        }
    }
}

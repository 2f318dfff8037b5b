/*
 * Sets the UI culture from the first command-line argument, or turns "ja-JP" into "ja", before any
 * form is created. It then runs the start form only when this process can take the mutex named
 * after the product, and otherwise shows a warning and exits.
 */
using System;
using System.Windows.Forms; //Applicationクラスを使用するために必要
using System.Threading;

namespace SolviDex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only args[0] is read, and CultureInfo throws if it is not a known culture name.
            if (args.Length != 0)
            {
                // 一部のアプリケーションは管理者権限で実行させなければならない。
                // ロケール情報を適用するために、引数としてもらう
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(args[0], false);
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name.CompareTo("ja-JP") == 0)
            {
                // 日本語の場合「ja-JP」以外は「ja」で指定されるため、合わせておく
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja", false);
            }

            // 多重起動を禁止する
            Mutex mutex = new Mutex(false, Application.ProductName);
            // A timeout of 0 tests the mutex without waiting, so a second instance fails at once.
            if (mutex.WaitOne(0, false))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new SolviDexStartForm());
                // Application.Run returns only after the start form closes, so the mutex stays
                // owned for the whole session.
                mutex.ReleaseMutex();
            }
            else
            {
                MessageBox.Show(Properties.Resources.ids_StartError,
                    Properties.Resources.ids_AplTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
    }
}

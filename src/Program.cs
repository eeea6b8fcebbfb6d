/*
 * Runs FormMain as a single-instance Windows Forms app: a mutex named after the product acts as
 * the lock, and a second launch shows an error and exits.
 */
using System;
using System.Windows.Forms;
using ZalraRa.Properties;
using System.Threading;

namespace ZalraRa
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>        
        [STAThread]
        static void Main()
        {
            Mutex mutex = null;
            try
            {
                mutex = new Mutex(false, Application.ProductName);
                // A zero timeout only tests ownership without blocking; false means another
                // process already holds the mutex.
                bool MutexWait = mutex.WaitOne(0, false);
                if (!MutexWait)
                {
                    MessageBox.Show(Resources.ErrorMultipleRunning);
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Resources.ErrorOccurd + ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                if (mutex != null)
                {
                    // Keeps the mutex referenced until Application.Run has returned, then releases
                    // its handle.
                    GC.KeepAlive(mutex);
                    mutex.Close();
                }            
            }
        }
    }
}

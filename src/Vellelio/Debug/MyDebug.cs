/*
 * Prints each debug message with an hour-minute-second timestamp and fixed prefix to the console,
 * appends it to files/log.txt under the current directory, and adds it to the shared debug
 * window's list box.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace Vellelio.Debug
{
    class MyDebug
    {
        // promena prefix pre debug sprava
        private static string debugPrefix = "DEBUG : ";

        /// <summary>
        /// Must be assigned before print is called, because print dereferences it after the console
        /// and file writes are already done.
        /// </summary>
        public static DebugWindow mDebugWindow;

        public static void print(string msg)
        {

            // vypise do konzole
            Console.WriteLine("(" + DateTime.Now.ToString("HH:mm:ss") + ") " + debugPrefix + msg);

            // zapise do suboru
            using (StreamWriter outputFile = new StreamWriter(Path.Combine(Directory.GetCurrentDirectory(), "files", "log.txt"), true))
            {
                outputFile.WriteLine("(" + DateTime.Now.ToString("HH:mm:ss") + ") " + debugPrefix + msg);
                outputFile.Flush();
                outputFile.Close();
            }

            // prida k Debug Window
            mDebugWindow.listBox.Items.Add("(" + DateTime.Now.ToString("HH:mm:ss") + ") " + debugPrefix + msg);
        }
    }
}

/*
 * Checks for a newer release at startup and exits without opening a window. Main fetches a version
 * number as text through Read_Data_From_Webpage and compares it with the built-in one. If it is
 * higher, Main asks whether to update and opens a release-notes page on Yes.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Text;

namespace SolsaFen
{
    static class Program
    {
        /// <summary>
        /// Also sent as the version query value in the release-notes request.
        /// </summary>
        public static int version = 570;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string VersionData = Read_Data_From_Webpage("http://updates.example/update/app/current_version.html");
            try
            {
                // An empty reply from a failed download makes this throw, so the empty catch skips
                // the prompt. A reply of 571 exceeds 570 and shows it.
                int TestVersion = Convert.ToInt32(VersionData);
                if (TestVersion > version)
                {
                    DialogResult result = MessageBox.Show("An update to Belnoto Desktop is available. Updating is recommended. Do you want to update now?", "Belnoto Desktop", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://updates.example/download/releasenotes/app?version=" + version);
                    }
                }
            }
            catch
            {
            }
            Application.Exit();
        }

        public static string Read_Data_From_Webpage(string url)
        {
            try
            {
                WebClient wc = new WebClient();
                byte[] raw = wc.DownloadData(url);
                return Encoding.UTF8.GetString(raw);
            }
            catch (Exception)
            {
                // Any download exception ends up as an empty string instead of propagating.
                return "";
            }
        }
    }
}

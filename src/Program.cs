/*
 * Starts the program: sorts the command-line arguments into name=value settings, a config file
 * path or bare flags, then builds the main window and passes it, with the config file, to
 * UIManager before running the message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using tgui.forms;

namespace tgui
{
    static class Program
    {
        /// <summary>
        /// Arguments: name=value pairs for the main window (mainPort, altCheck, noCheckUpdate), a
        /// config file to load, or a bare flag.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Dictionary<string, string> argParams = new Dictionary<string, string>();
            string configFile = null;
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                // A name needs at least one character before '=': "mainPort=9000" stores mainPort
                // as "9000", while "=9000" falls through to the file and flag checks. A repeated
                // name keeps its last value.
                if (equals > 0)
                {
                    argParams[arg.Substring(0, equals)] = arg.Substring(equals + 1);
                }
                else if (File.Exists(arg))
                {
                    configFile = arg;
                }
                else
                {
                    argParams[arg] = "true";
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm(argParams);
            new UIManager(mainForm, configFile);
            // Runs with no main form, so closing a window doesn't end this loop; Application.Exit
            // or ExitThread does.
            Application.Run();
        }
    }
}

/*
 * Installs, updates and removes the phonevr driver folder inside the SteamVR folder, keeping that
 * folder's path in the app settings. install finds the folder from the saved setting, then from
 * the install path in the registry, then through a folder dialog, and copies the bundled
 * ext\phonevr tree into drivers\phonevr. When a saved folder exists, it copies again only if the
 * bundled driver DLL is newer. copyFolder does the recursive copy on both paths, and remove
 * deletes the driver folder and clears the setting. Each method returns success as a bool and puts
 * a message in the ref string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using tgui.lang;
using tgui.Properties;

namespace tgui.utils {
    class SteamVR {
        /// <summary>
        /// resultStr works as both input and output: a message already in it is kept unless a
        /// branch overwrites it, and after a success a blank value is replaced with the folder
        /// path.
        /// </summary>
        public static bool install(ref string resultStr, bool reInstall, bool forceDialog) {
            bool resultSuccess = false;
            string steamVRPath = Settings.Default.steamVRFolder;
            //install when no install was found or when requested
            if (string.IsNullOrWhiteSpace(steamVRPath) || !Directory.Exists(steamVRPath) || reInstall) {
                Utils.miniLog("Looking for SteamVR folder");
                //clear to fill out
                string steamPath = null;

                //try reading from registry
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Valve\\Steam");
                // Falls back to the 32-bit registry view used on 64-bit Windows.
                if (regkey == null) { regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Valve\\Steam"); }
                if (regkey != null) {
                    steamPath = (string)regkey.GetValue("InstallPath");
                    regkey.Close();
                }
                // If no key or value was found, steamPath is null and this becomes a path that
                // starts with a backslash; it then goes through the same Exists check as any other
                // path.
                steamVRPath = steamPath + "\\steamapps\\common\\SteamVR";
                //if folder is not found, ask for it
                if (!Directory.Exists(steamVRPath) || forceDialog) {
                    Utils.miniLog("Let's ask user for SteamVR location, opening dialog...");
                    // Cleared so that a cancelled dialog or a blank selection leaves it null and
                    // leads to the not-found branch.
                    steamVRPath = null;
                    //siwtch to STA
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = Localisation.getInstance().getMsg("msgChooseSteamVRPath");
                    // The dialog runs on its own STA thread because Windows Forms folder dialogs
                    // need a single-threaded apartment. Join blocks the caller until the dialog
                    // closes, and the lambda writes the captured steamVRPath.
                    var fbdThread = new Thread(() => {
                        fbd.ShowDialog();
                        if (!string.IsNullOrWhiteSpace(fbd.SelectedPath)) {
                            steamVRPath = fbd.SelectedPath;
                        }
                    });
                    fbdThread.SetApartmentState(ApartmentState.STA);
                    fbdThread.Start();
                    fbdThread.Join();
                }
                if (steamVRPath != null && Directory.Exists(steamVRPath)) {
                    Utils.miniLog("SteamVR folder found, copying driver");
                    // The folder is saved before the copy, so even after a failed copy it stays
                    // stored and the next call takes the update branch.
                    Settings.Default.steamVRFolder = steamVRPath;
                    Settings.Default.Save();
                    string driverDestination = steamVRPath + "\\drivers\\phonevr";
                    resultSuccess = copyFolder(AppDomain.CurrentDomain.BaseDirectory + "ext\\phonevr", driverDestination, ref resultStr);
                    if (resultSuccess) {
                        resultStr = Localisation.getInstance().getMsg("msgSteamVRInstalled") + " " + driverDestination;
                    }
                } else {
                    Utils.miniLog("SteamVR not found");
                    resultStr = Localisation.getInstance().getMsg("errSteamVRNoFolder");
                    steamVRPath = null;
                }
            } else {
                Utils.miniLog("Looks like driver was previously installed, checking if update is needed");
                // File.GetLastWriteTime returns a fixed early date for a missing file, so a
                // missing installed DLL counts as older and triggers a copy.
                string currentFile = steamVRPath + "/drivers/phonevr/bin/win32/driver_PhoneVR.dll";
                DateTime currentFileTime = File.GetLastWriteTime(currentFile);

                string updateFile = AppDomain.CurrentDomain.BaseDirectory + "ext\\phonevr\\bin\\win32\\driver_PhoneVR.dll";
                DateTime updateFileTime = File.GetLastWriteTime(updateFile);
                // A negative value means the installed DLL is older. For example, if it was
                // written an hour before the bundled one, the ticks are negative and the folder is
                // copied again. Equal times count as up to date.
                if ((currentFileTime - updateFileTime).Ticks<0) {
                    Utils.miniLog("Updating SteamVR driver");
                    resultSuccess = copyFolder(AppDomain.CurrentDomain.BaseDirectory + "ext\\phonevr", steamVRPath + "\\drivers\\phonevr", ref resultStr);
                } else {
                    resultStr = Localisation.getInstance().getMsg("msgSteamVRAlreadyUpdated");
                    resultSuccess = true;
                }
            }
            if (resultSuccess && string.IsNullOrWhiteSpace(resultStr)) {
                resultStr = steamVRPath;
            }
            return resultSuccess;
        }

        /// <summary>
        /// Creates every subdirectory first, then copies each file with overwrite. Target paths
        /// come from replacing the source text in each path with dest. Files in dest that are not
        /// in source are left in place. Any exception stops the copy partway and returns false with
        /// the error message.
        /// </summary>
        private static bool copyFolder(string source, string dest, ref string resultStr) {
            bool resultSuccess = false;
            try {
                foreach (string dirPath in Directory.GetDirectories(source, "*", SearchOption.AllDirectories)) {
                    Directory.CreateDirectory(dirPath.Replace(source, dest));
                }

                foreach (string newPath in Directory.GetFiles(source, "*.*", SearchOption.AllDirectories)) {
                    File.Copy(newPath, newPath.Replace(source, dest), true);
                }
                // After an update this text is not blank, so install returns it as the result
                // message.
                resultStr = source + ">>" + dest;
                resultSuccess = true;
            } catch (Exception e) {
                resultStr = Localisation.getInstance().getMsg("errSteamVRDriverCopy") + e.Message;
            }
            return resultSuccess;
        }

        /// <summary>
        /// Deletes drivers\phonevr under the saved folder, recursively. The saved folder is cleared
        /// whether or not the delete worked, so the next install searches for the folder again.
        /// </summary>
        public static bool remove(ref string resultStr) {
            bool successResult = false;
            string steamVRPath = Settings.Default.steamVRFolder;
            string driverDestination = steamVRPath + "\\drivers\\phonevr";
            if (Directory.Exists(driverDestination)) {
                try {
                    Directory.Delete(driverDestination, true);
                    successResult = true;
                } catch (Exception e) {
                    resultStr = Localisation.getInstance().getMsg("errDeletingFolder") + " " + e.Message;
                }
            } else {
                resultStr = Localisation.getInstance().getMsg("errSteamVRFolderNotExists");
            }
            //forget and write to config
            Settings.Default.steamVRFolder = null;
            Settings.Default.Save();
            return successResult;
        }


        
    }
}

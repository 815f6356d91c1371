/*
 * Static helpers for the Windows side of the program: background workers, finding and starting
 * processes, closing windows by title, reading file version text and opening registry paths.
 * Failures come back as null or false instead of exceptions. A missing executable shows an error
 * through Display, and a failed start is written to the crash log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.ComponentModel;
using Microsoft.Win32;
using TalsaVo.Src.Crash;

namespace TalsaVo.Src.Extra
{
    public static class Environnement
    {
        public static BackgroundWorker runInThread(DoWorkEventHandler doWorkHandler)
        {
            return runInThread(doWorkHandler, null);
        }


        /// <summary>
        /// The worker starts at once and is returned already running. A null completion handler
        /// just adds no subscriber.
        /// </summary>
        public static BackgroundWorker runInThread(DoWorkEventHandler doWorkHandler, RunWorkerCompletedEventHandler workCompletedHandler)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += doWorkHandler;
            bgw.RunWorkerCompleted += workCompletedHandler;
            bgw.RunWorkerAsync();
            return bgw;
        }


        /// <summary>
        /// Returns the first process with that name, or null if none is running.
        /// </summary>
        public static Process checkProcessLaunch(String processName)
        {
            Process[] procs = Process.GetProcessesByName(processName);
            if (procs.Length > 0)
            {
                return procs[0];
            }
            return null;
        }


        /// <summary>
        /// Both short overloads detach the process, so the returned object cannot be used to wait
        /// for it or read its exit code.
        /// </summary>
        public static Process startProcess(String exePath)
        {
            return startProcess(exePath, "", true);
        }


        public static Process startProcess(String exePath, String args)
        {
            return startProcess(exePath, args, true);
        }


        public static Process startProcess(String exePath, String args, bool detachedProc)
        {
            if (!File.Exists(exePath))
            {
                Display.erreur("The file \"" + exePath + "\" was not found");
                return null;
            }

            Process proc = new Process();
            proc.StartInfo.FileName = exePath;
            proc.StartInfo.Arguments = args;
            // Runs the program from its own folder, so paths relative to it resolve.
            proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(exePath);

            try
            {
                proc.Start();
            }
            catch (Exception ex)
            {
                Crash.Crash.writeToErrLog(ex);
                return null;
            }


            if (detachedProc)
            {
                // Close frees the handle this object holds; the started program keeps running.
                proc.Close();
            }

            return proc;
        }



        public static bool closeWindow(String windowName, bool waitForClose)
        {
            return closeWindow(windowName, "", waitForClose);
        }


        /// <summary>
        /// 0x0010 is the Win32 WM_CLOSE message. An empty class name becomes null, so FindWindow
        /// matches a window of any class. Only the window FindWindow returns is sent the message.
        /// SendMessage waits for the window to handle it, while PostMessage only queues it. Returns
        /// false when no window is found.
        /// </summary>
        public static bool closeWindow(String windowName, String windowClassName, bool waitForClose)
        {
            int wmClose = 0x0010;
            if (windowClassName == "")
            {
                windowClassName = null;
            }

            IntPtr hWnd = WinAPI.FindWindow(windowClassName, windowName);
            if (hWnd != IntPtr.Zero)
            {
                if (waitForClose)
                {
                    return WinAPI.SendMessage(hWnd, wmClose, IntPtr.Zero, IntPtr.Zero);
                }
                else
                {
                    return WinAPI.PostMessage(hWnd, wmClose, IntPtr.Zero, IntPtr.Zero);
                }
            }
            return false;
        }


        public static bool destroyWindows(String windowName, bool waitForClose)
        {
            return destroyWindows(windowName, "", waitForClose);
        }


        /// <summary>
        /// Works like closeWindow but sends 0x0002, the Win32 WM_DESTROY message, and also acts
        /// only on the window FindWindow returns.
        /// </summary>
        public static bool destroyWindows(String windowName, String windowClassName, bool waitForClose)
        {
            int wmDestroy = 0x0002;
            if (windowClassName == "")
            {
                windowClassName = null;
            }

            IntPtr hWnd = WinAPI.FindWindow(windowClassName, windowName);
            if (hWnd != IntPtr.Zero)
            {
                if (waitForClose)
                {
                    return WinAPI.SendMessage(hWnd, wmDestroy, IntPtr.Zero, IntPtr.Zero);
                }
                else
                {
                    return WinAPI.PostMessage(hWnd, wmDestroy, IntPtr.Zero, IntPtr.Zero);
                }
            }
            return false;
        }


        public static String getVersionInfo(String file)
        {
            if (File.Exists(file))
            {
                DateTime Date = System.IO.File.GetLastWriteTime(file);
                FileVersionInfo Info = FileVersionInfo.GetVersionInfo(file);
                StringBuilder SB = new StringBuilder("");
                SB.Append(Info.FileMajorPart).Append(".").Append(Info.FileMinorPart).Append(".").Append(Info.FileBuildPart).Append(".").Append(Info.FilePrivatePart).Append(" (").Append(Date.Day).Append("/").Append(Date.Month).Append("/").Append(Date.Year.ToString().Substring(2, 2)).Append(")");
                return SB.ToString();
            }
            return "\"" + Path.GetFileName(file) + "\" not found";
        }


        public static RegistryKey openLocalMachineRegKey(String path)
        {
            return openRegKey(Registry.LocalMachine, path);
        }


        public static RegistryKey openCurrentUserRegKey(String path)
        {
            return openRegKey(Registry.CurrentUser, path);
        }


        /// <summary>
        /// Walks the backslash-separated path one key at a time. Keys that exist are opened
        /// writable, and missing ones are created, so the whole path exists afterwards. Any
        /// exception, such as denied access, returns null.
        /// </summary>
        private static RegistryKey openRegKey(RegistryKey pKey, String path)
        {
            String[] subKeyNames = path.Split(new Char[] { '\\' });
            try
            {
                RegistryKey res = pKey;
                for (int i = 0; i < subKeyNames.Length; i++)
                {
                    if (res.OpenSubKey(subKeyNames[i]) != null)
                    {
                        res = res.OpenSubKey(subKeyNames[i], true);
                    }
                    else
                    {
                        res = res.CreateSubKey(subKeyNames[i]);
                    }
                }
                return res;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

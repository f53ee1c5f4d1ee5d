/*
 * A command-line helper that moves documents between local files and a document management system
 * reached through WorksiteAdapter, and keeps a SQL cross-reference between diary track references
 * and the document IDs that system assigns. Main either forwards all arguments to an IMHandler.exe
 * found beside it and exits, or sets up a per-run work folder, parses switches into the static gs
 * fields and runs exactly one action: activate, sweep, store, get or print, or list. Every action
 * reads those shared fields, not parameters, so Main must fill them first. StoreFile, Sweep and
 * GetFile call CheckDAIMXRef before touching the cross-reference tables. Results and diagnostics
 * go to IMHandler.log in the work folder, which the calling program can read.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PritaNex;
using PritaNex.Domain;

namespace IMHandler
{
    /// <summary>
    /// Marked as a Visual Basic standard module, so every member is static and shares one set of
    /// fields for the life of the process.
    /// </summary>
    [StandardModule]
    internal sealed class MainModule
    {
        /// <summary>
        /// Action flags hold "yes" or "no" (gsActivate and gsSweep start as ""); Main sets them
        /// from switches and only an exact, case-insensitive "yes" turns one on.
        /// </summary>
        private static string gsStore;
        private static string gsGet;
        private static string gsPrint;
        /// <summary>
        /// Source file to store or open; set from -path only when that file exists, and overwritten
        /// by the database row when a track reference is looked up.
        /// </summary>
        private static string gsPath;
        private static string gsFolder;
        /// <summary>
        /// Client and matter joined by a dot, such as "12345.678"; each action splits it at the
        /// last dot into client and matter IDs.
        /// </summary>
        private static string gsMatter;
        private static string gsClass;
        /// <summary>
        /// Full path of IMHandler.log inside the work folder; actions overwrite it with their log
        /// text, the fetched file path or the document list.
        /// </summary>
        private static string gsLog;
        /// <summary>
        /// Document ID in the document system; passed with -docid, taken from the cross-reference
        /// row, or set from a successful import.
        /// </summary>
        private static string gsDocId;
        private static string gsList;
        /// <summary>
        /// Folder that GetCopy writes preview copies into; the system temp folder unless -log names
        /// an existing directory, and Main makes sure it ends in a backslash.
        /// </summary>
        private static string gsTempPath;
        private static string gsDocDesc;
        private static string gsForPreview;
        /// <summary>
        /// Diary track reference; when set, StoreFile and GetFile read path, matter, class and
        /// document ID from the database instead of the switches.
        /// </summary>
        private static string gsTrackReference;
        /// <summary>
        /// Tri-state: "" means no activation request, while "yes" and "no" pick which value
        /// ActivateIManage writes.
        /// </summary>
        private static string gsActivate;
        private static string gsSweep;
        /// <summary>
        /// Date folder name in yyyyMMdd form; work folders whose name is not this value are deleted
        /// at start-up.
        /// </summary>
        private static string gsToday;
        private static string gsNow;
        /// <summary>
        /// Per-run work folder, TEMP\IMHandlerWrk\date\time; it receives the log and the copy of
        /// any file being stored.
        /// </summary>
        private static string gsSaveTo;
        
        /// <summary>
        /// Entry point; forwards to a child handler if one exists, otherwise prepares the work
        /// folder, parses switches and runs exactly one action.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The first element of GetCommandLineArgs is the program itself, so it is skipped to
            // leave only the switches.
            string[] asArgs = Environment.GetCommandLineArgs().Skip(1).ToArray();

            string sHandler = Assembly.GetExecutingAssembly().Location;
            // Keeps everything up to and including the last separator, giving the folder of the
            // running assembly, e.g. "C:\Apps\x.exe" becomes "C:\Apps\".
            sHandler = sHandler.Substring(0, sHandler.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) + 1);
            sHandler += "IMHandler\\IMHandler.exe";
            // When the child handler exists this process only relays: it starts the child with the
            // same arguments, waits for it to finish and returns without doing any work of its
            // own.
            if (File.Exists(sHandler))
            {
                // Arguments are rejoined with single spaces, each quoted so that a value that
                // contains spaces reaches the child as one argument.
                string sArguments = "";
                foreach (string sArg in asArgs)
                {
                    if (sArguments != "")
                    {
                        sArguments += " ";
                    }
                    // The inner replace doubles any backslashes before a quote and escapes the
                    // quote, and the outer one doubles trailing backslashes so they cannot escape
                    // the closing quote; for example C:\dir\ becomes "C:\dir\\" and a"b becomes
                    // "a\"b".
                    sArguments += "\"" + Regex.Replace(Regex.Replace(sArg, @"(\\*)""", @"$1$1\"""), @"(\\+)$", @"$1$1") + "\"";
                }
                ProcessStartInfo oStartInfo = new ProcessStartInfo(sHandler, sArguments);
                oStartInfo.WindowStyle = ProcessWindowStyle.Normal;
                Process oProcess = new Process();
                oProcess.StartInfo = oStartInfo;
                oProcess.Start();
                // Waiting keeps this process alive until the child exits, so a caller that waits
                // on this process also waits for the real work.
                oProcess.WaitForExit();
                oProcess.Dispose();
                return;
            }

            gsToday = DateTime.Today.ToString("yyyyMMdd");
            // "hh" is a 12-hour value, so 13:05:09 and 01:05:09 both give 010509; it names the run
            // folder under today's date folder.
            gsNow = DateTime.Now.ToString("hhmmss");
            string sWorkRoot = Path.GetTempPath() + "IMHandlerWrk";
            if (!Directory.Exists(sWorkRoot))
            {
                Directory.CreateDirectory(sWorkRoot);
            }
            try
            {
                // Removes work folders left by earlier days so temp space does not grow; today's
                // folder is kept because other runs may still be using it.
                foreach (string sDir in Directory.GetDirectories(sWorkRoot))
                {
                    // The folder name is the part after the last backslash, compared with today's
                    // yyyyMMdd name.
                    string sName = sDir.Substring(sDir.LastIndexOf("\\") + 1);
                    if (sName != gsToday && Directory.Exists(sDir))
                    {
                        Directory.Delete(sDir, true);
                    }
                }
                if (!Directory.Exists(sWorkRoot + "\\" + gsToday))
                {
                    Directory.CreateDirectory(sWorkRoot + "\\" + gsToday);
                }
                string sSaveTo = sWorkRoot + "\\" + gsToday + "\\" + gsNow;
                if (!Directory.Exists(sSaveTo))
                {
                    Directory.CreateDirectory(sSaveTo);
                }
                gsSaveTo = sSaveTo;
            }
            catch (Exception)
            {
            }

            // Defaults are set before parsing, so a switch that is absent or holds any value other
            // than "yes" leaves its action off.
            gsStore = "no";
            gsGet = "no";
            gsPrint = "no";
            gsPath = "";
            gsMatter = "";
            gsClass = "";
            gsDocId = "";
            gsList = "no";
            gsTempPath = Path.GetTempPath();
            gsDocDesc = "";
            gsForPreview = "";
            gsFolder = "";
            gsTrackReference = "";
            gsActivate = "";
            gsSweep = "";

            // Switch names match case-insensitively and only at the start of an argument; the
            // value keeps its original case. If a switch repeats, its last value wins.
            foreach (string sArg in asArgs)
            {
                string sLower = sArg.ToLower();
                string sValue;
                if (sLower.IndexOf("-store:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-store:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsStore = "yes";
                    }
                }
                else if (sLower.IndexOf("-sweep:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-sweep:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsSweep = "yes";
                    }
                }
                else if (sLower.IndexOf("-activate:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-activate:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsActivate = "yes";
                    }
                    // "-activate:" with any value other than yes or no leaves gsActivate as "", so
                    // no activation runs.
                    if (sValue.ToLower().Trim() == "no")
                    {
                        gsActivate = "no";
                    }
                }
                else if (sLower.IndexOf("-get:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-get:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsGet = "yes";
                    }
                }
                else if (sLower.IndexOf("-print:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-print:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsPrint = "yes";
                    }
                }
                else if (sLower.IndexOf("-forpreview:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-forpreview:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsForPreview = "yes";
                    }
                }
                else if (sLower.IndexOf("-list:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-list:");
                    if (sValue.ToLower().Trim() == "yes")
                    {
                        gsList = "yes";
                    }
                }
                else if (sLower.IndexOf("-tr:") == 0)
                {
                    gsTrackReference = GetSwitchValue(sArg, "-tr:");
                }
                else if (sLower.IndexOf("-docid:") == 0)
                {
                    gsDocId = GetSwitchValue(sArg, "-docid:");
                }
                else if (sLower.IndexOf("-docname:") == 0)
                {
                    gsDocDesc = GetSwitchValue(sArg, "-docname:");
                }
                else if (sLower.IndexOf("-path:") == 0)
                {
                    // A path is kept only if the file exists at parse time; an unreadable or
                    // missing path leaves gsPath empty, which StoreFile later reports as an
                    // invalid path.
                    sValue = GetSwitchValue(sArg, "-path:");
                    if (sValue != "")
                    {
                        try
                        {
                            if (File.Exists(sValue))
                            {
                                gsPath = sValue;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (sLower.IndexOf("-folder:") == 0)
                {
                    sValue = GetSwitchValue(sArg, "-folder:");
                    if (sValue != "")
                    {
                        gsFolder = sValue;
                    }
                }
                else if (sLower.IndexOf("-log:") == 0)
                {
                    // Despite its name, -log only changes gsTempPath, the folder for preview
                    // copies; the log file itself always goes to the work folder.
                    sValue = GetSwitchValue(sArg, "-log:");
                    try
                    {
                        if (Directory.Exists(sValue))
                        {
                            gsTempPath = sValue;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (sLower.IndexOf("-matter:") == 0)
                {
                    gsMatter = GetSwitchValue(sArg, "-matter:");
                }
                else if (sLower.IndexOf("-class:") == 0)
                {
                    gsClass = GetSwitchValue(sArg, "-class:");
                }
            }

            if (!gsTempPath.EndsWith("\\"))
            {
                gsTempPath += "\\";
            }
            // Any log left from an earlier run in the same second's folder is deleted so each run
            // starts with an empty log.
            gsLog = gsSaveTo + "\\IMHandler.log";
            if (File.Exists(gsLog))
            {
                File.Delete(gsLog);
            }

            // Only the first requested action runs, in this order: activate, sweep, store, get,
            // print, list. For example, -store:yes with -get:yes only stores.
            if (gsActivate != "")
            {
                ActivateIManage();
                return;
            }
            if (gsSweep == "yes")
            {
                Sweep();
                return;
            }
            if (gsStore == "yes")
            {
                StoreFile();
                return;
            }
            if (gsGet == "yes")
            {
                GetFile();
                return;
            }
            // Print reuses GetFile, which treats print as a preview fetch followed by a shell
            // print.
            if (gsPrint == "yes")
            {
                GetFile();
                return;
            }
            if (gsList == "yes")
            {
                ListFiles();
                return;
            }
        }

        /// <summary>
        /// Returns the text after the switch prefix, found case-insensitively; for example
        /// "-DocID:AbC" with "-docid:" returns "AbC". An exception yields "".
        /// </summary>
        private static string GetSwitchValue(string sArg, string sSwitch)
        {
            try
            {
                return sArg.Substring(sArg.ToLower().IndexOf(sSwitch) + sSwitch.Length);
            }
            catch (Exception)
            {
                return "";
            }
        }
        
        /// <summary>
        /// Sets the Active column on every row of the IManage table to 1 for "yes" or 0 for "no",
        /// using the keyhouse connection string. The cross-reference tables are checked or created
        /// first, and the update is skipped if that fails. Errors are swallowed after closing the
        /// connection.
        /// </summary>
        private static void ActivateIManage()
        {
            string sSql;
            if (gsActivate == "yes")
            {
                sSql = "UPDATE [dbo].[IManage] SET [Active] = 1";
            }
            else if (gsActivate == "no")
            {
                sSql = "UPDATE [dbo].[IManage] SET [Active] = 0";
            }
            else
            {
                return;
            }

            SqlConnection oConn = null;
            try
            {
                oConn = new SqlConnection();
                oConn.ConnectionString = ConfigurationManager.ConnectionStrings["keyhouse"].ConnectionString;
                oConn.Open();
                if (oConn.State == ConnectionState.Open)
                {
                    if (!CheckDAIMXRef(oConn))
                    {
                        oConn.Close();
                        return;
                    }
                    SqlCommand oCommand = new SqlCommand();
                    oCommand.Connection = oConn;
                    // A timeout of 9999 seconds lets the update run for a long time on a large
                    // table before the client gives up.
                    oCommand.CommandTimeout = 9999;
                    oCommand.CommandText = sSql;
                    oCommand.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                try
                {
                    if (oConn != null && oConn.State == ConnectionState.Open)
                    {
                        oConn.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Imports one file into the document system and, for a track reference, records the new
        /// document ID in DAIMXRef. With a track reference, path, matter, class, destination and
        /// existing ID come from the database; otherwise the switch values are used with class
        /// LEGAL and destination Documents\Legal. The file is copied into the work folder before
        /// import. Every exit writes the accumulated log text to gsLog, and most failures also show
        /// a message box.
        /// </summary>
        private static void StoreFile()
        {
            SqlCommand oCommand;
            SqlConnection oConn = null;
            SqlDataReader oReader = null;
            string sIMDocId = "";
            string sIMClass = "LEGAL";
            string sDestination = "Documents\\Legal";
            string sSql;
            string sLog;

            // StoreFile may run after other log text was written in the same run, so earlier
            // content is kept and a separator line is added.
            if (File.Exists(gsLog))
            {
                sLog = File.ReadAllText(gsLog);
                sLog += "\r\n";
                sLog += "=============================================================================";
                sLog += "\r\n\r\n";
            }
            else
            {
                sLog = "";
            }
            sLog = sLog + "Storing file for track reference: " + gsTrackReference;

            if (gsTrackReference != "")
            {
                try
                {
                    oConn = new SqlConnection();
                    oConn.ConnectionString = ConfigurationManager.ConnectionStrings["keyhouse"].ConnectionString;
                    oConn.Open();
                    if (oConn.State == ConnectionState.Open)
                    {
                        if (!CheckDAIMXRef(oConn))
                        {
                            oConn.Close();
                            return;
                        }
                        // The query comes from GetTRData and takes the track reference as the
                        // @TrackReference parameter rather than embedding it.
                        sSql = GetTRData(gsTrackReference).ToString();
                        oCommand = new SqlCommand();
                        oCommand.Connection = oConn;
                        oCommand.CommandTimeout = 9999;
                        oCommand.CommandText = sSql;
                        oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                        oReader = oCommand.ExecuteReader();
                        // Switch values are cleared before reading so nothing from the command
                        // line survives a lookup; if no row comes back, all of them stay empty and
                        // the checks below stop the store.
                        gsPath = "";
                        gsMatter = "";
                        sIMDocId = "";
                        gsDocDesc = "";
                        gsClass = "";
                        sIMClass = "";
                        sDestination = "";
                        // If the function returns several rows, each overwrites the last, so the
                        // values of the final row are used.
                        while (oReader.Read())
                        {
                            gsPath = oReader["FilePath"].ToString();
                            sLog = sLog + "\r\n  Path: " + gsPath;
                            gsMatter = oReader["IMatter"].ToString();
                            sLog = sLog + "\r\n  Matter: " + gsMatter;
                            sIMDocId = oReader["IMDocID"].ToString();
                            sLog = sLog + "\r\n  IM Doc ID: " + sIMDocId;
                            gsDocDesc = oReader["Document"].ToString();
                            sLog = sLog + "\r\n  Doc Desc: " + gsDocDesc;
                            gsClass = oReader["DOCCLASS"].ToString();
                            sLog = sLog + "\r\n  Class: " + gsClass;
                            sIMClass = oReader["IMCLASS"].ToString();
                            sLog = sLog + "\r\n  IManage Class: " + sIMClass;
                            sDestination = oReader["IMLOCATION"].ToString();
                            sLog = sLog + "\r\n  IManage Destination: " + sDestination;
                        }
                        if (!oReader.IsClosed)
                        {
                            oReader.Close();
                        }
                    }

                    // This check runs even when no row was read, and File.Exists("") is false, so
                    // an unknown track reference ends here with a message.
                    bool bExists = false;
                    try
                    {
                        bExists = File.Exists(gsPath);
                        sLog = sLog + "\r\n  Existence Check succeeded, result: " + bExists.ToString();
                    }
                    catch (Exception ex)
                    {
                        sLog = sLog + "\r\n  Existence Check failed, error " + ex.ToString() + ": " + ex.Message;
                    }
                    if (!bExists)
                    {
                        File.WriteAllText(gsLog, sLog);
                        Interaction.MsgBox("Cannot find / access trackreference \"" + gsTrackReference + "\", file location: " + gsPath, MsgBoxStyle.OkOnly);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The log records both the full exception text and its message before the
                    // reader and connection are closed.
                    sLog = sLog + "\r\n  Failed to get Track Reference information, error " + ex.ToString() + ": " + ex.Message;
                    try
                    {
                        if (oReader != null && !oReader.IsClosed)
                        {
                            oReader.Close();
                        }
                        oReader = null;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (oConn != null && oConn.State == ConnectionState.Open)
                        {
                            oConn.Close();
                        }
                        oConn = null;
                    }
                    catch (Exception)
                    {
                    }
                    File.WriteAllText(gsLog, sLog);
                    Interaction.MsgBox("Unable to retrieve file path for Track Reference: " + gsTrackReference, MsgBoxStyle.OkOnly);
                    return;
                }
            }

            // A row that already carries a document ID means the file was imported before, so the
            // store ends quietly with only a log entry and no message box.
            if (sIMDocId != "")
            {
                sLog += "\r\nDocument already in IManage.";
                File.WriteAllText(gsLog, sLog);
                return;
            }
            if (gsPath == "")
            {
                sLog += "\r\nInvalid path / No Path passed / File does not exist.";
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Invalid path / No Path passed / File does not exist.", MsgBoxStyle.OkOnly);
                return;
            }
            if (gsMatter == "")
            {
                sLog += "\r\nInvalid client, matter, or client and matter have not been passed.";
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Invalid client, matter, or client and matter have not been passed.", MsgBoxStyle.OkOnly);
                return;
            }
            if (gsClass == "")
            {
                sLog += "\r\nInvalid document class / Document class has not been passed";
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Invalid document class / Document class has not been passed", MsgBoxStyle.OkOnly);
                return;
            }

            // The source is copied into the work folder and that copy is imported, so the original
            // is never handed to the import. A copy that throws is retried up to 10 times, 500 ms
            // apart.
            if (gsPath.LastIndexOf("\\") >= 0)
            {
                string sFileName = gsPath.Substring(gsPath.LastIndexOf("\\") + 1);
                string sCopy = gsSaveTo + "\\" + sFileName;
                int iTry = 0;
                while (iTry < 10)
                {
                    try
                    {
                        // Overwrite is allowed, because a file with the same name may already be
                        // in this run's folder.
                        File.Copy(gsPath, sCopy, true);
                        if (File.Exists(sCopy))
                        {
                            sLog = sLog + "\r\nDocument copied successfully: " + sCopy;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        iTry++;
                        sLog = sLog + "\r\nUnable to copy document, Try: " + iTry.ToString();
                        Thread.Sleep(500);
                    }
                }
                if (!File.Exists(sCopy))
                {
                    sLog = sLog + "\r\nCannot find document copy: " + sCopy + ", original path: " + gsPath;
                    File.WriteAllText(gsLog, sLog);
                    Interaction.MsgBox("Cannot store file: " + gsPath + " to IManage", MsgBoxStyle.OkOnly);
                    return;
                }
                // From here gsPath points at the working copy, so the extension and the default
                // description come from the copy's name, which is the same as the source's.
                gsPath = sCopy;
            }

            // An empty description falls back to the file name without folder or last extension;
            // for example "C:\x\Letter.v2.docx" gives "Letter.v2". With no dot, Substring(0, -1)
            // throws and the whole path is used before the folder is removed.
            string sDescription = gsDocDesc;
            if (sDescription == "")
            {
                try
                {
                    sDescription = gsPath.Substring(0, gsPath.LastIndexOf("."));
                }
                catch (Exception)
                {
                    sDescription = gsPath;
                }
                sDescription = sDescription.Substring(sDescription.LastIndexOf("\\") + 1);
            }
            sLog = sLog + "\r\nDocument Description: " + sDescription;

            // The class sent to the document system is the database IMCLASS value, or LEGAL when
            // no track reference was given, not the -class switch. gsClass was only needed for the
            // empty check above. Any value outside the six listed classes becomes DOC.
            gsClass = sIMClass;
            switch (gsClass)
            {
                case "ATTNOTES":
                case "LETTER":
                case "MEMO":
                case "LEGAL":
                case "DOC":
                case "FAX":
                    break;
                default:
                    gsClass = "DOC";
                    break;
            }

            // The Windows user running the process is recorded as both author and operator of the
            // new profile.
            string sCreator = Environment.UserName;
            sLog = sLog + "\r\nCreator: " + sCreator;

            // Text after the last dot, lowercased; for example "Report.PDF" gives "pdf", which
            // GetProfileType maps to ACROBAT. A name with no dot yields the whole path, which maps
            // to "".
            string sExtension = gsPath.Substring(gsPath.LastIndexOf(".") + 1).ToLower();
            sLog = sLog + "\r\nExtension: " + sExtension;
            string sProfileType = GetProfileType(sExtension).ToString();

            // Splits at the last dot: "12345.678" gives client "12345" and matter "678". With no
            // dot the matter is the whole string, and Substring(0, -1) throws, so the client also
            // becomes the whole string.
            string sMatterId = gsMatter.Substring(gsMatter.LastIndexOf(".") + 1);
            string sClientId;
            try
            {
                sClientId = gsMatter.Substring(0, gsMatter.LastIndexOf("."));
            }
            catch (Exception)
            {
                sClientId = gsMatter;
            }

            // A constructor failure and a null adapter are both caught here; the first adds the
            // exception to the log and the null check then writes it.
            WorksiteAdapter oAdapter = null;
            try
            {
                oAdapter = new WorksiteAdapter();
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to create Worksite Adapter, error " + ex.ToString() + ": " + ex.Message;
            }
            if (oAdapter == null)
            {
                sLog += "\r\nFailed to create Worksite Adapter";
                File.WriteAllText(gsLog, sLog);
                return;
            }
            try
            {
                oAdapter.Connect("MELLETIA");
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to connect to Imanage, error " + ex.ToString() + ": " + ex.Message;
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Cannot connect to Imanage", MsgBoxStyle.OkOnly);
                return;
            }

            ProfileDataItems oProfile;
            try
            {
                oProfile = new ProfileDataItems();
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to create arguments " + ex.ToString() + ": " + ex.Message;
                // Each failure after Connect disconnects the adapter before writing the log and
                // returning.
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Cannot create arguments", MsgBoxStyle.OkOnly);
                return;
            }
            try
            {
                // Type, class, author and operator are grouped as mandatory profile fields;
                // description and the two custom fields holding client and matter follow in a
                // separate step with their own message.
                oProfile.Add(ProfileAttribute.Type, sProfileType);
                oProfile.Add(ProfileAttribute.Class, gsClass);
                oProfile.Add(ProfileAttribute.AuthorId, sCreator);
                oProfile.Add(ProfileAttribute.OperatorId, sCreator);
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to create mandatory arguments " + ex.ToString() + ": " + ex.Message;
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Cannot set mandatory arguments", MsgBoxStyle.OkOnly);
                return;
            }
            try
            {
                oProfile.Add(ProfileAttribute.Description, sDescription);
                oProfile.Add(ProfileAttribute.Custom1, sClientId);
                oProfile.Add(ProfileAttribute.Custom2, sMatterId);
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to create other arguments " + ex.ToString() + ": " + ex.Message;
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Cannot set other arguments", MsgBoxStyle.OkOnly);
                return;
            }

            ImportDocumentInput oImport;
            try
            {
                oImport = new ImportDocumentInput();
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to create Document Input Object " + ex.ToString() + ": " + ex.Message;
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Cannot create Document Input object", MsgBoxStyle.OkOnly);
                return;
            }
            try
            {
                oImport.DatabaseName = "MHCDMS";
                oImport.FilePath = gsPath;
                oImport.ProfileAttributes = oProfile;
                // The destination folder is the database IMLOCATION value, "" when the
                // track-reference row had none, or Documents\Legal when no track reference was
                // used.
                oImport.DestinationFolderPath = sDestination;
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nFailed to create Document Input values " + ex.ToString() + ": " + ex.Message;
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Cannot set Document Input values", MsgBoxStyle.OkOnly);
                return;
            }

            // ImportDocument returns the new document ID as a string; an empty or null result
            // counts as failure.
            string sResult = "";
            try
            {
                sResult = oAdapter.ImportDocument(oImport);
            }
            catch (Exception ex)
            {
                sLog = sLog + "\r\nUnattended Import failed " + ex.ToString() + ": " + ex.Message;
            }
            // An unattended import that failed or returned nothing is retried once with the save
            // dialog shown and WindowHandle 0, so the user can finish the import by hand.
            if (string.IsNullOrEmpty(sResult))
            {
                oImport.ShowFileSaveDialog = true;
                oImport.WindowHandle = 0;
                try
                {
                    sResult = oAdapter.ImportDocument(oImport);
                }
                catch (Exception ex)
                {
                    sResult = "Import failed." + ex.ToString() + ": " + ex.Message;
                    sLog = sLog + "\r\nAttended Import failed " + sResult;
                    oAdapter.Disconnect();
                    File.WriteAllText(gsLog, sLog);
                    Interaction.MsgBox(sResult, MsgBoxStyle.OkOnly);
                    return;
                }
            }
            oAdapter.Disconnect();

            // If both attempts returned nothing the import counts as failed; the connection, if
            // any, is left as it is and no cross-reference is written.
            if (string.IsNullOrEmpty(sResult))
            {
                sResult = "Import failed. No Error was returned.";
                sLog = sLog + "\r\nAttended Import failed " + sResult;
                File.WriteAllText(gsLog, sLog);
                Interaction.MsgBox("Import failed. No error was returned.", MsgBoxStyle.OkOnly);
                return;
            }
            // On success the log ends with the new document ID.
            sLog = sLog + "\r\n" + sResult;
            File.WriteAllText(gsLog, sLog);

            // The connection opened for the lookup is reused here, so the cross-reference is
            // written only when a track reference started the store.
            if (gsTrackReference != "")
            {
                if (oConn != null)
                {
                    if (oConn.State == ConnectionState.Open)
                    {
                        // The old row is copied to DAIMXRefRetired before it is deleted, so
                        // earlier document IDs for this track reference are kept as history.
                        sSql = "";
                        sSql += "\r\nINSERT";
                        sSql += "\r\n  INTO [dbo].[DAIMXRefRetired]";
                        sSql += "\r\n      ([TrackReference],";
                        sSql += "\r\n       [IMDocID],";
                        sSql += "\r\n       [FILEPATH])";
                        sSql += "\r\nSELECT XR.[TrackReference],";
                        sSql += "\r\n       XR.[IMDocID],";
                        sSql += "\r\n       XR.[FILEPATH]";
                        sSql += "\r\n  FROM [dbo].[DAIMXRef] XR";
                        sSql += "\r\n WHERE XR.[TrackReference] = @TrackReference";
                        try
                        {
                            oCommand = new SqlCommand();
                            oCommand.Connection = oConn;
                            oCommand.CommandTimeout = 9999;
                            oCommand.CommandText = sSql;
                            oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                            oCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }

                        // The delete must come before the insert, because TrackReference is
                        // DAIMXRef's primary key and a second row would be rejected.
                        sSql = "";
                        sSql += "\r\nDELETE XR";
                        sSql += "\r\n  FROM [dbo].[DAIMXRef] XR";
                        sSql += "\r\n WHERE XR.[TrackReference] = @TrackReference";
                        try
                        {
                            oCommand = new SqlCommand();
                            oCommand.Connection = oConn;
                            oCommand.CommandTimeout = 9999;
                            oCommand.CommandText = sSql;
                            oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                            oCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }

                        // Inserts the new document ID with the attachment's trimmed file path; the
                        // left join keeps the row when DiaryAttachments has no match, with
                        // FILEPATH set to ''. The ID is put in as a literal with quotes doubled,
                        // while the track reference stays a parameter.
                        sSql = "";
                        sSql += "\r\nINSERT";
                        sSql += "\r\n  INTO [dbo].[DAIMXRef]";
                        sSql += "\r\n      ([TrackReference],";
                        sSql += "\r\n       [IMDocID],";
                        sSql += "\r\n       [FILEPATH])";
                        sSql += "\r\nSELECT NR.[TRACKREFERENCE],";
                        sSql += "\r\n       NR.[IMDocID],";
                        sSql += "\r\n       RTRIM(ISNULL(DAT.[FILEPATH], ''))";
                        sSql += "\r\n  FROM (  SELECT @TrackReference AS [TRACKREFERENCE],";
                        sSql = sSql + "\r\n                 '" + sResult.Replace("'", "''") + "' AS [IMDocID]) NR";
                        sSql += "\r\n       LEFT OUTER JOIN [dbo].[DiaryAttachments] DAT";
                        sSql += "\r\n                    ON DAT.[TrackReference] = NR.[TrackReference]";
                        try
                        {
                            oCommand = new SqlCommand();
                            oCommand.Connection = oConn;
                            oCommand.CommandTimeout = 9999;
                            oCommand.CommandText = sSql;
                            oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                            oCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                        oConn.Close();
                    }
                    oConn = null;
                }
                // gsDocId is set only on this track-reference path, which GetFile relies on when
                // it calls StoreFile before opening a document.
                gsDocId = sResult;
            }
        }
        
        /// <summary>
        /// Batch import of every diary attachment with no matching cross-reference row, through one
        /// adapter and one database connection. Each row is checked, profiled and imported on its
        /// own, and a failure only skips that row with a log line. Each imported ID replaces the
        /// row in DAIMXRef, with the old row moved to DAIMXRefRetired, as StoreFile does. The log
        /// is rewritten after each failure and once more at the end with "Sweep complete".
        /// </summary>
        private static void Sweep()
        {
            SqlCommand oCommand;
            SqlConnection oConn = null;
            SqlDataReader oReader = null;
            WorksiteAdapter oAdapter = null;
            string sLog;
            string sSql;

            try
            {
                oAdapter = new WorksiteAdapter();
            }
            catch (Exception)
            {
            }
            if (oAdapter == null)
            {
                sLog = "Cannot Create Worksite Adapter";
                File.WriteAllText(gsLog, sLog);
                return;
            }
            try
            {
                oAdapter.Connect("MELLETIA");
            }
            catch (Exception)
            {
                sLog = "Cannot Create Worksite Adapter";
                File.WriteAllText(gsLog, sLog);
                return;
            }

            string sCreator = Environment.UserName;

            try
            {
                oConn = new SqlConnection();
                // MultipleActiveResultSets lets the cross-reference commands run on this
                // connection while the sweep reader is still open on it.
                oConn.ConnectionString = ConfigurationManager.ConnectionStrings["keyhouse"].ConnectionString + "; MultipleActiveResultSets=true";
                oConn.Open();
                if (oConn.State != ConnectionState.Open)
                {
                    oConn = null;
                    sLog = "Connection Failure";
                    File.WriteAllText(gsLog, sLog);
                    return;
                }
                if (!CheckDAIMXRef(oConn))
                {
                    oConn.Close();
                    sLog = "Failed to check DAIMXRef";
                    File.WriteAllText(gsLog, sLog);
                    return;
                }
                sSql = GetUnmatchedDiaryAttachments().ToString();
                oCommand = new SqlCommand();
                oCommand.Connection = oConn;
                // A timeout of 0 removes the client time limit, since the unmatched query may scan
                // every attachment.
                oCommand.CommandTimeout = 0;
                oCommand.CommandText = sSql;
                oReader = oCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                sLog = "Connection Failure: " + ex.ToString() + ": " + ex.Message;
                File.WriteAllText(gsLog, sLog);
                if (oReader != null)
                {
                    try
                    {
                        if (!oReader.IsClosed)
                        {
                            oReader.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (oConn != null)
                {
                    try
                    {
                        if (oConn.State == ConnectionState.Open)
                        {
                            oConn.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    oConn = null;
                }
                return;
            }

            sLog = "";
            // Each row holds the columns of IMGetDocInfo plus TRACKREFERENCE; the row's values
            // overwrite the shared gs fields one row at a time.
            while (oReader.Read())
            {
                gsTrackReference = oReader["TRACKREFERENCE"].ToString();
                gsPath = oReader["FilePath"].ToString();
                gsMatter = oReader["IMatter"].ToString();
                gsDocDesc = oReader["Document"].ToString();
                gsClass = oReader["DOCCLASS"].ToString();
                string sIMClass = oReader["IMCLASS"].ToString();
                string sDestination = oReader["IMLOCATION"].ToString();

                bool bExists = false;
                try
                {
                    bExists = File.Exists(gsPath);
                }
                catch (Exception)
                {
                }
                // Unlike StoreFile, the sweep imports straight from the attachment's own path
                // without copying it to the work folder first, and it does not require a class.
                if (!bExists)
                {
                    sLog = sLog + "Cannot find / access trackreference \"" + gsTrackReference + "\", file location: " + gsPath + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }
                if (gsMatter == "")
                {
                    sLog = sLog + "Invalid client, matter, or client and matter have not been passed. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }

                string sDescription = gsDocDesc;
                if (sDescription == "")
                {
                    try
                    {
                        sDescription = gsPath.Substring(0, gsPath.LastIndexOf("."));
                    }
                    catch (Exception)
                    {
                        sDescription = gsPath;
                    }
                    sDescription = sDescription.Substring(sDescription.LastIndexOf("\\") + 1);
                }

                // Besides the six full class names, the short codes ATN, LTR, MEM and COR are
                // turned into their full names here; any other value becomes DOC.
                gsClass = sIMClass;
                switch (gsClass)
                {
                    case "ATTNOTES":
                    case "LETTER":
                    case "MEMO":
                    case "LEGAL":
                    case "DOC":
                    case "FAX":
                        break;
                    case "ATN":
                        gsClass = "ATTNOTES";
                        break;
                    case "LTR":
                        gsClass = "LETTER";
                        break;
                    case "MEM":
                        gsClass = "MEMO";
                        break;
                    case "COR":
                        gsClass = "LEGAL";
                        break;
                    default:
                        gsClass = "DOC";
                        break;
                }

                string sExtension = gsPath.Substring(gsPath.LastIndexOf(".") + 1).ToLower();
                string sProfileType = GetProfileType(sExtension).ToString();

                string sMatterId = gsMatter.Substring(gsMatter.LastIndexOf(".") + 1);
                string sClientId;
                try
                {
                    sClientId = gsMatter.Substring(0, gsMatter.LastIndexOf("."));
                }
                catch (Exception)
                {
                    sClientId = gsMatter;
                }

                ProfileDataItems oProfile;
                try
                {
                    oProfile = new ProfileDataItems();
                }
                catch (Exception)
                {
                    sLog = sLog + "Cannot create arguments. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }
                try
                {
                    oProfile.Add(ProfileAttribute.Type, sProfileType);
                    oProfile.Add(ProfileAttribute.Class, gsClass);
                    oProfile.Add(ProfileAttribute.AuthorId, sCreator);
                    oProfile.Add(ProfileAttribute.OperatorId, sCreator);
                }
                catch (Exception)
                {
                    sLog = sLog + "Cannot set mandatory arguments. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }
                try
                {
                    oProfile.Add(ProfileAttribute.Description, sDescription);
                    oProfile.Add(ProfileAttribute.Custom1, sClientId);
                    oProfile.Add(ProfileAttribute.Custom2, sMatterId);
                }
                catch (Exception)
                {
                    sLog = sLog + "Cannot set other arguments. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }

                ImportDocumentInput oImport;
                try
                {
                    oImport = new ImportDocumentInput();
                }
                catch (Exception)
                {
                    sLog = sLog + "Cannot create Document Input object. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }
                try
                {
                    oImport.DatabaseName = "MHCDMS";
                    oImport.FilePath = gsPath;
                    oImport.ProfileAttributes = oProfile;
                    oImport.DestinationFolderPath = sDestination;
                }
                catch (Exception)
                {
                    sLog = sLog + "Cannot set Document Input values. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }

                string sResult = "";
                try
                {
                    sResult = oAdapter.ImportDocument(oImport);
                }
                catch (Exception ex)
                {
                    sLog = sLog + "Import failed." + ex.ToString() + ": " + ex.Message + ", Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                    continue;
                }

                // An empty result only logs the failure; the row keeps no cross-reference, so a
                // later sweep picks it up again.
                if (string.IsNullOrEmpty(sResult))
                {
                    sLog = sLog + "Import failed. No error was returned. Track Reference: " + gsTrackReference + "\r\n";
                    File.WriteAllText(gsLog, sLog);
                }
                else if (gsTrackReference != "")
                {
                    if (oConn != null && oConn.State == ConnectionState.Open)
                    {
                        sSql = "";
                        sSql += "\r\nINSERT";
                        sSql += "\r\n  INTO [dbo].[DAIMXRefRetired]";
                        sSql += "\r\n      ([TrackReference],";
                        sSql += "\r\n       [IMDocID],";
                        sSql += "\r\n       [FILEPATH])";
                        sSql += "\r\nSELECT XR.[TrackReference],";
                        sSql += "\r\n       XR.[IMDocID],";
                        sSql += "\r\n       XR.[FILEPATH]";
                        sSql += "\r\n  FROM [dbo].[DAIMXRef] XR";
                        sSql += "\r\n WHERE XR.[TrackReference] = @TrackReference";
                        try
                        {
                            oCommand = new SqlCommand();
                            oCommand.Connection = oConn;
                            oCommand.CommandTimeout = 9999;
                            oCommand.CommandText = sSql;
                            oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                            oCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }

                        sSql = "";
                        sSql += "\r\nDELETE XR";
                        sSql += "\r\n  FROM [dbo].[DAIMXRef] XR";
                        sSql += "\r\n WHERE XR.[TrackReference] = @TrackReference";
                        try
                        {
                            oCommand = new SqlCommand();
                            oCommand.Connection = oConn;
                            oCommand.CommandTimeout = 9999;
                            oCommand.CommandText = sSql;
                            oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                            oCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }

                        sSql = "";
                        sSql += "\r\nINSERT";
                        sSql += "\r\n  INTO [dbo].[DAIMXRef]";
                        sSql += "\r\n      ([TrackReference],";
                        sSql += "\r\n       [IMDocID],";
                        sSql += "\r\n       [FILEPATH])";
                        sSql += "\r\nSELECT NR.[TRACKREFERENCE],";
                        sSql += "\r\n       NR.[IMDocID],";
                        sSql += "\r\n       RTRIM(ISNULL(DAT.[FILEPATH], ''))";
                        sSql += "\r\n  FROM (  SELECT @TrackReference AS [TRACKREFERENCE],";
                        sSql = sSql + "\r\n                 '" + sResult.Replace("'", "''") + "' AS [IMDocID]) NR";
                        sSql += "\r\n       LEFT OUTER JOIN [dbo].[DiaryAttachments] DAT";
                        sSql += "\r\n                    ON DAT.[TrackReference] = NR.[TrackReference]";
                        try
                        {
                            // A separate command variable is used for the insert, whose failure is
                            // the only cross-reference step that writes a log line.
                            SqlCommand oInsertCommand = new SqlCommand();
                            oInsertCommand.Connection = oConn;
                            oInsertCommand.CommandTimeout = 9999;
                            oInsertCommand.CommandText = sSql;
                            oInsertCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                            oInsertCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            sLog = sLog + "Failed to write DAIMXREF. Track Reference: " + gsTrackReference + "\r\n";
                        }
                    }
                    gsDocId = sResult;
                }
            }

            // The reader is closed before the connection, and the adapter is disconnected once
            // after all rows.
            if (!oReader.IsClosed)
            {
                oReader.Close();
            }
            oConn.Close();
            oAdapter.Disconnect();
            sLog += "Sweep complete";
            File.WriteAllText(gsLog, sLog);
        }
        
        /// <summary>
        /// Opens a document from the document system. Print forces preview mode: a copy of the
        /// latest version goes to gsTempPath and is printed with the shell. Otherwise the document
        /// is checked out and opened with its default program. A track reference is resolved to a
        /// document ID first; if there is still no ID but the path exists, StoreFile imports it.
        /// The local path of the fetched file is written to the log.
        /// </summary>
        private static void GetFile()
        {
            if (gsPrint == "yes")
            {
                gsForPreview = "yes";
            }

            SqlCommand oCommand;
            SqlConnection oConn = null;
            SqlDataReader oReader = null;
            string sIMDocId = "";
            string sFilePath;

            if (gsTrackReference != "")
            {
                try
                {
                    oConn = new SqlConnection();
                    oConn.ConnectionString = ConfigurationManager.ConnectionStrings["keyhouse"].ConnectionString;
                    oConn.Open();
                    if (oConn.State == ConnectionState.Open)
                    {
                        if (!CheckDAIMXRef(oConn))
                        {
                            oConn.Close();
                            return;
                        }
                        string sSql = GetTRData(gsTrackReference).ToString();
                        oCommand = new SqlCommand();
                        oCommand.Connection = oConn;
                        oCommand.CommandTimeout = 9999;
                        oCommand.CommandText = sSql;
                        oCommand.Parameters.AddWithValue("@TrackReference", gsTrackReference);
                        oReader = oCommand.ExecuteReader();
                        // The last row wins; only path, matter, document ID and description are
                        // taken, so the -class switch is left untouched.
                        while (oReader.Read())
                        {
                            gsPath = oReader["FilePath"].ToString();
                            gsMatter = oReader["IMatter"].ToString();
                            sIMDocId = oReader["IMDocID"].ToString();
                            gsDocDesc = oReader["Document"].ToString();
                        }
                        if (!oReader.IsClosed)
                        {
                            oReader.Close();
                        }
                    }

                    // An empty database ID keeps any -docid value, so a track reference without a
                    // cross-reference row can still open a document by ID.
                    if (sIMDocId != "")
                    {
                        gsDocId = sIMDocId;
                    }
                    try
                    {
                        if (oReader != null && !oReader.IsClosed)
                        {
                            oReader.Close();
                        }
                        oReader = null;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (oConn != null && oConn.State == ConnectionState.Open)
                        {
                            oConn.Close();
                        }
                        oConn = null;
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        if (oReader != null && !oReader.IsClosed)
                        {
                            oReader.Close();
                        }
                        oReader = null;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (oConn != null && oConn.State == ConnectionState.Open)
                        {
                            oConn.Close();
                        }
                        oConn = null;
                    }
                    catch (Exception)
                    {
                    }
                    return;
                }
            }

            // A file with no known document ID is stored first; StoreFile sets gsDocId only when a
            // track reference was used, so without one the check below still stops with a message.
            if (gsDocId == "" && File.Exists(gsPath))
            {
                gsClass = "DOC";
                StoreFile();
            }
            // The store step may already have shown its own message before this one.
            if (gsDocId == "")
            {
                Interaction.MsgBox("Invalid or no document ID", MsgBoxStyle.OkOnly);
                return;
            }

            WorksiteAdapter oAdapter = null;
            try
            {
                oAdapter = new WorksiteAdapter();
            }
            catch (Exception)
            {
            }
            if (oAdapter == null)
            {
                return;
            }
            try
            {
                oAdapter.Connect("MELLETIA");
            }
            catch (Exception)
            {
                Interaction.MsgBox("Cannot connect to Imanage", MsgBoxStyle.OkOnly);
                return;
            }

            Process oProcess;
            ProcessStartInfo oStartInfo;

            if (gsForPreview == "yes")
            {
                GetCopyInput oCopyInput;
                try
                {
                    oCopyInput = new GetCopyInput();
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot create Document Input Arguments", MsgBoxStyle.OkOnly);
                    return;
                }
                try
                {
                    oCopyInput.DocumentId = gsDocId;
                    oCopyInput.LatestVersion = true;
                    // The copy goes to the system temp folder or to the folder given by -log, not
                    // to the per-run work folder.
                    oCopyInput.Path = gsTempPath;
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot create Document Input Arguments", MsgBoxStyle.OkOnly);
                    return;
                }
                // The log receives only the local path of the fetched copy, which the calling
                // program can read back.
                sFilePath = oAdapter.GetCopy(oCopyInput).FilePath;
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sFilePath);

                // The numbers in the print messages tell apart which step failed: creating the
                // process, building the start info, or starting it. Each also opens the file's
                // folder so the user can reach the file by hand.
                if (gsPrint == "yes")
                {
                    try
                    {
                        oProcess = new Process();
                    }
                    catch (Exception)
                    {
                        Interaction.MsgBox("1 Cannot print file: " + sFilePath, MsgBoxStyle.OkOnly);
                        OpenContainingFolder(sFilePath);
                        return;
                    }
                    try
                    {
                        // Mono's shell execute no longer falls back to xdg-open, so under Mono the
                        // desktop shell is named, with the path in its own form.
                        oStartInfo = Type.GetType("Mono.Runtime") == null ? new ProcessStartInfo(sFilePath) : new ProcessStartInfo("xdg-open", "\"" + sFilePath.Replace('\\', '/') + "\"");
                    }
                    catch (Exception)
                    {
                        Interaction.MsgBox("2 Cannot print file: " + sFilePath, MsgBoxStyle.OkOnly);
                        OpenContainingFolder(sFilePath);
                        return;
                    }
                    try
                    {
                        oStartInfo.UseShellExecute = true;
                        // The "Print" verb asks the shell to print the file with the program
                        // registered for its type, without waiting for it to finish.
                        oStartInfo.Verb = "Print";
                        oStartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        oProcess.StartInfo = oStartInfo;
                        oProcess.Start();
                    }
                    catch (Exception)
                    {
                        Interaction.MsgBox("4 Cannot print file: " + sFilePath, MsgBoxStyle.OkOnly);
                        OpenContainingFolder(sFilePath);
                    }
                }
            }
            else
            {
                CheckOutDocumentInput oCheckOutInput;
                try
                {
                    oCheckOutInput = new CheckOutDocumentInput();
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot create Document Input Arguments", MsgBoxStyle.OkOnly);
                    return;
                }
                try
                {
                    oCheckOutInput.DocumentId = gsDocId;
                    // The checkout is integrated and takes the latest version.
                    oCheckOutInput.IntegratedCheckout = true;
                    oCheckOutInput.LatestVersion = true;
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot create Document Input Arguments", MsgBoxStyle.OkOnly);
                    return;
                }

                object oCheckOutResult;
                try
                {
                    oCheckOutResult = oAdapter.CheckOutDocument(oCheckOutInput);
                }
                catch (Exception ex)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Unable to get requested document \r\nDoc ID: " + gsDocId + "\r\n\r\n" + ex.ToString() + "\r\n\r\n" + ex.Message, MsgBoxStyle.OkOnly);
                    return;
                }
                // The checkout result is typed as object, so FilePath is read through Visual Basic
                // late binding and converted to a string.
                sFilePath = Conversions.ToString(NewLateBinding.LateGet(oCheckOutResult, null, "FilePath", new object[0], null, null, null));
                oAdapter.Disconnect();
                File.WriteAllText(gsLog, sFilePath);

                try
                {
                    oProcess = new Process();
                }
                catch (Exception)
                {
                    Interaction.MsgBox("1 Cannot launch file: " + sFilePath, MsgBoxStyle.OkOnly);
                    OpenContainingFolder(sFilePath);
                    return;
                }
                // As in the print branch: a plain path is launched through the shell on .NET, and
                // through xdg-open with forward slashes when the Mono runtime type is present.
                try
                {
                    oStartInfo = Type.GetType("Mono.Runtime") == null ? new ProcessStartInfo(sFilePath) : new ProcessStartInfo("xdg-open", "\"" + sFilePath.Replace('\\', '/') + "\"");
                }
                catch (Exception)
                {
                    Interaction.MsgBox("2 Cannot launch file: " + sFilePath, MsgBoxStyle.OkOnly);
                    OpenContainingFolder(sFilePath);
                    return;
                }
                try
                {
                    oStartInfo.UseShellExecute = true;
                    oStartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    oProcess.StartInfo = oStartInfo;
                    oProcess.Start();
                }
                catch (Exception)
                {
                    Interaction.MsgBox("4 Cannot launch file: " + sFilePath, MsgBoxStyle.OkOnly);
                    OpenContainingFolder(sFilePath);
                }
            }
        }

        /// <summary>
        /// Opens Explorer on the folder part of the path, everything before the last backslash; the
        /// path must contain a backslash for Substring to succeed.
        /// </summary>
        private static void OpenContainingFolder(string sFilePath)
        {
            string sFolder = sFilePath.Substring(0, sFilePath.LastIndexOf("\\"));
            Process.Start("explorer.exe", sFolder);
        }
        
        /// <summary>
        /// Writes the IDs of a matter's documents to the log, one per line. A known class or short
        /// code picks a fixed folder that is searched recursively; any other class uses the -folder
        /// value. With no folder the whole matter is searched by client and matter. Nothing happens
        /// without a matter, and search failures end silently after disconnecting.
        /// </summary>
        private static void ListFiles()
        {
            if (gsMatter == "")
            {
                return;
            }

            string sFolder = "";
            // gsClass comes straight from the -class switch here, so both full names and short
            // codes are accepted; for example "LTR" searches Correspondence\Letters.
            switch (gsClass)
            {
                case "ATTNOTES":
                case "ATN":
                    sFolder = "\\Correspondence\\Attendance / Notes";
                    break;
                case "LETTER":
                case "LTR":
                    sFolder = "\\Correspondence\\Letters";
                    break;
                case "MEMO":
                case "MEM":
                    sFolder = "\\Correspondence\\Memo";
                    break;
                case "LEGAL":
                case "COR":
                    sFolder = "\\Documents\\Legal";
                    break;
                case "DOC":
                    sFolder = "\\Documents\\Legal";
                    break;
                case "FAX":
                    sFolder = "\\Correspondence\\Fax";
                    break;
                default:
                    if (gsFolder != "")
                    {
                        sFolder = gsFolder;
                    }
                    break;
            }

            WorksiteAdapter oAdapter = null;
            try
            {
                oAdapter = new WorksiteAdapter();
            }
            catch (Exception)
            {
            }
            if (oAdapter == null)
            {
                return;
            }
            try
            {
                oAdapter.Connect("MELLETIA");
            }
            catch (Exception)
            {
                Interaction.MsgBox("Cannot connect to Imanage", MsgBoxStyle.OkOnly);
                return;
            }

            // Same split as in StoreFile: "12345.678" gives client "12345" and matter "678".
            string sMatterId = gsMatter.Substring(gsMatter.LastIndexOf(".") + 1);
            string sClientId;
            try
            {
                sClientId = gsMatter.Substring(0, gsMatter.LastIndexOf("."));
            }
            catch (Exception)
            {
                sClientId = gsMatter;
            }

            Documents oDocuments;
            if (sFolder == "")
            {
                SearchDocumentsByClientAndMatterInput oSearch;
                try
                {
                    oSearch = new SearchDocumentsByClientAndMatterInput();
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot create search criteria", MsgBoxStyle.OkOnly);
                    return;
                }
                try
                {
                    oSearch.Database = "MHCDMS";
                    oSearch.ClientId = sClientId;
                    oSearch.MatterId = sMatterId;
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot set search criteria", MsgBoxStyle.OkOnly);
                    return;
                }
                try
                {
                    oDocuments = oAdapter.SearchDocumentsByClientAndMatter(oSearch);
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    return;
                }
            }
            else
            {
                SearchDocumentsByFolderInput oSearch;
                try
                {
                    oSearch = new SearchDocumentsByFolderInput();
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot create search criteria", MsgBoxStyle.OkOnly);
                    return;
                }
                try
                {
                    oSearch.Database = "MHCDMS";
                    oSearch.ClientId = sClientId;
                    oSearch.MatterId = sMatterId;
                    oSearch.FolderPath = sFolder;
                    oSearch.RecursiveSearch = true;
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    Interaction.MsgBox("Cannot set search criteria", MsgBoxStyle.OkOnly);
                    return;
                }
                try
                {
                    oDocuments = oAdapter.SearchDocumentsByFolder(oSearch);
                }
                catch (Exception)
                {
                    oAdapter.Disconnect();
                    return;
                }
            }

            // Joins the IDs with CRLF and no trailing line break; an empty result writes an empty
            // log.
            string sList = "";
            int iCount = oDocuments.Count();
            for (int i = 0; i < iCount; i++)
            {
                IDocument oDocument = oDocuments[i];
                if (sList != "")
                {
                    sList += "\r\n";
                }
                sList += oDocument.Id;
            }
            File.WriteAllText(gsLog, sList);
        }
        
        /// <summary>
        /// Makes sure the cross-reference schema exists before any use: the DAIMXRef table keyed on
        /// TrackReference, a unique index on IMDocID plus TrackReference, and the DAIMXRefRetired
        /// history table with no key. Each part is created only if missing, so repeated calls
        /// change nothing. Returns false as soon as any statement throws, and every caller then
        /// stops.
        /// </summary>
        private static bool CheckDAIMXRef(System.Data.SqlClient.SqlConnection oConn)
        {
            SqlCommand oCommand;
            string sSql;

            sSql = "IF NOT EXISTS";
            sSql += "\r\n  (SELECT *";
            sSql += "\r\n     FROM sys.objects SO";
            sSql += "\r\n    WHERE SO.[name] = 'DAIMXref'";
            sSql += "\r\n      AND SO.[type] = 'U')";
            sSql += "\r\nBEGIN";
            sSql += "\r\n  CREATE TABLE";
            sSql += "\r\n         [dbo].[DAIMXRef]";
            sSql += "\r\n        ([TrackReference]          int,";
            sSql += "\r\n         [IMDocID]                 varchar(500),";
            sSql += "\r\n         [FILEPATH]                varchar(255),";
            sSql += "\r\n         CONSTRAINT [PK_DAIMXRef] PRIMARY KEY CLUSTERED";
            sSql += "\r\n                   ([TrackReference] ASC))";
            sSql += "\r\n      ON [PRIMARY]";
            sSql += "\r\nEND";
            try
            {
                oCommand = new SqlCommand();
                oCommand.Connection = oConn;
                oCommand.CommandTimeout = 9999;
                oCommand.CommandText = sSql;
                oCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            sSql = "IF NOT EXISTS";
            sSql += "\r\n  (SELECT *";
            sSql += "\r\n     FROM sys.objects SO";
            sSql += "\r\n          inner join sys.indexes SI";
            sSql += "\r\n                  ON SI.[object_id] = SO.[object_id]";
            // The index test joins on the index name, so the index is created only when DAIMXRef
            // has no index called IX_DocID.
            sSql += "\r\n                 AND SI.[name] = 'IX_DocID'";
            sSql += "\r\n    WHERE SO.[name] = 'DAIMXref'";
            sSql += "\r\n      AND SO.[type] = 'U')";
            sSql += "\r\nBEGIN";
            sSql += "\r\n  CREATE UNIQUE NONCLUSTERED INDEX";
            sSql += "\r\n         [IX_DocID]";
            sSql += "\r\n      ON [dbo].[DAIMXRef]";
            sSql += "\r\n        ([IMDocID]         ASC,";
            sSql += "\r\n         [TrackReference]  ASC)";
            sSql += "\r\n      ON [PRIMARY]";
            sSql += "\r\nEND";
            try
            {
                oCommand = new SqlCommand();
                oCommand.Connection = oConn;
                oCommand.CommandTimeout = 9999;
                oCommand.CommandText = sSql;
                oCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            sSql = "IF NOT EXISTS";
            sSql += "\r\n  (SELECT *";
            sSql += "\r\n     FROM sys.objects SO";
            sSql += "\r\n    WHERE SO.[name] = 'DAIMXrefRetired'";
            sSql += "\r\n      AND SO.[type] = 'U')";
            sSql += "\r\nBEGIN";
            sSql += "\r\n  CREATE TABLE";
            sSql += "\r\n         [dbo].[DAIMXRefRetired]";
            sSql += "\r\n        ([TrackReference]          int,";
            sSql += "\r\n         [IMDocID]                 varchar(500),";
            sSql += "\r\n         [FILEPATH]                varchar(255))";
            sSql += "\r\n      ON [PRIMARY]";
            sSql += "\r\nEND";
            try
            {
                oCommand = new SqlCommand();
                oCommand.Connection = oConn;
                oCommand.CommandTimeout = 9999;
                oCommand.CommandText = sSql;
                oCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        
        private static object GetTRData(string sTrackReference)
        {
            string sSql = "select * from [dbo].[IMGetDocInfo](@TrackReference)";
            return sSql;
        }
        
        /// <summary>
        /// Selects attachments that have no DAIMXRef row with the same track reference and the same
        /// trimmed, null-as-empty file path. A cross-reference whose path no longer matches counts
        /// as unmatched, so a moved attachment is imported again. CROSS APPLY then adds the
        /// document details for each one.
        /// </summary>
        private static object GetUnmatchedDiaryAttachments()
        {
            string sSql = "SELECT INF.*";
            sSql += "\r\n  FROM (select DAT.[TRACKREFERENCE]";
            sSql += "\r\n          from [dbo].[DiaryAttachments] DAT";
            sSql += "\r\n               LEFT OUTER JOIN [dbo].[DAIMXRef] XR";
            sSql += "\r\n                            ON XR.[TrackReference] = DAT.[TRACKREFERENCE]";
            sSql += "\r\n                           AND XR.[FILEPATH] = RTRIM(ISNULL(DAT.[FILEPATH], ''))";
            sSql += "\r\n         where XR.[TrackReference] is null) UNM";
            sSql += "\r\n        CROSS APPLY [dbo].[IMGetDocInfo](UNM.[TrackReference]) INF";
            return sSql;
        }
        
        /// <summary>
        /// Maps a lowercase extension to a document type name; several extensions share a type,
        /// such as doc and rtf for WORD. Any unlisted extension returns "".
        /// </summary>
        private static object GetProfileType(string sExtension)
        {
            string sType = "";
            switch (sExtension)
            {
                case "doc":
                case "rtf":
                    sType = "WORD";
                    break;
                case "docx":
                    sType = "WORDX";
                    break;
                case "dot":
                case "dotx":
                    sType = "WORDXT";
                    break;
                case "txt":
                    sType = "ANSI";
                    break;
                case "pdf":
                    sType = "ACROBAT";
                    break;
                case "gif":
                    sType = "GIF";
                    break;
                case "xls":
                case "csv":
                    sType = "EXCEL";
                    break;
                case "xlsx":
                    sType = "EXCELX";
                    break;
                case "html":
                case "htm":
                    sType = "HTML";
                    break;
                case "ppt":
                    sType = "PPT";
                    break;
                case "pptx":
                    sType = "PPTX";
                    break;
                case "jpg":
                case "jpeg":
                    sType = "JPEG";
                    break;
                case "pub":
                    sType = "PUB";
                    break;
                case "vsd":
                    sType = "VISIO";
                    break;
                case "tif":
                case "tiff":
                    sType = "TIFF";
                    break;
                case "bmp":
                    sType = "BMP";
                    break;
                case "xml":
                    sType = "XML";
                    break;
                case "wmf":
                    sType = "WMF";
                    break;
            }
            return sType;
        }
        
        /// <summary>
        /// Maps a class or its short code to a folder path, with the same table as ListFiles; any
        /// other value gives \Documents\Legal.
        /// </summary>
        private static object GetDestination(string sClass)
        {
            string sDestination = "\\Documents\\Legal";
            switch (sClass)
            {
                case "ATTNOTES":
                case "ATN":
                    sDestination = "\\Correspondence\\Attendance / Notes";
                    break;
                case "LETTER":
                case "LTR":
                    sDestination = "\\Correspondence\\Letters";
                    break;
                case "MEMO":
                case "MEM":
                    sDestination = "\\Correspondence\\Memo";
                    break;
                case "LEGAL":
                case "COR":
                    sDestination = "\\Documents\\Legal";
                    break;
                case "DOC":
                    sDestination = "\\Documents\\Legal";
                    break;
                case "FAX":
                    sDestination = "\\Correspondence\\Fax";
                    break;
            }
            return sDestination;
        }
    }
}

/*
 * Sends message packs through the global System.Diagnostics.Trace after configuring its listeners
 * from a static NTraceSettings object or, if that is unset, from app settings. The constructor
 * runs Configure, so RootPath and TraceSettings have to be set before the singleton Instance() is
 * first touched. Configure clears every listener in the process, including ones added by other
 * code, then adds a console writer and/or a file writer. Each write filters on tLevel, calls
 * RefreshListeners to replace any file writer that has reached its size limit with a new
 * timestamped file, and then prunes old files down to MaxFileCount.
 */
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils.Extensions;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    /// <summary>
    /// Class for easy writing to trace
    /// </summary>
    public abstract class NTraceBase<TMsgPack, TInstanceType>
        : NSingleton<TInstanceType>, IDisposable
        where TMsgPack : NTraceMsgPack, new()
        where TInstanceType : NTraceBase<TMsgPack, TInstanceType>, new()
    {
        #region Members

        /// <summary>
        /// System level for logging
        /// </summary>
        private NTraceLevel tLevel = NTraceLevel.Fatal;

        /// <summary>
        /// Base path of the log. Actual files get "_yyyyMMdd_HHmmss_pid" inserted before the
        /// extension, so this exact name is never written to.
        /// </summary>
        private string FileLogPath = "";
        /// <summary>
        /// Size limit in megabytes; NTraceFileWriter multiplies it by 1024*1024. A value of 0 turns
        /// off size-based rollover.
        /// </summary>
        private int MaxFileSize = 0;
        /// <summary>
        /// How many of the newest matching files DeleteOldFiles keeps. The file just opened is
        /// among those counted.
        /// </summary>
        private int MaxFileCount = 0;
        /// <summary>
        /// Prefix combined with the configured log path. Path.Combine returns the second part
        /// unchanged when that part is rooted.
        /// </summary>
        public static volatile string RootPath = string.Empty;
        /// <summary>
        /// When assigned before Configure runs, it takes precedence over app settings entirely.
        /// Like RootPath, it is static per closed generic type.
        /// </summary>
        public static volatile NTraceSettings TraceSettings = null;

        #endregion Members

        #region Initializers

        /// <summary>
        /// The lock and the ToList snapshot let listeners be removed and added without changing the
        /// collection while it is being enumerated. Replacement writers go to the end of the
        /// listener list. Two rollovers within the same second produce the same name, and
        /// FileMode.Append then reopens that file.
        /// </summary>
        private void RefreshListeners()
        {
            lock (Trace.Listeners)
            {
                var lstFileLoggers = Trace.Listeners.OfType<NTraceFileWriter<TMsgPack>>().Where(l => l.RequiresRecreate()).ToList();
                lstFileLoggers.ForEach((lst) =>
                {
                    lst.Close();
                    Trace.Listeners.Remove(lst);
                    Trace.Listeners.Add(GetNewTraceFileWriter());
                    DeleteOldFiles();
                });


            }
        }

        /// <summary>
        /// Prunes old logs using the timestamp in each name. Sorting the names in descending order
        /// puts the newest first, and every entry from index MaxFileCount onward is deleted.
        /// Example: MaxFileCount 10 with 13 matches deletes indexes 10, 11 and 12, which are the
        /// three oldest. A delete that fails, for example on a file held open elsewhere, is
        /// ignored, and the loop moves on to the next file.
        /// </summary>
        private void DeleteOldFiles()
        {
            var folder = Path.GetDirectoryName(FileLogPath);
            var name = Path.GetFileNameWithoutExtension(FileLogPath);
            var ext = Path.GetExtension(FileLogPath);
            if (Directory.Exists(folder))
            {
                var oFiles = Directory.GetFiles(folder, name + "*" + ext, SearchOption.TopDirectoryOnly);
                // A GetFiles pattern with a three-letter extension also matches longer extensions,
                // so EndsWith keeps only exact ones. Names sort by timestamp first and by process
                // id only when timestamps tie.
                var lstFile = oFiles.Where(f => f.EndsWith(ext)).OrderByDescending(f => f, StringComparer.InvariantCultureIgnoreCase).ToArray();
                var count = MaxFileCount;
                if (lstFile.Length > count)
                {
                    while (count < lstFile.Length)
                        try
                        {
                            File.Delete(lstFile[count]);
                        }
                        catch (Exception)
                        { }
                        finally
                        {
                            count++;
                        }
                }
            }
        }

        /// <summary>
        /// Opens a new append-mode file named from FileLogPath, the current second and the process
        /// id, so "app.log" becomes "app_&lt;yyyyMMdd_HHmmss&gt;_&lt;pid&gt;.log". The extension is
        /// added after Path.Combine.
        /// </summary>
        private NTraceFileWriter<TMsgPack> GetNewTraceFileWriter()
        {
            var ext = Path.GetExtension(FileLogPath);
            var folder = Path.GetDirectoryName(FileLogPath);
            var name = Path.GetFileNameWithoutExtension(FileLogPath);
            return new NTraceFileWriter<TMsgPack>(
                 Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + Process.GetCurrentProcess().Id) + ext, MaxFileSize);


        }
        /// <summary>
        /// Reads ntrace.level first as an integer (default 1) and, if that read throws, as an enum
        /// name (default "Error"). An unknown name makes Enum.Parse throw out of configuration. The
        /// integer is cast unchecked, so any number is accepted.
        /// </summary>
        private void ConfigureFromAppSettings()
        {
            //  Set log level
            try
            {
                tLevel =
                    (NTraceLevel)NAppSettings.ReadSetting("ntrace.level", 1);
            }
            catch (Exception)
            {
                tLevel =
                    (NTraceLevel)Enum.Parse(typeof(NTraceLevel), NAppSettings.ReadSetting("ntrace.level", NTraceLevel.Error.ToString()));
            }

            // AutoFlush is global to Trace, so it affects every listener, not only the ones added
            // here.
            Trace.AutoFlush = NAppSettings.ReadSetting("ntrace.autoflush", false);

            //  Append console trace if configured, for client side console logs
            if (NAppSettings.ReadSetting("ntrace.enableconsolelog", false))
                Trace.Listeners.Add(new NTraceConsoleWriter<TMsgPack>());

            //  Append file trace if configured
            if (NAppSettings.ReadSetting("ntrace.enablefilelog", false))
            {
                // If ntrace.logfilepath is empty, FileLogPath is just RootPath. The defaults are
                // 10 MB per file and 10 files kept.
                FileLogPath = Path.Combine(RootPath, NAppSettings.ReadSetting<string>("ntrace.logfilepath", string.Empty));
                MaxFileSize = NAppSettings.ReadSetting<int>("ntrace.filemaxsize", 10);
                MaxFileCount = NAppSettings.ReadSetting<int>("ntrace.filemaxcount", 10);

                var folder = FileLogPath.Assigned() ? Path.GetDirectoryName(FileLogPath) : string.Empty;
                // A missing folder is not created. The exception escapes the constructor and,
                // through NSingleton's static constructor, surfaces as a
                // TypeInitializationException.
                if (folder.Assigned() && !Directory.Exists(folder))
                    throw new Exception(string.Format("Directory '{0}' not found for file based log", folder));

                // The writer is added before pruning, so the new file counts toward MaxFileCount
                // and is never the oldest.
                Trace.Listeners.Add(GetNewTraceFileWriter());
                DeleteOldFiles();
            }
        }

        /// <summary>
        /// Same steps as ConfigureFromAppSettings, but every value comes straight from
        /// TraceSettings with no defaults and no parse fallback.
        /// </summary>
        private void ConfigureFromTraceSettings()
        {
            //  Set log level
            tLevel = TraceSettings.TraceLevel;
            Trace.AutoFlush = TraceSettings.AutoFlush;
            //  Append console trace if configured, for client side console logs
            if (TraceSettings.EnableConsoleLog)
                Trace.Listeners.Add(new NTraceConsoleWriter<TMsgPack>());

            //  Append file trace if configured
            if (TraceSettings.EnableFileLog)
            {
                FileLogPath = Path.Combine(RootPath, TraceSettings.FileLogPath);
                MaxFileSize = TraceSettings.FileMaxSize;
                MaxFileCount = TraceSettings.FileMaxCount;

                var folder = FileLogPath.Assigned() ? Path.GetDirectoryName(FileLogPath) : string.Empty;
                if (folder.Assigned() && !Directory.Exists(folder))
                    throw new Exception(string.Format("Directory '{0}' not found for file based log", folder));

                Trace.Listeners.Add(GetNewTraceFileWriter());
                DeleteOldFiles();
            }
        }

        #endregion Initializers

        #region Constructor

        /// <summary>
        /// Configure runs during construction. With NSingleton this happens inside the static
        /// constructor the first time the closed type is used.
        /// </summary>
        public NTraceBase()
        {
            Configure();
        }

        #endregion Constructor

        #region Configuration

        /// <summary>
        /// Can be called again after changing TraceSettings or RootPath. Because Trace and its
        /// listener list are shared process-wide, reconfiguring any NTraceBase subtype also removes
        /// the listeners that other subtypes or libraries added.
        /// </summary>
        public void Configure()
        {
            Trace.Flush();
            Trace.Close();
            Trace.Listeners.Clear();

            if (TraceSettings.Assigned())
                ConfigureFromTraceSettings();
            else
                ConfigureFromAppSettings();
        }

        #endregion Configuration

        #region Add Methods

        /// <summary>
        /// RefreshListeners runs before the write so a full file is rolled before this line would
        /// push it further. The pack is written only when tLevel &gt;= msgPack.Level. Unindent sits
        /// in finally so a throwing listener does not leave the global indent raised.
        /// </summary>
        protected void Add(TMsgPack msgPack, bool doIndent = true)
        {
            try
            {
                RefreshListeners();
                if (doIndent)
                    Trace.Indent();
                Trace.WriteLineIf((tLevel >= msgPack.Level), msgPack);

            }
            finally
            {
                if (doIndent)
                    Trace.Unindent();
            }
        }

        #endregion Add Methods

        #region Methods

        #region Utility Methods

        /// <summary>
        /// Creates the pack through the new() constraint, so subtypes of NTraceMsgPack get their
        /// own category behavior.
        /// </summary>
        private TMsgPack BuildMessagePack(NTraceLevel level, String message, Exception error, params Object[] otherProps)
        {
            TMsgPack msgPack = new TMsgPack();
            msgPack.Level = level;
            msgPack.Message = message;
            msgPack.Ex = error;
            return msgPack;
        }

        #endregion Utility Methods

        #region Trace Methods

        public void Fatal(String message, bool doIndent = false)
        {
            Fatal(BuildMessagePack(NTraceLevel.Fatal, message, null), doIndent);
        }

        /// <summary>
        /// Logs critical error
        /// </summary>
        /// <param name="e">Exception to log</param>
        public void Fatal(Exception e, bool doIndent = false)
        {
            Fatal(BuildMessagePack(NTraceLevel.Fatal, string.Empty, e), doIndent);
        }

        /// <summary>
        /// Logs critical error
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <param name="e">Exception to log</param>
        public void Fatal(String message, Exception e, bool doIndent = false)
        {
            Fatal(BuildMessagePack(NTraceLevel.Fatal, message, e), doIndent);
        }

        /// <summary>
        /// Logs critical error
        /// </summary>
        /// <param name="mp">Message pack to log</param>
        public void Fatal(TMsgPack mp, bool doIndent = false)
        {
            // Two checks must pass: the method's own gate (IsFatalEnabled) and Add's comparison
            // against the pack's Level. A caller-built pack keeps whatever Level it already
            // carries.
            if (IsFatalEnabled)
                Add(mp, doIndent);
        }

        public void Error(String message, bool doIndent = false)
        {
            Error(BuildMessagePack(NTraceLevel.Error, message, null), doIndent);
        }

        /// <summary>
        /// Logs serious error
        /// </summary>
        /// <param name="e">Exception to log</param>
        public void Error(Exception e, bool doIndent = false)
        {
            Error(BuildMessagePack(NTraceLevel.Error, string.Empty, e), doIndent);
        }

        /// <summary>
        /// Logs serious error
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <param name="e">Exception to log</param>
        public void Error(String message, Exception e, bool doIndent = false)
        {
            Error(BuildMessagePack(NTraceLevel.Error, message, e), doIndent);
        }

        /// <summary>
        /// Same two-stage filtering as Fatal(TMsgPack), gated by IsErrorEnabled.
        /// </summary>
        public void Error(TMsgPack mp, bool doIndent = false)
        {
            if (IsErrorEnabled)
                Add(mp, doIndent);
        }

        public void Info(String message, Exception ex, bool doIndent = false)
        {
            Info(BuildMessagePack(NTraceLevel.Info, message, ex), doIndent);
        }

        public void Info(String message, bool doIndent = false)
        {
            Info(BuildMessagePack(NTraceLevel.Info, message, null), doIndent);
        }

        /// <summary>
        /// Logs information
        /// </summary>
        /// <param name="mp">Message pack to log</param>
        public void Info(TMsgPack mp, bool doIndent = false)
        {
            if (IsInfoEnabled)
                Add(mp, doIndent);
        }

        public void Warn(String message, Exception ex, bool doIndent = false)
        {
            Warn(BuildMessagePack(NTraceLevel.Warning, message, ex), doIndent);
        }

        public void Warn(String message, bool doIndent = false)
        {
            Warn(BuildMessagePack(NTraceLevel.Warning, message, null), doIndent);
        }

        /// <summary>
        /// Logs warning
        /// </summary>
        /// <param name="mp">Message pack to log</param>
        public void Warn(TMsgPack mp, bool doIndent = false)
        {
            if (IsWarningEnabled)
                Add(mp, doIndent);
        }

        public void Verbose(String message, Exception ex, bool doIndent = false)
        {
            Verbose(BuildMessagePack(NTraceLevel.Verbose, message, ex), doIndent);
        }

        public void Verbose(String message, bool doIndent = false)
        {
            Verbose(BuildMessagePack(NTraceLevel.Verbose, message, null), doIndent);
        }

        /// <summary>
        /// Verbose packs also get the current time in their rendered text, which
        /// NTraceMsgPack.ToString adds.
        /// </summary>
        public void Verbose(TMsgPack mp, bool doIndent = false)
        {
            if (IsVerboseEnabled)
                Add(mp, doIndent);
        }

        #endregion Trace Methods

        #endregion Methods

        #region Properties

        /// <summary>
        /// Returns true if log level is Fatal or above
        /// </summary>
        public bool IsFatalEnabled
        {
            get
            {
                // With the default tLevel of Fatal, this check passes. The other Is*Enabled
                // properties use the same comparison against their own level.
                return (tLevel >= NTraceLevel.Fatal);
            }
        }

        /// <summary>
        /// Returns true if log level is Error or above
        /// </summary>
        public bool IsErrorEnabled
        {
            get
            {
                return (tLevel >= NTraceLevel.Error);
            }
        }

        /// <summary>
        /// Returns true if log level is Warning or above
        /// </summary>
        public bool IsWarningEnabled
        {
            get
            {
                return (tLevel >= NTraceLevel.Warning);
            }
        }

        /// <summary>
        /// Returns true if log level is Info or above
        /// </summary>
        public bool IsInfoEnabled
        {
            get
            {
                return (tLevel >= NTraceLevel.Info);
            }
        }

        /// <summary>
        /// Returns true if log level is Verbose or above
        /// </summary>
        public bool IsVerboseEnabled
        {
            get
            {
                return (tLevel >= NTraceLevel.Verbose);
            }
        }

        #endregion Properties

        #region Finalizers

        /// <summary>
        /// Flushes and closes every global listener but leaves them in Trace.Listeners. A later
        /// Configure clears and rebuilds them.
        /// </summary>
        public void Dispose()
        {
            Trace.Flush();
            Trace.Close();
        }

        #endregion Finalizers
    }
}

/*
 * Drives the trace reached through NTrace.Instance() through its console and file writers, level
 * filtering, file naming, rollover and cleanup, category prefixes and app-settings configuration.
 * The static RootPath and TraceSettings must be set before Configure reads them, and they outlive
 * a test. For that reason Configure sets them, while Dispose clears them, reconfigures the
 * instance and restores Console.Out, so no writer or level carries into the next test. Console
 * output is captured by swapping Console.Out for a StringWriter before configuring. The
 * app-settings tests run their tracing through ConfigDomain.Run and assert on the text it hands
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;
using Xunit;

namespace Dorlevel.Tests
{
    public class TraceTests : IDisposable
    {
        private readonly TempFolder _folder = new TempFolder();
        /// <summary>
        /// Saved so that Dispose can restore the real console after tests redirect it.
        /// </summary>
        private readonly TextWriter _console = Console.Out;

        /// <summary>
        /// Configures the trace from settings, as a service does before its first message.
        /// </summary>
        private NTrace Configure(NTraceSettings settings)
        {
            // The statics are assigned before Configure because Configure reads them; a relative
            // FileLogPath resolves against RootPath.
            NTraceBase<NTraceMsgPack, NTrace>.RootPath = _folder.Path;
            NTraceBase<NTraceMsgPack, NTrace>.TraceSettings = settings;
            NTrace.Instance().Configure();
            return NTrace.Instance();
        }

        private static string ReadShared(string file)
        {
            // Opened with FileShare.ReadWrite because the trace's file writer may still hold the
            // log open for writing when the test reads it.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        public void Dispose()
        {
            // Null settings followed by Configure rebuild the shared instance without this test's
            // writers.
            NTraceBase<NTraceMsgPack, NTrace>.TraceSettings = null;
            NTraceBase<NTraceMsgPack, NTrace>.RootPath = string.Empty;
            NTrace.Instance().Configure();
            Console.SetOut(_console);
            _folder.Dispose();
        }

        [Fact]
        public void ConsoleWriterWritesMessagesAtOrAboveTheLevel()
        {
            var console = new StringWriter();
            Console.SetOut(console);
            // Warning level lets Fatal, Error and Warning through and drops Info and Verbose.
            var trace = Configure(new NTraceSettings { TraceLevel = NTraceLevel.Warning, EnableConsoleLog = true });

            trace.Fatal("ölümcül");
            // An exception passed with a message adds a "Message:" line carrying its text.
            trace.Error("hata", new InvalidOperationException("iç hata"));
            trace.Warn("uyarı");
            trace.Info("bilgi");
            trace.Verbose("ayrıntı");

            var text = console.ToString();
            Assert.Contains("[Fatal] - ölümcül", text);
            Assert.Contains("[Error] - hata", text);
            Assert.Contains("Message: iç hata", text);
            Assert.Contains("[Warning] - uyarı", text);
            Assert.DoesNotContain("bilgi", text);
            Assert.DoesNotContain("ayrıntı", text);
            Assert.True(trace.IsWarningEnabled);
            Assert.False(trace.IsInfoEnabled);
        }

        [Fact]
        public void EveryOverloadWritesAtVerboseLevel()
        {
            var console = new StringWriter();
            Console.SetOut(console);
            // Of the eleven calls, six carry the exception, so the output has eleven header lines
            // starting with "[" and six "Message: istisna" lines.
            var trace = Configure(new NTraceSettings { TraceLevel = NTraceLevel.Verbose, EnableConsoleLog = true });
            var error = new Exception("istisna");

            trace.Fatal(error);
            trace.Fatal("f2", error);
            trace.Fatal(new NTraceMsgPack { Level = NTraceLevel.Fatal, Message = "f3" });
            trace.Error(error);
            // A pack passed to Error with no Level set is still written.
            trace.Error(new NTraceMsgPack { Message = "e2" });
            trace.Warn("w1", error);
            trace.Warn(new NTraceMsgPack { Level = NTraceLevel.Warning, Message = "w2" });
            trace.Info("i1", error);
            trace.Info(new NTraceMsgPack { Level = NTraceLevel.Info, Message = "i2" });
            trace.Verbose("v1", error);
            trace.Verbose(new NTraceMsgPack { Level = NTraceLevel.Verbose, Message = "v2" });

            var lines = console.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(11, lines.Count(l => l.StartsWith("[")));
            Assert.Equal(6, lines.Count(l => l == "Message: istisna"));
            foreach (var message in new[] { "f2", "f3", "e2", "w1", "w2", "i1", "i2" })
                Assert.Contains(lines, l => l.EndsWith("] - " + message));
            // A Verbose header holds more text after the level name inside the brackets, before "]
            // - ".
            Assert.Contains(lines, l => l.StartsWith("[Verbose - ") && l.EndsWith("] - v2"));
            Assert.True(trace.IsVerboseEnabled);
        }

        [Fact]
        public void FileWriterCreatesNamedFileAndDeletesOldOnes()
        {
            Directory.CreateDirectory(Path.Combine(_folder.Path, "logs"));
            // The three old files follow the rolled name pattern of base name, date, time and
            // process ID.
            foreach (var day in new[] { "01", "02", "03" })
                _folder.File("logs/ntrace_202001" + day + "_000000_1.log", "eski");

            // FileMaxCount 2 means that once the new file exists only two remain. Ordered by name,
            // they are the old 20200103 file and the file named with the current time and this
            // process's ID.
            var trace = Configure(new NTraceSettings { TraceLevel = NTraceLevel.Error, EnableFileLog = true, FileLogPath = "logs\\ntrace.log", FileMaxCount = 2 });
            trace.Error("dosyaya");
            // Warn is below the Error level and must not reach the file.
            trace.Warn("yazılmaz");

            var files = Directory.GetFiles(Path.Combine(_folder.Path, "logs")).Select(Path.GetFileName).OrderBy(f => f).ToList();
            Assert.Equal(2, files.Count);
            Assert.Equal("ntrace_20200103_000000_1.log", files[0]);
            Assert.Matches(@"^ntrace_\d{8}_\d{6}_" + System.Diagnostics.Process.GetCurrentProcess().Id + @"\.log$", files[1]);
            var text = ReadShared(Path.Combine(_folder.Path, "logs", files[1]));
            Assert.Contains("[Error] - dosyaya", text);
            Assert.DoesNotContain("yazılmaz", text);

            // A writer for a file that already holds entries adds to them.
            var existing = _folder.File("eski.log", "eski kayıt" + Environment.NewLine);
            // A writer on a file that already exists appends, and the earlier content stays at the
            // start.
            using (var writer = new NTraceFileWriter<NTraceMsgPack>(existing))
                writer.WriteLine("yeni kayıt");
            Assert.StartsWith("eski kayıt", File.ReadAllText(existing));
            Assert.Contains("yeni kayıt", File.ReadAllText(existing));
        }

        [Fact]
        public void FullFileIsReplacedByANewOne()
        {
            // With FileMaxSize 1 and a 1 MiB message, the first file is full after one entry and
            // the next entry goes into a new file.
            var trace = Configure(new NTraceSettings { TraceLevel = NTraceLevel.Error, EnableFileLog = true, FileLogPath = "ntrace.log", FileMaxSize = 1 });
            // The new file's name holds the time to the second.
            Thread.Sleep(1100);

            trace.Error(new string('x', 1024 * 1024));
            trace.Error("yeni dosyada");

            // The names sort by their timestamp, so the first file is the full one and the second
            // holds the later message.
            var files = Directory.GetFiles(_folder.Path, "ntrace_*.log").OrderBy(f => f).ToList();
            Assert.Equal(2, files.Count);
            Assert.True(new FileInfo(files[0]).Length >= 1024 * 1024);
            Assert.Contains("yeni dosyada", ReadShared(files[1]));
        }

        /// <summary>
        /// Supplies a category through GetCategoryString, which the writers place before an entry's
        /// lines.
        /// </summary>
        public class CategoryPack : NTraceMsgPack
        {
            public string Category;
            public override string GetCategoryString() { return Category; }
        }

        /// <summary>
        /// A separate closed generic type, so its RootPath, TraceSettings and Instance() are
        /// distinct from NTrace's, and this test leaves NTrace's untouched.
        /// </summary>
        public class CategoryTrace : NTraceBase<CategoryPack, CategoryTrace> { }

        [Fact]
        public void CategoryIsWrittenOnceBeforeEachLine()
        {
            var trace = CategoryTrace.Instance();
            var console = new StringWriter();
            Console.SetOut(console);
            NTraceBase<CategoryPack, CategoryTrace>.RootPath = _folder.Path;
            NTraceBase<CategoryPack, CategoryTrace>.TraceSettings = new NTraceSettings { TraceLevel = NTraceLevel.Info, EnableConsoleLog = true, EnableFileLog = true, FileLogPath = "db.log" };
            try
            {
                // Console and file logging are both on, so the same checks run against each
                // output.
                trace.Configure();
                trace.Info(new CategoryPack { Level = NTraceLevel.Info, Message = "sorgu", Ex = new Exception("bağlantı"), Category = "DB" });
                // Trace.Flush flushes the listeners registered with System.Diagnostics.Trace; the
                // file is read right after this.
                System.Diagnostics.Trace.Flush();
            }
            finally
            {
                // Only the settings are cleared here, because this class's Dispose resets NTrace's
                // statics and not CategoryTrace's.
                NTraceBase<CategoryPack, CategoryTrace>.TraceSettings = null;
            }

            foreach (var text in new[] { console.ToString(), ReadShared(Directory.GetFiles(_folder.Path, "db_*.log").Single()) })
            {
                var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Contains("DB: [Info] - sorgu", lines);
                // Exactly two lines start with the category, and the exception's "Message:" line
                // is written without it.
                Assert.Equal(2, lines.Count(l => l.StartsWith("DB: ")));
                Assert.Contains("Message: bağlantı", lines);
                Assert.DoesNotContain("[Error]", text);
            }
        }

        [Fact]
        public void MissingLogFolderThrows()
        {
            var error = Assert.Throws<Exception>(() =>
                Configure(new NTraceSettings { EnableFileLog = true, FileLogPath = "yok/ntrace.log" }));

            Assert.Equal(string.Format("Directory '{0}' not found for file based log", Path.Combine(_folder.Path, "yok")), error.Message);
        }

        [Fact]
        public void BaseExceptionMessageListsInnerExceptionsFirst()
        {
            // Inner exceptions are written before the outer one, each with its message and a stack
            // trace.
            var text = NTraceUtils.GetBaseExceptionMessage(new Exception("dış", new ArgumentException("iç")));

            Assert.True(text.IndexOf("Message: iç") < text.IndexOf("Message: dış"));
            Assert.Contains("StackTrace: ", text);
        }

        /// <summary>
        /// Takes NTrace without setting TraceSettings, so the instance is configured from the app
        /// settings given to that run. It stores the captured console text under the "result" key
        /// of the current AppDomain's data.
        /// </summary>
        private static void TraceFromAppSettings()
        {
            var console = new StringWriter();
            Console.SetOut(console);
            var trace = NTrace.Instance();
            trace.Info("bilgi");
            trace.Verbose("ayrıntı");
            trace.Dispose();
            AppDomain.CurrentDomain.SetData("result", console.ToString());
        }

        [Fact]
        public void AppSettingsGiveTheLevelAsANumber()
        {
            // Level "3" admits Info but not Verbose.
            var text = (string)ConfigDomain.Run(new Dictionary<string, string>
            {
                { "ntrace.level", "3" },
                { "ntrace.enableconsolelog", "true" }
            }, TraceFromAppSettings);

            Assert.Contains("[Info] - bilgi", text);
            Assert.DoesNotContain("ayrıntı", text);
        }

        [Fact]
        public void AppSettingsGiveTheLevelAsANameAndTheLogFile()
        {
            Directory.CreateDirectory(Path.Combine(_folder.Path, "logs"));
            // An older file with the same base name; filemaxcount 1 leaves only the new log, so
            // Assert.Single shows the old file was deleted.
            _folder.File("logs/app_20200101_000000_1.log", "eski");

            ConfigDomain.Run(new Dictionary<string, string>
            {
                { "ntrace.level", "Verbose" },
                { "ntrace.autoflush", "true" },
                { "ntrace.enablefilelog", "true" },
                { "ntrace.logfilepath", Path.Combine(_folder.Path, "logs", "app.log") },
                { "ntrace.filemaxsize", "1" },
                { "ntrace.filemaxcount", "1" }
            }, TraceFromAppSettings);

            var file = Assert.Single(Directory.GetFiles(Path.Combine(_folder.Path, "logs")));
            // The level given by name, Verbose, lets both messages in; the verbose header holds
            // extra text, so only its tail is matched.
            var text = File.ReadAllText(file);
            Assert.Contains("[Info] - bilgi", text);
            Assert.Contains("] - ayrıntı", text);
        }
    }
}

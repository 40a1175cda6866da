/*
 * Holds the trace options as a settings object the serializers can store: level, console and file
 * output switches, flushing, log path, and limits on log file size and count. The constructor
 * supplies defaults, and each property's NSetting attribute gives its stored key, category and
 * display text. An instance of this type is what InitializeForSingleInstance's trace-settings
 * callback returns and assigns to the tracer.
 */
namespace Dorlevel.Framework.Settings
{
    using Dorlevel.Framework.Diagnostics.Tracing;
    using System;

    /// <summary>
    /// NTrace framework için kullanılacak olan tüm ayarların bulunduğu setting class.
    /// İçerisinde Default olarak, Aktiflik, LogLevel, LogPath maksimum dosya boyutu ve tutulacak maksimum log dosyasını içerir.
    /// </summary>
    public class NTraceSettings : NSettingsBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NTraceSettings()
        {
            // These defaults stand until Deserialize overwrites the keys present in the file;
            // EnableConsoleLog and EnableFileLog are not set here and so start as false.
            this.TraceLevel = NTraceLevel.Error;
            this.FileLogPath = "Log\\Log";
            this.AutoFlush = true;
            this.FileMaxSize = 10;
            this.FileMaxCount = 10;            
        }

        /// <summary>
        /// The level is stored by enum member name and read back with Enum.Parse, so renaming a
        /// member makes older stored values fail to parse.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "İzleme",
            Description = "İzleme detayının ne seviyede yapılacağını belirtir.", SerializeName = "ntrace.level",
            DisplayName =  "İzleme Detayı")]
        public NTraceLevel TraceLevel { get; set; }

        /// <summary>
        /// The DefaultValue strings on this and the two size/count settings match the constructor's
        /// assignments; changing one without the other makes them disagree.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "İzleme",
            Description = "Otomatik Temizleme", SerializeName = "ntrace.autoflush",
            DisplayName = "Otomatik Temizleme", DefaultValue = "true")]
        public Boolean AutoFlush { get; set; }

        [NSetting(NSettingType.Default, Category = "İzleme",
            Description = "Konsol izlemeyi aktif/pasif hale getirir.", SerializeName = "ntrace.enableconsolelog",
            DisplayName = "Konsoldan İzleme")]
        public Boolean EnableConsoleLog { get; set; }

        [NSetting(NSettingType.Default, Category = "İzleme",
            Description = "Dosya izlemeyi aktif/pasif hale getirir.", SerializeName = "ntrace.enablefilelog",
            DisplayName = "Dosyadan İzleme")]
        public Boolean EnableFileLog { get; set; }

        [NSetting(NSettingType.Default, Category = "İzleme",
             Description = "Log dosya yolu", SerializeName = "ntrace.logfilepath",
            DisplayName = "Dosya Yolu", Visible = false)]
        public String FileLogPath { get; set; }

        [NSetting(NSettingType.Default, Category = "İzleme",
            Description = "Maksimum dosya boyutu", SerializeName = "ntrace.filemaxsize",
            DisplayName = "Maks. Dosya Boyutu", DefaultValue = "10")]
        public Int32 FileMaxSize { get; set; }

        [NSetting(NSettingType.Default, Category = "İzleme",
            Description = "Maksimum dosya sayısı", SerializeName = "ntrace.filemaxcount",
            DisplayName =  "Maks. Dosya Sayısı", DefaultValue = "10")]
        public Int32 FileMaxCount { get; set; }
    }
}

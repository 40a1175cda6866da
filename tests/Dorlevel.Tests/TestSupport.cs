using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using Xunit;

// The framework keeps process-wide state (trace listeners, registry, singletons): run tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorlevel.Tests
{
    /// <summary>
    /// A new folder under the temp folder, deleted on Dispose.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dorlevel-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; private set; }

        public string File(string relativePath, string content)
        {
            var file = System.IO.Path.Combine(Path, relativePath);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            System.IO.File.WriteAllText(file, content);
            return file;
        }

        public void Dispose()
        {
            if (Directory.Exists(Path))
                Directory.Delete(Path, true);
        }
    }

    /// <summary>
    /// Runs the current thread under a culture until Dispose.
    /// </summary>
    public sealed class CultureScope : IDisposable
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;

        public CultureScope(string name)
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }
    }

    /// <summary>
    /// Runs code in a new AppDomain whose .config file holds the given appSettings, as a program with
    /// that configuration would run it. The callback stores its "result" with
    /// AppDomain.CurrentDomain.SetData. The domain is not unloaded: Mono aborts when a later domain
    /// runs the same generic code after an unload.
    /// </summary>
    public static class ConfigDomain
    {
        public static object Run(IDictionary<string, string> appSettings, CrossAppDomainDelegate callback)
        {
            var config = System.IO.Path.GetTempFileName();
            var settings = new XElement("appSettings");
            foreach (var setting in appSettings)
                settings.Add(new XElement("add", new XAttribute("key", setting.Key), new XAttribute("value", setting.Value)));
            new XElement("configuration", settings).Save(config);

            var domain = AppDomain.CreateDomain("config-" + Guid.NewGuid().ToString("N"), null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                domain.DoCallBack(callback);
                return domain.GetData("result");
            }
            finally
            {
                System.IO.File.Delete(config);
            }
        }
    }
}

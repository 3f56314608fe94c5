using System;
using System.IO;
using SeleniumForm.Config;
using Xunit;

// ConfigFile and TestFile are static and work on relative paths: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeleniumForm.Tests
{
    /// <summary>
    /// Starts each test in a fresh working folder, as the main window starts: config loaded and
    /// every browser registered.
    /// </summary>
    public abstract class WorkFolder : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "seleniumform-" + Guid.NewGuid());

        protected WorkFolder()
        {
            Directory.CreateDirectory(Path.Combine(folder, "config", "namespaces"));
            Directory.SetCurrentDirectory(folder);
            Assert.True(ConfigFile.LoadConfigFile(), ConfigFile.ReturnError());
            foreach (string browser in Const.namesBrowsers)
                ConfigFile.AddBrowser(browser);
        }

        protected string Write(string name, string text)
        {
            File.WriteAllText(name, text);
            return Path.Combine(folder, name);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }
    }
}

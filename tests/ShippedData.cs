using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UrlMgr.Tests
{
    /// <summary>
    /// The tests run on the settings and data that src ships beside the exe. Each test starts from
    /// them and they are put back afterwards, as the tests write through the program's own paths.
    /// </summary>
    public abstract class ShippedData : IDisposable
    {
        static readonly string[] files;

        static ShippedData()
        {
            // Under Mono, xunit's AppDomain has a BaseDirectory without the closing '/' that the
            // program's paths (BaseDirectory + @"XmlData\") expect, and that UrlMgr.exe has.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain, null);
            if (!setup.ApplicationBase.EndsWith("/"))
            {
                setup.ApplicationBase += "/";
            }
            files = ShippedFiles();
        }

        /// <summary>
        /// Mono may set MySettings up as soon as it compiles a method that reads it: this one is
        /// compiled only once BaseDirectory is mended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string[] ShippedFiles()
        {
            return new[] { MySettings.MySetXmlFpath, MySettings.CatalogXmlFpath, MySettings.UrlNodeXmlFpath };
        }

        readonly byte[][] shipped = files.Select(File.ReadAllBytes).ToArray();

        protected readonly Action MyAction = new Action();

        public void Dispose()
        {
            for (int i = 0; i < files.Length; i++)
            {
                File.WriteAllBytes(files[i], shipped[i]);
            }
        }
    }
}

/*
 * Sends one analytics custom event, named by the first command-line argument, for a program whose
 * install folder is read from a fixed registry value. Main checks that the executable exists in
 * that folder. It takes the platform from the folder's config file and a three-part version from
 * the executable's product version. It then initializes AnalysisManager, reports the event and
 * waits briefly before returning. Any exception is swallowed, so failures print nothing.
 */
using Microsoft.Win32;
using NetPower.Analysis;
using NetPower.Common.Enums;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace ModuleBuriedManage
{
    internal class Program
    {
        static async Task Main(string[] args)
        {
            try
            {
                if (args.Length > 0)
                {
                    var exeDir = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\武汉网幂科技有限公司\Zip压缩", "Path", null);
                    if (exeDir != null)
                    {
                        var exePath = Path.Combine(exeDir.ToString(), "NetPowerZip.exe");
                        if (File.Exists(exePath))
                        {
                            var platform = GetCurrentPlatform(exeDir.ToString());
                            var info = FileVersionInfo.GetVersionInfo(exePath);
                            AnalysisManager.Initialize("windows.netpower.unzip", new Version(info.ProductVersion).ToString(3), platform, 0, 0, false, false);
                            AnalysisManager.ReportCustomEvent(args[0], null);
                            Console.WriteLine("已发送" + args[0] + "事件");
                            await Task.Delay(500);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public static DataServicesPlatform GetCurrentPlatform(string path)
        {
            string configPath = Path.Combine(path, "NetPowerZip.exe.config");
            if(File.Exists(configPath))
            {
                var channel=GetKey(configPath,"PackageChannel");
                if (!string.IsNullOrEmpty(channel))
                 return (DataServicesPlatform)Enum.Parse(typeof(DataServicesPlatform), channel);
            }
            // Used when the config file or its PackageChannel setting is missing or empty; a
            // channel naming no enum member makes Enum.Parse throw instead.
            return DataServicesPlatform.BR_Software;
        }

        /// <summary>
        /// 获取appconfig文件中KEY
        /// </summary>
        public static string GetKey(string configPath, string key)
        {
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap { ExeConfigFilename = configPath };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
            // A missing key yields an empty string, which GetCurrentPlatform treats as no channel.
            if (config.AppSettings.Settings[key] != null) return config.AppSettings.Settings[key].Value;
            else return string.Empty;
        }
    }
}

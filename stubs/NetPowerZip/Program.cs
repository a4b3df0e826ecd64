// Stand-in for the installed NetPower Zip: it only registers its own folder, as the installer does.
using Microsoft.Win32;
using System;

namespace NetPowerZip
{
    internal class Program
    {
        static void Main()
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\武汉网幂科技有限公司\Zip压缩", "Path", AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}

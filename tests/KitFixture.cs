using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SolviDex.Tests
{
    /// <summary>
    /// Runs the kit stand-in (stubs/ObsanixKit) in a new folder that becomes the current one, as the
    /// program finds its ports and the port list there: COM3 an "Eb" kit on BTHENUM, COM4 another
    /// kit on BTMUSB, COM5 a port where no kit answers; listed before them, COM31, a Bluetooth port
    /// whose address cannot be read.
    /// </summary>
    public class KitFixture : IDisposable
    {
        private readonly Process m_Kit;

        public KitFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            string folder = Path.Combine(Path.GetTempPath(), "kits-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            string exe = Path.Combine(root, "stubs", "ObsanixKit", "bin", "Debug", "net48", "ObsanixKit.exe");
            m_Kit = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" COM3,Eb01.00.00,00124B3B7C01,A00001 "
                + "COM4,V2.00.0000,00124B3B7C02,B00002,usb COM5,V2.00.0000,00124B3B7C03,-,mute")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            Assert.Equal("ready", m_Kit.StandardOutput.ReadLine());
            File.WriteAllText("Win32_PnPEntity.txt", "Bluetooth (COM31)\tBluetooth (COM31)\t\n" + File.ReadAllText("Win32_PnPEntity.txt"));
        }

        public void Dispose()
        {
            m_Kit.Kill();
            m_Kit.WaitForExit();
        }
    }

    [CollectionDefinition("kit")]
    public class KitCollection : ICollectionFixture<KitFixture>
    {
    }
}

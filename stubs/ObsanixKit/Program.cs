// Stand-in for OBSANIX kits on Bluetooth serial ports: opens a pseudo-terminal per kit, links it as PORT here, lists the kits in Win32_PnPEntity.txt and serves them until killed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace ObsanixKit
{
    /// <summary>
    /// Arguments: one per kit, PORT,VERSION,MAC,ID[,usb|,mute], for example
    /// COM3,Eb01.00.00,00124B3B7C01,A00001 COM4,V2.00.0000,00124B3B7C02,B00002,usb
    /// (the ESC v reply has room for the first 9 characters of VERSION; MAC is 12 hex digits;
    /// ID is up to 6 characters; usb lists the kit on BTMUSB instead of BTHENUM; mute lists a
    /// port where no kit answers).
    /// Prints "ready" once every link, the device list and the registry values are in place,
    /// and removes them again on SIGTERM, SIGINT or SIGHUP.
    /// </summary>
    static class Program
    {
        private const string PNP_FILE = "Win32_PnPEntity.txt";
        private const string ENUM_KEY = "SYSTEM\\CurrentControlSet\\Enum\\";
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const int TCSANOW = 0;
        private static bool s_bListWritten = false;

        [DllImport("libc", SetLastError = true)]
        private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)]
        private static extern int tcsetattr(int fd, int action, byte[] termios);

        static int Main(string[] args)
        {
            List<Kit> kits = new List<Kit>();
            try
            {
                foreach (string strArg in args)
                {
                    kits.Add(ParseKit(strArg));
                }
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                kits.Clear();
            }
            if (kits.Count == 0)
            {
                Console.Error.WriteLine("usage: mono ObsanixKit.exe PORT,VERSION,MAC,ID[,usb|,mute] ...");
                return 2;
            }

            UnixSignal[] signals = {
                new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGHUP) };
            int nResult = 0;
            try
            {
                foreach (Kit kit in kits)
                {
                    OpenPort(kit);
                }
                WriteDeviceList(kits);

                foreach (Kit kit in kits)
                {
                    Thread thread = new Thread(kit.Serve);
                    thread.IsBackground = true;
                    thread.Start();
                }
                Console.WriteLine("ready");
                Console.Out.Flush();

                UnixSignal.WaitAny(signals);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ObsanixKit: " + ex.Message);
                nResult = 1;
            }
            finally
            {
                CleanUp(kits);
            }
            return nResult;
        }

        private static Kit ParseKit(string strArg)
        {
            string[] fields = strArg.Split(',');
            if (fields.Length < 4 || fields.Length > 5 || (fields.Length == 5 && fields[4] != "usb" && fields[4] != "mute"))
            {
                throw new ArgumentException("bad kit argument: " + strArg);
            }
            string strMac = fields[2].ToUpperInvariant();
            if (strMac.Length != 12)
            {
                throw new ArgumentException("MAC must be 12 hex digits: " + strArg);
            }
            foreach (char c in strMac)
            {
                if (Uri.IsHexDigit(c) == false)
                {
                    throw new ArgumentException("MAC must be 12 hex digits: " + strArg);
                }
            }
            if (fields[0].Length == 0 || fields[3].Length > 6)
            {
                throw new ArgumentException("PORT is empty or ID is longer than 6: " + strArg);
            }
            Kit kit = new Kit(fields[0], fields[1], strMac, fields[3], fields.Length == 5 && fields[4] == "usb");
            kit.Mute = fields.Length == 5 && fields[4] == "mute";
            return kit;
        }

        /// <summary>
        /// Opens a pseudo-terminal for the kit and links PORT to its slave. The slave stays open
        /// (raw) for the whole run, so the master never reads EIO while the app has the port
        /// closed.
        /// </summary>
        private static void OpenPort(Kit kit)
        {
            int nMaster = posix_openpt(O_RDWR | O_NOCTTY);
            if (nMaster < 0 || grantpt(nMaster) != 0 || unlockpt(nMaster) != 0)
            {
                throw new IOException("posix_openpt failed, errno " + Marshal.GetLastWin32Error());
            }
            string strSlave = Marshal.PtrToStringAnsi(ptsname(nMaster));
            int nSlave = open(strSlave, O_RDWR | O_NOCTTY);
            if (nSlave < 0)
            {
                throw new IOException("cannot open " + strSlave + ", errno " + Marshal.GetLastWin32Error());
            }
            byte[] termios = new byte[256];
            if (tcgetattr(nSlave, termios) != 0)
            {
                throw new IOException("tcgetattr failed on " + strSlave);
            }
            cfmakeraw(termios);
            tcsetattr(nSlave, TCSANOW, termios);

            // A link left behind by a killed run is replaced; any other file of that name is not.
            UnixSymbolicLinkInfo link = new UnixSymbolicLinkInfo(kit.PortName);
            if (link.Exists)
            {
                if (link.IsSymbolicLink == false)
                {
                    throw new IOException(kit.PortName + " exists and is not a link");
                }
                link.Delete();
            }
            link.CreateSymbolicLinkTo(strSlave);
            kit.SetPort(nMaster, nSlave);
            kit.Linked = true;
        }

        /// <summary>
        /// One tab-separated line per kit: Name, Caption, DeviceID. A kit on BTMUSB also gets its
        /// address as BDAddress in the registry, bytes reversed as Windows keeps it.
        /// </summary>
        private static void WriteDeviceList(List<Kit> kits)
        {
            s_bListWritten = true;
            StringBuilder sb = new StringBuilder();
            sb.Append("通信ポート (COM1)\t通信ポート (COM1)\tACPI\\PNP0501\\0\n");
            foreach (Kit kit in kits)
            {
                string strName = "Bluetooth リンク経由の標準シリアル (" + kit.PortName + ")";
                sb.Append(strName + "\t" + strName + "\t" + kit.DeviceId + "\n");

                if (kit.Usb)
                {
                    byte[] address = new byte[6];
                    for (int i = 0; i < 6; i++)
                    {
                        address[5 - i] = Convert.ToByte(kit.MacAddress.Substring(i * 2, 2), 16);
                    }
                    RegistryKey key = Registry.LocalMachine.CreateSubKey(ENUM_KEY + kit.DeviceId + "\\Device Parameters");
                    key.SetValue("BDAddress", address, RegistryValueKind.Binary);
                    key.Flush();
                    key.Close();
                }
            }
            File.WriteAllText(PNP_FILE, sb.ToString(), new UTF8Encoding(false));
        }

        private static void CleanUp(List<Kit> kits)
        {
            foreach (Kit kit in kits)
            {
                try
                {
                    if (kit.Linked)
                    {
                        new UnixSymbolicLinkInfo(kit.PortName).Delete();
                    }
                    if (kit.Usb && s_bListWritten)
                    {
                        // Removes the whole device key, named after the address, not only its
                        // Device Parameters.
                        string strProduct = kit.DeviceId.Substring(0, kit.DeviceId.LastIndexOf('\\'));
                        Registry.LocalMachine.DeleteSubKeyTree(ENUM_KEY + strProduct, false);
                        Registry.LocalMachine.Flush();
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("ObsanixKit: " + ex.Message);
                }
            }
            if (s_bListWritten && File.Exists(PNP_FILE))
            {
                File.Delete(PNP_FILE);
            }
        }
    }
}

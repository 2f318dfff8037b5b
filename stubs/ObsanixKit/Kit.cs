// Stand-in for one OBSANIX kit: its ID link (ESC frames, STX N/M) and dispense link (STX 46/90/91/92/9D/9F), answered from the kit's own state.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ObsanixKit
{
    /// <summary>
    /// Reads the host's bytes from the pseudo-terminal master. ESC starts a 12-byte frame,
    /// STX starts a frame STX, length lo, length hi and length bytes (command to ETX), a lone
    /// ENQ is answered with ACK, and any other byte is dropped. All state lives in memory.
    /// </summary>
    public class Kit
    {
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ENQ = 0x05;
        private const byte ACK = 0x06;
        private const byte CR = 0x0D;
        private const byte ESC = 0x1B;
        private const int EINTR = 4;

        /// <summary>
        /// A fresh tip holds 1000 µL, counted in tenths of a microlitre like the volume command.
        /// </summary>
        private const int TIP_CAPACITY = 10000;
        /// <summary>
        /// A frame whose next byte does not come within this time is dropped.
        /// </summary>
        private const int FRAME_GAP = 500;

        public string PortName;
        public string Version;
        public string MacAddress;
        public bool Usb;
        public bool Linked;
        /// <summary>
        /// A port with no kit behind it: listed like the others, but nothing answers.
        /// </summary>
        public bool Mute;

        private int m_nMaster;
        /// <summary>
        /// Held open, never read: keeps the master from reading EIO while no one has the port.
        /// </summary>
        private int m_nSlave;
        private bool m_bEb;
        private byte[][] m_FlashBank = new byte[256][];
        private byte[] m_ObsanixId = new byte[6];
        private ushort m_wOperation = 0x0100;
        private int m_nTipLeft = 0;
        private int m_nBattery = 3;
        private int m_nExhaustSpeed;
        private int m_nSuckBackSpeed;
        private int m_nSuckBack;

        private byte[] m_Frame = new byte[3 + 256];
        private int m_nFramePos = 0;
        private int m_nLastByteTime;

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        /// <summary>
        /// The ESC v reply is 12 bytes, ESC v, 9 version bytes, CR, so the version is cut or
        /// space-padded to 9 characters (the host reads bytes 2 to 11, the CR being its 10th). An
        /// "Eb" kit keeps its ID in flash bank 4 (then 0xFF up to 8 bytes); others keep it for the
        /// STX N and M commands (0xFF up to 6 bytes).
        /// </summary>
        public Kit(string strPort, string strVersion, string strMac, string strId, bool bUsb)
        {
            PortName = strPort;
            Version = (strVersion + "         ").Substring(0, 9);
            MacAddress = strMac;
            Usb = bUsb;
            m_bEb = Version.StartsWith("Eb");

            for (int i = 0; i < m_FlashBank.Length; i++)
            {
                m_FlashBank[i] = new byte[8];
                for (int j = 0; j < 8; j++) m_FlashBank[i][j] = 0xFF;
            }
            for (int i = 0; i < 6; i++)
            {
                byte by = i < strId.Length ? (byte)strId[i] : (byte)0xFF;
                if (m_bEb) m_FlashBank[4][i] = by;
                else m_ObsanixId[i] = by;
            }
        }

        public string DeviceId
        {
            get
            {
                if (Usb)
                {
                    return "BTMUSB\\PRODUCT_A5125_VID_0A12&PID_2110_REV_24150&SS_" + MacAddress + "&LS_2\\8&2F4C1A7&0&1";
                }
                return "BTHENUM\\{00001101-0000-1000-8000-00805F9B34FB}_LOCALMFG&0002\\7&1D80B4C5&0&" + MacAddress + "_C00000000";
            }
        }

        public void SetPort(int nMaster, int nSlave)
        {
            m_nMaster = nMaster;
            m_nSlave = nSlave;
        }

        /// <summary>
        /// Thread body: reads the master for the life of the process.
        /// </summary>
        public void Serve()
        {
            byte[] buf = new byte[256];
            while (true)
            {
                int nRead = (int)read(m_nMaster, buf, (IntPtr)buf.Length);
                if (nRead <= 0)
                {
                    if (nRead < 0 && Marshal.GetLastWin32Error() != EINTR)
                    {
                        Thread.Sleep(100);
                    }
                    continue;
                }
                for (int i = 0; i < nRead && !Mute; i++)
                {
                    Feed(buf[i]);
                }
            }
        }

        private void Feed(byte by)
        {
            int nNow = Environment.TickCount;
            if (m_nFramePos > 0 && nNow - m_nLastByteTime > FRAME_GAP)
            {
                m_nFramePos = 0;
            }
            m_nLastByteTime = nNow;

            if (m_nFramePos == 0)
            {
                if (by == ESC || by == STX)
                {
                    m_Frame[m_nFramePos++] = by;
                }
                else if (by == ENQ)
                {
                    Reply(ACK);
                }
                return;
            }

            m_Frame[m_nFramePos++] = by;
            if (m_Frame[0] == ESC)
            {
                if (m_nFramePos == 12)
                {
                    m_nFramePos = 0;
                    DoEscFrame();
                }
            }
            else if (m_nFramePos >= 3)
            {
                int nLength = m_Frame[1] | (m_Frame[2] << 8);
                if (nLength == 0 || nLength > m_Frame.Length - 3)
                {
                    m_nFramePos = 0;
                }
                else if (m_nFramePos == 3 + nLength)
                {
                    m_nFramePos = 0;
                    DoStxFrame(nLength);
                }
            }
        }

        /// <summary>
        /// ESC letter data CR: V version, R read bank, W write bank, ENQ check.
        /// </summary>
        private void DoEscFrame()
        {
            if (m_Frame[11] != CR) return;

            byte[] reply = new byte[12];
            reply[0] = ESC;
            reply[11] = CR;
            int nBank = m_Frame[2];
            switch (m_Frame[1])
            {
                case (byte)'V':
                    reply[1] = (byte)'v';
                    for (int i = 0; i < 9; i++) reply[2 + i] = (byte)Version[i];
                    Log("version " + Version);
                    Reply(reply);
                    break;
                case (byte)'R':
                    reply[1] = (byte)'r';
                    reply[2] = (byte)nBank;
                    Array.Copy(m_FlashBank[nBank], 0, reply, 3, 8);
                    Log("read bank " + nBank + ": " + BitConverter.ToString(m_FlashBank[nBank]));
                    Reply(reply);
                    break;
                case (byte)'W':
                    Array.Copy(m_Frame, 3, m_FlashBank[nBank], 0, 8);
                    Log("write bank " + nBank + ": " + BitConverter.ToString(m_FlashBank[nBank]));
                    Reply(ACK);
                    break;
                case ENQ:
                    Reply(ACK);
                    break;
            }
        }

        /// <summary>
        /// STX length command data ETX. The ID commands N and M belong to kits that are not "Eb";
        /// the rest is the dispense link, acknowledged with STX 03 00 command ACK ETX.
        /// </summary>
        private void DoStxFrame(int nLength)
        {
            if (m_Frame[3 + nLength - 1] != ETX) return;

            byte byCommand = m_Frame[3];
            int nData = nLength - 2;
            switch (byCommand)
            {
                case 0x46:      // status
                    Reply(STX, 0x05, 0x00, 0x46, (byte)(m_wOperation & 0xFF), (byte)(m_wOperation >> 8), (byte)m_nBattery, ETX);
                    return;
                case 0x90:      // remote start: ready, with a fresh tip
                    m_wOperation = 0x0410;
                    m_nTipLeft = TIP_CAPACITY;
                    break;
                case 0x91:      // speeds
                    if (nData < 2) return;
                    m_nExhaustSpeed = m_Frame[4];
                    m_nSuckBackSpeed = m_Frame[5];
                    break;
                case 0x92:      // volume and suck-back, tenths of a microlitre
                    if (nData < 4) return;
                    int nValue = m_Frame[4] | (m_Frame[5] << 8);
                    m_nSuckBack = m_Frame[6] | (m_Frame[7] << 8);
                    if (nValue > m_nTipLeft)
                    {
                        m_wOperation = 0x0490;  // abnormal end: the tip cannot give that much
                    }
                    else
                    {
                        m_nTipLeft -= nValue;
                        m_wOperation = 0x0460;  // step done
                    }
                    break;
                case 0x9D:      // dispense stop: a done step goes back to ready, an abnormal end is held
                    if (m_wOperation == 0x0460) m_wOperation = 0x0410;
                    break;
                case 0x9F:      // remote end
                    m_wOperation = 0x0100;
                    break;
                case (byte)'N':
                    if (m_bEb) return;
                    Log("read ID " + BitConverter.ToString(m_ObsanixId));
                    Reply(STX, 0x08, 0x00, (byte)'N', m_ObsanixId[0], m_ObsanixId[1], m_ObsanixId[2],
                          m_ObsanixId[3], m_ObsanixId[4], m_ObsanixId[5], ETX);
                    return;
                case (byte)'M':
                    if (m_bEb || nData < 6) return;
                    Array.Copy(m_Frame, 4, m_ObsanixId, 0, 6);
                    Log("write ID " + BitConverter.ToString(m_ObsanixId));
                    Reply(STX, 0x02, 0x00, ACK, ETX);
                    return;
                default:
                    return;
            }
            Log(string.Format("command {0:X2}: word {1:X4}, tip left {2}, speeds {3}/{4}, suck-back {5}",
                byCommand, m_wOperation, m_nTipLeft, m_nExhaustSpeed, m_nSuckBackSpeed, m_nSuckBack));
            Reply(STX, 0x03, 0x00, byCommand, ACK, ETX);
        }

        /// <summary>
        /// Writes the whole reply at once, so the host normally finds it complete.
        /// </summary>
        private void Reply(params byte[] data)
        {
            int nDone = 0;
            while (nDone < data.Length)
            {
                byte[] rest = new byte[data.Length - nDone];
                Array.Copy(data, nDone, rest, 0, rest.Length);
                int nWritten = (int)write(m_nMaster, rest, (IntPtr)rest.Length);
                if (nWritten < 0)
                {
                    if (Marshal.GetLastWin32Error() == EINTR) continue;
                    Log("write failed, errno " + Marshal.GetLastWin32Error());
                    return;
                }
                nDone += nWritten;
            }
        }

        private void Log(string strText)
        {
            Console.Error.WriteLine(PortName + ": " + strText);
        }
    }
}

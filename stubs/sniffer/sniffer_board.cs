// Stand-in for the sniffer board: a console program on one end of a serial line that answers
// GallaDor's commands and, while capturing, streams made-up IEEE 802.15.4 data frames.
// Usage: sniffer <port> [board] [radio] [fw_radio] [firmware_version]
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace GallaDor
{
    public static class sniffer_board
    {
        private static SerialPort com_port;
        private static readonly object capture_lock = new object();
        private static bool capturing = false;
        private static uint packet_counter = 1;
        private static byte channel = 11;
        private static byte channel_page = 0;

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: sniffer <port> [board] [radio] [fw_radio] [firmware_version]");
                return 2;
            }
            // The defaults agree with MainWindow's tables: board 52 is ATMEGA256RFR2_XPLAINED_PRO,
            // radio 148 and firmware radio 83 are both ATMEGARFR2, and 200 is firmware 02.00.
            byte board = (args.Length > 1) ? byte.Parse(args[1]) : (byte)52;
            byte radio = (args.Length > 2) ? byte.Parse(args[2]) : (byte)148;
            byte fw_radio = (args.Length > 3) ? byte.Parse(args[3]) : (byte)83;
            byte firmware_version = (args.Length > 4) ? byte.Parse(args[4]) : (byte)200;

            com_port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One);
            com_port.Handshake = Handshake.None;
            com_port.Open();
            Console.WriteLine("Sniffer stand-in on " + args[0]);

            Thread capture_thread = new Thread(capture_loop);
            capture_thread.IsBackground = true;
            capture_thread.Start();

            while (true)
            {
                byte[] payload = read_frame();
                if (payload.Length == 0)
                {
                    continue;
                }
                sniffer_commands command = (sniffer_commands)payload[0];
                byte argument = (payload.Length > 1) ? payload[1] : (byte)0;
                Console.WriteLine("<- " + command + " " + argument);
                // Each answered command replies [command, byte]; the set and capture commands
                // reply status 1. Any other command gets no reply.
                int reply = -1;
                lock (capture_lock)
                {
                    switch (command)
                    {
                        case sniffer_commands.GET_SNIFFER_BOARD_INFO:
                            reply = board;
                            break;
                        case sniffer_commands.GET_RADIO_TYPE:
                            reply = radio;
                            break;
                        case sniffer_commands.GET_FW_RADIO:
                            reply = fw_radio;
                            break;
                        case sniffer_commands.GET_SNIFFER_FIRMWARE_VER:
                            reply = firmware_version;
                            break;
                        case sniffer_commands.SET_CHANNEL:
                            channel = argument;
                            reply = 1;
                            break;
                        case sniffer_commands.SET_CHANNEL_PAGE:
                            channel_page = argument;
                            reply = 1;
                            break;
                        case sniffer_commands.START_CAPTURE:
                            packet_counter = 1;
                            capturing = true;
                            reply = 1;
                            break;
                        case sniffer_commands.RESUME_CAPTURE:
                            capturing = true;
                            reply = 1;
                            break;
                        case sniffer_commands.PAUSE_CAPTURE:
                        case sniffer_commands.STOP_CAPTURE:
                            capturing = false;
                            reply = 1;
                            break;
                        default:
                            break;
                    }
                    if (reply >= 0)
                    {
                        send_frame(new byte[] { (byte)command, (byte)reply });
                    }
                }
            }
        }

        // Reads one frame, 0x01, length, 0x02, payload, 0x04, and returns its payload. A frame
        // without the 0x02 or 0x04 marker gives an empty payload.
        private static byte[] read_frame()
        {
            while (com_port.ReadByte() != 0x01)
            {
            }
            int len = com_port.ReadByte();
            List<byte> data = new List<byte>();
            for (int i = 0; i < len; i++)
            {
                data.Add((byte)com_port.ReadByte());
            }
            if (len == 0 || data[0] != 0x02 || com_port.ReadByte() != 0x04)
            {
                return new byte[0];
            }
            return data.GetRange(1, len - 1).ToArray();
        }

        // Writes a payload in the framing that MainWindow's Serial_Protocol_Parser reads.
        private static void send_frame(byte[] payload)
        {
            List<byte> frame = new List<byte> { 0x01, (byte)(payload.Length + 1), 0x02 };
            frame.AddRange(payload);
            frame.Add(0x04);
            com_port.Write(frame.ToArray(), 0, frame.Count);
        }

        private static void capture_loop()
        {
            while (true)
            {
                Thread.Sleep(250);
                lock (capture_lock)
                {
                    if (capturing)
                    {
                        send_frame(capture_data(packet_counter++));
                    }
                }
            }
        }

        // [SNIFFER_CAPTURE_DATA, PHY length, MAC frame, FCS, LQI, ED, counter (little-endian)].
        // The MAC frame is a data frame with short addresses and a compressed PAN ID, from
        // 0x0001 to the broadcast address on PAN 0x1234; its payload is the channel and page.
        private static byte[] capture_data(uint counter)
        {
            byte[] mac_frame = new byte[] { 0x41, 0x88, (byte)counter, 0x34, 0x12, 0xFF, 0xFF, 0x01, 0x00, channel, channel_page };
            ushort fcs = crc16(mac_frame);
            List<byte> data = new List<byte> { (byte)sniffer_commands.SNIFFER_CAPTURE_DATA, (byte)(mac_frame.Length + 2) };
            data.AddRange(mac_frame);
            data.Add((byte)fcs);
            data.Add((byte)(fcs >> 8));
            data.Add(0xFF);
            data.Add(0x20);
            data.AddRange(BitConverter.GetBytes(counter));
            return data.ToArray();
        }

        // The IEEE 802.15.4 FCS: CRC-16 with polynomial x^16 + x^12 + x^5 + 1, least significant
        // bit first, starting from 0.
        private static ushort crc16(byte[] bytes)
        {
            ushort crc = 0;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = ((crc & 1) != 0) ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}

using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;

namespace libEvnenix.Connection
{
    /// <summary>
    /// Sends Wake-on-LAN packets
    /// </summary>
    public class WoL
    {
        /// <summary>
        /// One UDPServer is shared by every call; each WakeUp enables it and then disables it after
        /// sending.
        /// </summary>
        private static UDPServer client = new UDPServer();

        /// <summary>
        /// Mac address to use, bytes separated by "-" or ":", for example "00-11-22-33-44-55"
        /// </summary>
        public static string macAddress = "";

        /// <summary>
        /// Make a delay
        /// </summary>
        /// <param name="millisec">nbr of millisec</param>
        protected static void delay(int millisec)
        {
            // Nothing ever sets this event, so Wait always runs for the full millisec before
            // returning.
            CEvent delay = new CEvent();
            delay.Reset();
            delay.Wait(millisec);
            delay.Close();
        }

        /// <summary>
        /// Send a wol packet to a specific target
        /// </summary>
        /// <param name="broadcastAddress">IP  of the broadcast address</param>
        /// <param name="port">port to use</param>
        /// <param name="nbRetry">number of retry</param>
        public static void WakeUp(string broadcastAddress, int port, int nbRetry)
        {
            if (string.IsNullOrEmpty(macAddress) || string.IsNullOrEmpty(broadcastAddress))
            {
                TdLogger.err("[WOL] provided MAC address or Broadcast address is empty");
            }
            else
            {
                // 102 bytes is 6 bytes of 0xFF followed by the MAC repeated 16 times (6 + 16 × 6).
                byte[] packet = new byte[102];

                for (int i = 0; i <= 5; i++) //6 bytes of FF
                {
                    packet[i] = 255;
                }

                // separate each bytes
                string[] macBytes;
                // A hyphen anywhere selects "-" as the separator, so a MAC that mixes "-" and ":"
                // will not split into six parts.
                if (macAddress.Contains("-"))
                {
                    macBytes = macAddress.Split('-');
                }
                else
                {
                    macBytes = macAddress.Split(':');
                }

                // Anything other than exactly six parts is logged and no packet is sent.
                if (macBytes.Length != 6)
                {
                    TdLogger.err("Could not enable the Udp WOL Socket");
                }
                else
                {
                    // create packet 
                    int offset = 6;
                    for (int j = 0; j < 16; j++) //16 times mac
                    {
                        for (int o = 0; o < 6; o++) //6  bytes
                        {
                            // Each part is read as hexadecimal, so "1A" gives 26. A part that is
                            // not hex throws out of WakeUp.
                            packet[offset + j * 6 + o] = (byte) Convert.ToInt32(macBytes[o], 16);

                        }

                    }

                    SocketErrorCodes result = (client.EnableUDPServer(broadcastAddress, port));
                    // SOCKET_ALREADY_IN_USE is accepted, so a server that is still enabled can
                    // still be used to send.
                    if (result != SocketErrorCodes.SOCKET_OK && result != SocketErrorCodes.SOCKET_ALREADY_IN_USE)
                    {
                        TdLogger.err("[WOL] Could not enable the Udp  Socket");
                    }
                    else
                    {
                        // nbRetry is the total number of sends, and zero sends nothing. Each send
                        // is followed by a one-second wait, so the call blocks for about nbRetry
                        // seconds.
                        for (int i = 0; i < nbRetry; i++)
                        {
                            client.SendData(packet, packet.Length, broadcastAddress, port);
                            delay(1000);
                        }

                        client.DisableUDPServer();
                    }
                }
            }
        }
    }
}

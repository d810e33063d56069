// Stand-in for the Crestron SIMPL# runtime (Crestron.SimplSharp*): not Crestron's code, only the
// members that libEvnenix and the modules call, written from their callers, over plain .NET.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class SimplSharpString
    {
        private readonly string text;
        public SimplSharpString(string theText) { text = theText ?? ""; }
        public static implicit operator SimplSharpString(string s) { return new SimplSharpString(s); }
        public override string ToString() { return text; }
    }

    public static class CrestronConsole
    {
        private static readonly object printLock = new object();
        public static void PrintLine(string message, params object[] args)
        {
            lock (printLock) Console.WriteLine(args.Length == 0 ? message : string.Format(message, args));
        }
    }

    public class CEvent
    {
        private readonly ManualResetEvent ev = new ManualResetEvent(false);
        public bool Reset() { return ev.Reset(); }
        public bool Set() { return ev.Set(); }
        public bool Wait(int timeOutInMs) { return ev.WaitOne(timeOutInMs); }
        public void Close() { ev.Close(); }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();
        public bool WaitForMutex() { return mutex.WaitOne(); }
        public void ReleaseMutex() { mutex.ReleaseMutex(); }
        public void Close() { mutex.Close(); }
    }

    /// <summary>
    /// CCriticalSection has no members in this stub, so nothing can enter or leave it. SIMPL#'s
    /// CCriticalSection has Enter and Leave, which guard a section of code.
    /// </summary>
    public class CCriticalSection { }
}

namespace Crestron.SimplSharp.CrestronLogger
{
    public static class CrestronLogger
    {
        /// <summary>
        /// The level is ignored here and the message only goes to the console. SIMPL#'s
        /// CrestronLogger writes the message to its own log.
        /// </summary>
        public static void WriteToLog(string msg, uint level) { CrestronConsole.PrintLine(msg); }
    }
}

namespace Crestron.SimplSharp.Cryptography
{
    public class SHA1
    {
        public static SHA1 Create() { return new SHA1(); }
        public byte[] ComputeHash(byte[] data) { return System.Security.Cryptography.SHA1.HashData(data); }
    }
}

namespace Crestron.SimplSharp.CrestronSockets
{
    public enum SocketErrorCodes { SOCKET_OK, SOCKET_OPERATION_PENDING, SOCKET_CONNECTION_FAILED, SOCKET_NOT_CONNECTED, SOCKET_ALREADY_IN_USE }

    public enum SocketStatus { SOCKET_STATUS_NO_CONNECT, SOCKET_STATUS_CONNECTED, SOCKET_STATUS_CONNECT_FAILED, SOCKET_STATUS_BROKEN_REMOTELY }

    public delegate void TCPClientSocketStatusChangeEventHandler(TCPClient myTCPClient, SocketStatus clientSocketStatus);
    public delegate void TCPClientReceiveCallback(TCPClient myTCPClient, int numberOfBytesReceived);

    /// <summary>TCP client over System.Net.Sockets; one object may connect again after a disconnect.</summary>
    public class TCPClient : IDisposable
    {
        private Socket socket, reading;
        private readonly int port;
        public string AddressClientConnectedTo { get; set; }
        public byte[] IncomingDataBuffer { get; private set; }
        public SocketStatus ClientStatus { get; private set; }
        public event TCPClientSocketStatusChangeEventHandler SocketStatusChange;

        public TCPClient(string addressToConnectTo, int portNumber, int bufferSize)
        {
            AddressClientConnectedTo = addressToConnectTo;
            port = portNumber;
            IncomingDataBuffer = new byte[bufferSize];
            ClientStatus = SocketStatus.SOCKET_STATUS_NO_CONNECT;
        }

        private void setStatus(SocketStatus status)
        {
            ClientStatus = status;
            if (SocketStatusChange != null) SocketStatusChange(this, status);
        }

        public SocketErrorCodes ConnectToServer()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                s.Connect(IPAddress.Parse(AddressClientConnectedTo), port);
            }
            catch (Exception)
            {
                s.Dispose();
                setStatus(SocketStatus.SOCKET_STATUS_CONNECT_FAILED);
                return SocketErrorCodes.SOCKET_CONNECTION_FAILED;
            }
            lock (this) socket = s;
            setStatus(SocketStatus.SOCKET_STATUS_CONNECTED);
            return SocketErrorCodes.SOCKET_OK;
        }

        /// <summary>One read at a time on a connection: a callback that asks again after a reconnect joins the
        /// read already pending on the new connection rather than racing it.</summary>
        public SocketErrorCodes ReceiveDataAsync(TCPClientReceiveCallback callback)
        {
            Socket s;
            lock (this)
            {
                s = socket;
                if (s == null) return SocketErrorCodes.SOCKET_NOT_CONNECTED;
                if (reading == s) return SocketErrorCodes.SOCKET_OPERATION_PENDING;
                reading = s;
            }
            new Thread(() =>
            {
                byte[] data = new byte[IncomingDataBuffer.Length];
                int n = 0;
                try { n = s.Receive(data); } catch (Exception) { }
                lock (this)
                {
                    if (reading == s) reading = null;
                    if (s != socket) return; // closed here, or replaced by a new connection
                    Array.Copy(data, IncomingDataBuffer, n);
                    if (n == 0) socket = null;
                }
                if (n == 0)
                {
                    s.Dispose();
                    setStatus(SocketStatus.SOCKET_STATUS_BROKEN_REMOTELY);
                }
                callback(this, n);
            }) { IsBackground = true }.Start();
            return SocketErrorCodes.SOCKET_OPERATION_PENDING;
        }

        public SocketErrorCodes SendData(byte[] data, int length)
        {
            Socket s = socket;
            if (s == null) return SocketErrorCodes.SOCKET_NOT_CONNECTED;
            try { s.Send(data, length, SocketFlags.None); }
            catch (Exception) { return SocketErrorCodes.SOCKET_NOT_CONNECTED; }
            return SocketErrorCodes.SOCKET_OK;
        }

        public SocketErrorCodes DisconnectFromServer()
        {
            Socket s;
            lock (this)
            {
                s = socket;
                socket = null;
            }
            if (s != null) s.Dispose();
            setStatus(SocketStatus.SOCKET_STATUS_NO_CONNECT);
            return SocketErrorCodes.SOCKET_OK;
        }

        public void Dispose() { DisconnectFromServer(); }
    }

    /// <summary>UDP over System.Net.Sockets. 255.255.255.255 goes to BROADCAST_ADDRESS (default 127.0.0.1).</summary>
    public class UDPServer
    {
        private UdpClient udp;

        public SocketErrorCodes EnableUDPServer(string addressToAcceptConnectionFrom, int portNumber)
        {
            if (udp != null) return SocketErrorCodes.SOCKET_ALREADY_IN_USE;
            // This stub ignores the address and port arguments and binds to a free port on every
            // interface. SIMPL#'s UDPServer listens on the port it is given.
            udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            return SocketErrorCodes.SOCKET_OK;
        }

        public SocketErrorCodes SendData(byte[] data, int length, string ipAddress, int portNumber)
        {
            if (udp == null) return SocketErrorCodes.SOCKET_NOT_CONNECTED;
            if (ipAddress == "255.255.255.255")
                ipAddress = Environment.GetEnvironmentVariable("BROADCAST_ADDRESS") ?? "127.0.0.1";
            udp.Send(data, length, new IPEndPoint(IPAddress.Parse(ipAddress), portNumber));
            return SocketErrorCodes.SOCKET_OK;
        }

        public SocketErrorCodes DisableUDPServer()
        {
            if (udp != null) udp.Dispose();
            udp = null;
            return SocketErrorCodes.SOCKET_OK;
        }
    }
}

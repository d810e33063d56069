using Crestron.SimplSharp; // For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronSockets;
using System.Text;
using libEvnenix;

namespace libEvnenix.Connection
{
    /// <summary>
    /// Wraps a TCPClient and reports connection state (1 or 0) and received text through the two
    /// callbacks.
    /// </summary>
    public class Tcp
    {
        /// <summary>
        /// Interface for calling back the status subscribers
        /// </summary>
        /// <param name="state"></param>
        public delegate void NewStatusFct(ushort state);

        /// <summary>
        /// Interface for calling back the data subscribers
        /// </summary>
        /// <param name="data"></param>
        public delegate void NewDataFct(string data);

        // Init variables
        protected TCPClient client;
        protected string ipAddress;
        protected string endPoint;
        protected int port;
        protected NewStatusFct onStatusChange;
        protected NewDataFct onData;
        public uint BUFFER_SIZE = 10240;

        // Properties
        private bool m_isConnected;
        public bool isConnected {
            get { return m_isConnected; }
            protected set { m_isConnected = value; }
        }

        /// <summary>
        /// TCP Client connection
        /// </summary>
        /// <param name="theIpAddress">IP Address of the device to connect to</param>
        /// <param name="thePort">Port to connect to</param>
        /// <param name="bufferSize">Optional buffer size (0 for default 10240)</param>
        public Tcp(string theIpAddress, int thePort, uint bufferSize, NewStatusFct onNewStatus, NewDataFct onNewData)
        {
            this.isConnected = false;
            this.ipAddress = theIpAddress;
            this.port = thePort;
            this.onStatusChange = onNewStatus;
            this.onData = onNewData;
            this.endPoint = this.ipAddress + ":" + this.port;

            // Zero keeps the default of 10240 bytes.
            if (bufferSize != 0) this.BUFFER_SIZE = bufferSize;

            if (!string.IsNullOrEmpty(this.ipAddress) && this.port > 0)
            {
                this.client = new TCPClient(this.ipAddress, this.port, (int)this.BUFFER_SIZE);
                this.client.SocketStatusChange += this.client_SocketStatusChange;
            }
        }
        public void setIPAddress(string theIPAddress)
        {
            this.ipAddress = theIPAddress;
        }
        /// <summary>
        /// Send data to the TCP opened connection, only if connected
        /// </summary>
        /// <param name="data">Data to send</param>
        public void sendData(string data)
        {
            if (this.isConnected) 
            {
                // ASCII encoding turns every non-ASCII character into '?', so only 7-bit text goes
                // out unchanged.
                byte[] bytesToSend = Encoding.ASCII.GetBytes(data);
                SocketErrorCodes err = this.client.SendData(bytesToSend, bytesToSend.Length);
                // A pending send counts as success; only other codes are logged.
                if(err != SocketErrorCodes.SOCKET_OK && err != SocketErrorCodes.SOCKET_OPERATION_PENDING)
                {
                    TdLogger.err("Could not send data. Err= " + err);
                }
            }
            else
            {
                TdLogger.warn("TCP client is not connected");
            }
        }

        /// <summary>
        /// Called when the socket status change with a new value
        /// </summary>
        /// <param name="myTCPClient">TCP client of the socket</param>
        /// <param name="clientSocketStatus">New socket status</param>
        protected void client_SocketStatusChange(TCPClient myTCPClient, SocketStatus clientSocketStatus)
        {
            // Any status other than connected, including transitional ones, is reported as
            // disconnected.
            this.isConnected = clientSocketStatus == SocketStatus.SOCKET_STATUS_CONNECTED;
            if (this.onStatusChange != null)
            {
                ushort state = (ushort)(this.isConnected ? 1 : 0);
                this.onStatusChange(state);
            }
        }

        /// <summary>
        /// Called when the socket data callback receive something
        /// </summary>
        /// <param name="myTCPClient">TCP client of the socket</param>
        /// <param name="numberOfBytesReceived">Number of bytes received</param>
        protected void client_DataReceived(TCPClient myTCPClient, int numberOfBytesReceived)
        {
            if (numberOfBytesReceived > 0)
            {
                string received = Encoding.UTF8.GetString(myTCPClient.IncomingDataBuffer, 0, numberOfBytesReceived);

                // Trigger the upper level callback with the received data
                if (this.onData != null) this.onData(received);

                // Call after parsing the incoming server data
                this.client.ReceiveDataAsync(this.client_DataReceived);
            }
            else this.disconnect();
        }

        /// <summary>
        /// Connect to the device. Create the client if it doesnt exist
        /// </summary>
        /// <returns>0 if could not connect, else 1.</returns>
        public ushort connect()
        {
            try
            {
                // The constructor skips creating the client when the address or port is missing,
                // so it is created here on first use.
                if (this.client == null)
                {
                    this.client = new TCPClient(this.ipAddress, this.port, (int)this.BUFFER_SIZE);
                    this.client.SocketStatusChange += this.client_SocketStatusChange;
                }

                if (!string.IsNullOrEmpty(this.ipAddress) && this.port > 0)
                {
                    // The client may have been built with an earlier address, so the current one
                    // is applied before every connect.
                    this.client.AddressClientConnectedTo = this.ipAddress;
                    SocketErrorCodes err = this.client.ConnectToServer();
                    if (err != SocketErrorCodes.SOCKET_OK && err != SocketErrorCodes.SOCKET_OPERATION_PENDING)
                    {
                        TdLogger.err("Could not connect to " + this.endPoint + ". Err = " + err);
                        return 0;
                    }

                    // Starts the receive loop that client_DataReceived keeps alive; it is armed
                    // even when the connect result is still pending.
                    this.client.ReceiveDataAsync(this.client_DataReceived);

                    return 1;
                }
                else
                {
                    TdLogger.err("The following Ip end point is not complete: " + this.endPoint);
                }
            }
            catch (System.Exception e)
            {
                TdLogger.err("Could not connect to " + this.endPoint + ". Exception: " + e.Message);
            }
            return 0;
        }

        /// <summary>
        /// Disconnect from the current TCP client connection
        /// </summary>
        /// <returns>0 if could not disconnect, else 1.</returns>
        public ushort disconnect()
        {
            try
            {
                // A client that is missing or not connected counts as already disconnected and
                // returns 1.
                if (this.client != null && this.client.ClientStatus == SocketStatus.SOCKET_STATUS_CONNECTED)
                {
                    SocketErrorCodes err = this.client.DisconnectFromServer();
                    if (err == SocketErrorCodes.SOCKET_OK || err == SocketErrorCodes.SOCKET_OPERATION_PENDING)
                        return 1;
                }
                else return 1;
            } 
            catch (System.Exception e)
            {
                TdLogger.err("Could not disconnect from " + this.endPoint + ". Exception: " + e.Message);
                return 0;
            }
            // Reached only when DisconnectFromServer returned an error code.
            TdLogger.err("Could not disconnect from " + this.endPoint);
            
            return 0;
        }

        /// <summary>
        /// Destructor of the Tcp connection
        /// </summary>
        public void finalize()
        {
            this.disconnect();
            if (this.client != null) this.client.Dispose();
            // Clearing the reference lets a later connect() build a fresh client.
            this.client = null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using TFServerInterface;

namespace TFCoreLibrary
{
    /// <summary>
    /// The server's TCP intake: each accepted connection is a live session until it closes, when
    /// it leaves the list. What a connection sends is counted and its time kept; its contents are
    /// not read.
    /// </summary>
    public class TCPSessionListener
    {
        public const string Alive = "alive";

        private class Session
        {
            public TcpClient Client;
            public NetworkStream Stream;
            public LiveSession Info;
            public readonly byte[] Buffer = new byte[8192];
        }

        private readonly TcpListener m_Listener;
        private readonly Dictionary<string, Session> m_Sessions = new Dictionary<string, Session>();
        private long m_Packets;
        private bool m_Active;

        public TCPSessionListener(IPAddress ip, int port)
        {
            m_Listener = new TcpListener(ip, port);
        }

        public bool Active
        {
            get { return m_Active; }
        }

        /// <summary>
        /// Packets received on all sessions since the start.
        /// </summary>
        public long Packets
        {
            get { return Interlocked.Read(ref m_Packets); }
        }

        public void Start()
        {
            m_Listener.Start();
            m_Active = true;
            m_Listener.BeginAcceptTcpClient(Accepted, null);
        }

        /// <summary>
        /// Stops accepting and closes every session.
        /// </summary>
        public void Stop()
        {
            m_Active = false;
            m_Listener.Stop();
            Session[] sessions;
            lock (m_Sessions)
            {
                sessions = new List<Session>(m_Sessions.Values).ToArray();
            }
            foreach (Session session in sessions)
                Close(session);
        }

        /// <summary>
        /// A copy of every live session.
        /// </summary>
        public LiveSession[] GetSessions()
        {
            List<LiveSession> sessions = new List<LiveSession>();
            lock (m_Sessions)
            {
                foreach (Session session in m_Sessions.Values)
                {
                    LiveSession info = session.Info;
                    sessions.Add(new LiveSession { ConnectionTime = info.ConnectionTime, ConnectionID = info.ConnectionID, VehicleTag = info.VehicleTag, LastPacketTime = info.LastPacketTime, Status = info.Status, IP = info.IP, Port = info.Port });
                }
            }
            return sessions.ToArray();
        }

        private void Accepted(IAsyncResult ar)
        {
            TcpClient client;
            try
            {
                client = m_Listener.EndAcceptTcpClient(ar);
            }
            catch (Exception)
            {
                // The listener was stopped.
                return;
            }
            m_Listener.BeginAcceptTcpClient(Accepted, null);

            IPEndPoint remote = (IPEndPoint)client.Client.RemoteEndPoint;
            Session session = new Session { Client = client, Stream = client.GetStream() };
            session.Info = new LiveSession { ConnectionTime = DateTime.Now, ConnectionID = Guid.NewGuid().ToString(), Status = Alive, IP = remote.Address.ToString(), Port = remote.Port };
            lock (m_Sessions)
            {
                m_Sessions.Add(session.Info.ConnectionID, session);
            }
            Read(session);
        }

        private void Read(Session session)
        {
            try
            {
                session.Stream.BeginRead(session.Buffer, 0, session.Buffer.Length, Received, session);
            }
            catch (Exception)
            {
                Close(session);
            }
        }

        private void Received(IAsyncResult ar)
        {
            Session session = (Session)ar.AsyncState;
            int count;
            try
            {
                count = session.Stream.EndRead(ar);
            }
            catch (Exception)
            {
                count = 0;
            }
            if (count == 0)
            {
                // Closed by the other end, or broken.
                Close(session);
                return;
            }
            lock (m_Sessions)
            {
                session.Info.LastPacketTime = DateTime.Now;
            }
            Interlocked.Increment(ref m_Packets);
            Read(session);
        }

        private void Close(Session session)
        {
            lock (m_Sessions)
            {
                m_Sessions.Remove(session.Info.ConnectionID);
            }
            session.Client.Close();
        }
    }
}

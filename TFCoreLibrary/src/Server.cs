using System;
using System.Configuration;
using System.Timers;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFCoreLibrary
{
    /// <summary>
    /// The enterprise server that TFServiceHost runs: the core services (database settings from the
    /// program's config), the WCF services (IndigoServer) and the event timer whose ticks run the
    /// server's periodic jobs.
    /// </summary>
    public partial class Server
    {
        /// <summary>
        /// appSettings key holding the event timer's interval in milliseconds.
        /// </summary>
        public const string ServerTimerIntervalKey = "ServerTimerInterval";

        private readonly IndigoServer m_IndigoServer = new IndigoServer();
        private readonly object m_TimerLock = new object();
        private Timer m_ServerTimer;

        /// <summary>
        /// Raised by FireShuttingDownEvent, before the services stop, so that connected parties
        /// can be told.
        /// </summary>
        public event EventHandler EvtShuttingDown;

        public Server()
        {
        }

        public IndigoServer IndigoServer
        {
            get { return m_IndigoServer; }
        }

        public void StartServer()
        {
            ApplyDatabaseSettings();
            ServiceManager.Start(this);
        }

        /// <summary>
        /// Stops the TCP listener (ServiceManager); the database settings stay in place until the
        /// process ends.
        /// </summary>
        public void StopServer()
        {
            ServiceManager.Stop();
        }

        /// <summary>
        /// Starts the event timer (a second call while it runs does nothing). Throws
        /// ConfigurationErrorsException when the interval is missing or not a positive number.
        /// </summary>
        public void StartServerTimer()
        {
            int interval;
            if (!int.TryParse(ConfigurationManager.AppSettings[ServerTimerIntervalKey], out interval) || interval <= 0)
                throw new ConfigurationErrorsException("appSettings " + ServerTimerIntervalKey + " must be a positive number of milliseconds.");

            lock (m_TimerLock)
            {
                if (m_ServerTimer != null)
                    return;
                // One tick at a time: the timer is started again once the jobs of a tick are done.
                m_ServerTimer = new Timer(interval) { AutoReset = false };
                m_ServerTimer.Elapsed += ServerTimer_Elapsed;
                m_ServerTimer.Start();
            }
        }

        public void StopServerTimer()
        {
            lock (m_TimerLock)
            {
                if (m_ServerTimer != null)
                {
                    m_ServerTimer.Stop();
                    m_ServerTimer.Dispose();
                    m_ServerTimer = null;
                }
            }
        }

        public void FireShuttingDownEvent()
        {
            EventHandler handler = EvtShuttingDown;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void ServerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                RunTimerJobs();
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), "Server timer jobs failed.", ex));
            }
            finally
            {
                lock (m_TimerLock)
                {
                    if (m_ServerTimer == sender)
                        m_ServerTimer.Start();
                }
            }
        }
    }
}

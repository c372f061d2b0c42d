/*
 * Keeps a client connected over .NET Remoting to a project server, keeps a local ProjectManager in
 * step with it, and posts local edits back. Initialize builds a channel and proxy, then Start
 * subscribes, logs in, loads the manager and starts a poll thread that merges server versions and
 * a change thread that drains a queue of PMMessages. Local edits reach that queue through the
 * manager's change event or SendNewProjectFile, and three ManualResetEvents wake the threads
 * early. When a remote call fails, a reconnect thread pings until the server answers, rebuilds the
 * channel and resubscribes, with ConnectionLost and ConnectionRestored raised around the outage.
 * Stop ends the threads and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using ProjectLib;
using System.Threading;
using CompressionSink;

namespace PMClientLib
{
    public class PMClient
    {
        /// <summary>
        /// Identifies this client in Subscribe, Login, the version poll and every queued message;
        /// Stop and Login skip the server while it is Guid.Empty.
        /// </summary>
        private Guid _clientID;

        /// <summary>
        /// Selects the server data set that Subscribe, Login, Unsubscribe and GetProjectManager
        /// refer to.
        /// </summary>
        private Guid _dataID = Guid.Empty;

        private IPMRemoteObject _remoter = null;

        private ProjectManager _manager = null;

        private User _user = null;

        private string _securityKey;

        /// <summary>
        /// _thread is the poll thread started by Start, and _changeThread drains _changeQueue.
        /// _reconnectThread exists only during an outage and clears itself when done, which lets
        /// startReconnectThread begin a fresh one next time.
        /// </summary>
        private Thread _thread = null;

        private Thread _changeThread = null;

        private Thread _reconnectThread = null;

        /// <summary>
        /// One stop flag per thread: _stopped for the poll thread, _ctstopped for the change
        /// thread, _rtstopped for the reconnect thread; each loop checks its own flag after waking.
        /// </summary>
        private bool _stopped = false;

        private bool _ctstopped = false;

        private bool _rtstopped = false;

        private bool _connected = false;

        /// <summary>
        /// Milliseconds the poll thread waits between version checks, and also how long the change
        /// thread waits before retrying a change it could not post.
        /// </summary>
        private int _sleepTime = 3000;

        private string _address = "localhost";

        private int _port       = 13500;

        /// <summary>
        /// 0 selects TCP, 1 HTTP and 2 HTTPS; any other value falls back to TCP in reConnect.
        /// </summary>
        private int _protocol = 0;

        /// <summary>
        /// These are copied into the channel properties as "timeout" and "retryCount" only when
        /// reConnect builds a channel, so changing them after Initialize takes effect at the next
        /// reconnect.
        /// </summary>
        private int _timeOut = 10000;
        private int _retryCount = 1;
        private bool _useCompression = true;

        /// <summary>
        /// Each event wakes one thread before its timeout: _mre the change thread, _mrePoll the
        /// poll thread, _mreReconnect the reconnect thread. Each thread resets its own event right
        /// after waking.
        /// </summary>
        private ManualResetEvent _mre;

        private ManualResetEvent _mrePoll;

        private ManualResetEvent _mreReconnect;

        /// <summary>
        /// Outgoing messages shared by SendChangeMessage, SendNewProjectFile and the change thread;
        /// every access locks on the queue object itself.
        /// </summary>
        private Queue<PMMessage> _changeQueue;

        /// <summary>
        /// ConnectionLost is raised once per outage, when startReconnectThread creates a thread;
        /// ConnectionRestored is raised when Start succeeds or a reconnect resubscribes.
        /// </summary>
        public event EventHandler ConnectionLost;
        public event EventHandler ConnectionRestored;

        public PMClient()
        {
            _mre = new ManualResetEvent(false);

            _mrePoll = new ManualResetEvent(false);

            _mreReconnect = new ManualResetEvent(false);

            _changeQueue = new Queue<PMMessage>();
        }

        #region Properties

        public Guid ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        public int TimeOut
        {
            get { return _timeOut; }
            set { _timeOut = value; }
        }

        public int RetryCount
        {
            get { return _retryCount; }
            set { _retryCount = value; }
        }

        public Guid DataID
        {
            get { return _dataID; }
            // Dropping the cached manager makes Manager return null and pauses version polling
            // until Start loads the manager for the new ID.
            set { _dataID = value; _manager = null; }
        }

        public string SecurityKey
        {
            get { return _securityKey; }
            set { _securityKey = value; }
        }

        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }

        public bool Stopped
        {
            get { return _stopped; }
            set { _stopped = value; }
        }

        public IPMRemoteObject Remoter
        {
            get { return _remoter; }
        }

        public ProjectManager Manager
        {
            get { return _manager; }
        }

        public int SleepTime
        {
            get { return _sleepTime; }
            set { _sleepTime = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public int Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        public bool UseCompression
        {
            get { return _useCompression; }
            set { _useCompression = value; }
        }

        #endregion

        #region Connection Methods

        /// <summary>
        /// Only builds the channel and proxy; call Start afterwards to subscribe and load data.
        /// Connected reports whether the build succeeded.
        /// </summary>
        public void Initialize()
        {
            reConnect(this);
        }

        /// <summary>
        /// Builds a fresh client channel and proxy and stores them in the client; Initialize uses
        /// it, and so does the reconnect thread after an outage. A failure is logged and leaves
        /// _connected false instead of throwing.
        /// </summary>
        private static void reConnect(PMClient t)
        {
            //create the channels in the bottom to top order
            IClientChannelSinkProvider cscp;

            BinaryClientFormatterSinkProvider bcfsp = new BinaryClientFormatterSinkProvider();

            CompressionClientSinkProvider cs = new CompressionClientSinkProvider(null, null);

            cs.UseCompression = t._useCompression;

            cs.CompressionMethod = 1;

            bcfsp.Next = cs;

            cscp = bcfsp;

            IDictionary props = new Hashtable();

            props["port"] = 0; // self assins the port number

            props["name"] = Guid.NewGuid().ToString(); // reques a unique name so fewer port conflicts happen

            props["typeFilterLevel"] = TypeFilterLevel.Low;

            props["timeout"] =  t._timeOut;

            props["retryCount"] = t._retryCount;
              
            props["clientConnectionLimit"] = 1000;

            IChannel channel;

            string pString;

            try
            {
                pString = "";

                switch (t._protocol)
                {
                    case    0:
                        //create the TCP channel by using the Properties hash
                        channel = new TcpChannel(props, cscp, null);
                        pString = "tcp";
                        break;
                    case    1:
                        //create the HTTP channel by using the Properties hash
                        channel = new HttpChannel(props, cscp, null);
                        pString = "http";
                        break;
                    case    2:
                        //create the HTTPS channel by using the Properties hash
                        channel = new HttpChannel(props, cscp, null);
                        pString = "https";
                        break;
                    default:
                        //create the TCP channel by using the Properties hash
                        channel = new TcpChannel(props, cscp, null);
                        pString = "tcp";
                        break;
                }

                // register the channel 
                System.Diagnostics.Trace.WriteLine("Connecting to : " + string.Format("{2}://{0}:{1}/pmnet.rem", t._address, t._port, pString));

                ChannelServices.RegisterChannel(channel, false);

                // create the remote instance
                t._remoter = (IPMRemoteObject)System.Runtime.Remoting.RemotingServices.Connect(typeof(IPMRemoteObject), string.Format("{2}://{0}:{1}/pmnet.rem", t._address, t._port, pString));

                // RemotingServices.Connect only creates a proxy, so this flag means a proxy
                // exists, not that the server answered; the first real call, in Start, finds that
                // out.
                t._connected = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Could not connect : " + e.Message);

                t._connected = false;
            }
        }

        /// <summary>
        /// Does nothing while a reconnect thread is already running, so repeated failures during
        /// one outage raise ConnectionLost only once.
        /// </summary>
        private void startReconnectThread()
        {
            if (null == _reconnectThread)
            {
                if (this.ConnectionLost != null)
                    this.ConnectionLost(this, new EventArgs());

                _reconnectThread = new Thread(new ParameterizedThreadStart(ReconnectThreadProc));

                _rtstopped = false;

                _reconnectThread.Priority = ThreadPriority.BelowNormal;

                _reconnectThread.Start(this);
            }
        }

        /// <summary>
        /// Each round waits up to five seconds, or until StopChangeThread signals, then pings
        /// through the existing proxy; once a ping returns, the connection is rebuilt and
        /// resubscribed.
        /// </summary>
        public static void ReconnectThreadProc(object data)
        {
            PMClient t = data as PMClient;

            while ((t._connected == false) && (t._rtstopped == false))
            {
                t._mreReconnect.WaitOne(5000);
                
                t._mreReconnect.Reset();

                if (t._rtstopped == true)
                    break;

                try
                {
                    // A ping that throws for any reason counts as still down, and the loop waits
                    // another round.
                    t._remoter.Ping();
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine("Reconnect failed : " +e.Message);
                 
                    t._connected = false;

                    continue;
                }

                t._connected = true;
            }

            // reconnect, unless the client is stopping
            if (t._rtstopped == true)
                return;

            // A new channel and proxy replace the old ones, even though the ping just succeeded
            // through the old proxy.
            reConnect(t);

            // resubscribe; only then is the connection restored
            bool restored = false;

            try
            {
                // Subscribe and Login must both return for restored to be set; if either throws,
                // the message goes to the console and ConnectionRestored is not raised.
                t._remoter.Subscribe(t._clientID,t. _dataID, t._securityKey);

                t._remoter.Login(t._clientID,t. _dataID, t._user, t._securityKey);

                restored = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            // The field is cleared before the event is raised, so a failure seen by a handler or
            // by another thread can start a new reconnect thread.
            t._reconnectThread = null;

            if (restored && t.ConnectionRestored != null)
                t.ConnectionRestored(t, new EventArgs());

            // restart the change thread if we need to
            if (t._changeQueue.Count > 0)
                t._mre.Set();
            
        }

        #endregion

        #region Thread Methods

        /// <summary>
        /// Runs until StopChangeThread. It holds the queue lock for a whole drain, including the
        /// remote posts, so SendChangeMessage and SendNewProjectFile block while a post is in
        /// progress.
        /// </summary>
        public static void ChangeThreadProc(object data)
        {
            PMClient t = data as PMClient;

            while (t._ctstopped == false)
            {
                // a change the server did not take is posted again after the poll time
                t._mre.WaitOne(t._sleepTime);

                t._mre.Reset();

                lock (t._changeQueue)
                {
                    // Draining stops as soon as _connected is false; the reconnect thread sets
                    // _mre when it finishes, so waiting messages then go out.
                    while (t._changeQueue.Count > 0 && t._connected)
                    {
                        PMMessage m;
                        // Example: the queue [DataChanged A, DataChanged B, DataChanged C] drops A
                        // and B and posts C. The queue [NewFile N, A, B] posts N first, and the
                        // next pass drops A and posts B.
                        if (t._changeQueue.Count > 1)
                        {
                            // the latest change replaces the ones before it, but not a new file's message
                            while (t._changeQueue.Count > 1 && t._changeQueue.Peek().MessageType != MessageType.NewFile)
                                m = t._changeQueue.Dequeue();                            
                        }
                        m = t._changeQueue.Dequeue();                          

                        try
                        {
                            t._remoter.PostChanges(m,t._securityKey);
                        }
                        catch
                        {
                            // On failure, a DataChanged message is put back only when nothing
                            // newer is queued, and a NewFile message is always put back, at the
                            // tail; for example, [N, A] with N failing becomes [A, N]. The break
                            // ends this drain until the next wake.
                            if (t._changeQueue.Count == 0 || m.MessageType == MessageType.NewFile)
                                t._changeQueue.Enqueue(m);

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs until Stop. After each wait, if a manager is loaded and the client is connected, it
        /// fetches each version the server reports as changed and merges it into the local manager,
        /// until the server reports no difference.
        /// </summary>
        public static void PollThreadProc(object data)
        {
            PMClient t = data as PMClient;

            while (t._stopped == false)
            {                
                t._mrePoll.WaitOne(t.SleepTime, false);

                t._mrePoll.Reset();

                if (t._stopped == true)
                    break;

                try
                {
                    if ((null != t._manager) && (null != t.Remoter) && (t._connected == true))
                    {
                        while (t.Remoter.IsVersionChangedPoll(t.ClientID, t.Manager.Id, t._securityKey))
                        {
                            System.Diagnostics.Trace.WriteLine("Version Differences, Reloading Data.");

                            ProjectManager pm = t.Remoter.GetVersionChange(t.ClientID, t.Manager.Id,t. _securityKey);

                            if (null != pm)
                            {
                                ProjectMergeManager mm = new ProjectMergeManager();

                                mm.Merge(pm, t.Manager);

                                t.Manager.Dirty = false;
                            }
                        }
                    }
                }
                catch (System.Net.Sockets.SocketException)
                {
                    // Socket, web and remoting errors mark the client disconnected and hand
                    // recovery to the reconnect thread; this loop keeps running but skips the
                    // server until _connected is true again.
                    System.Diagnostics.Trace.WriteLine("PMClient lost connection.");

                    t._connected = false;

                    t.startReconnectThread();
                }
                catch (System.Net.WebException e)
                {
                    System.Diagnostics.Trace.WriteLine("PMClient Web exception : " +e.Message);

                    t._connected = false;

                    t.startReconnectThread();
                }
                catch (RemotingException e)
                {
                    // Mono reports a refused or broken connection this way
                    System.Diagnostics.Trace.WriteLine("PMClient remoting exception : " + e.Message);

                    t._connected = false;

                    t.startReconnectThread();
                }
                catch (Exception e)
                {
                    // Any other error is logged, and the next round polls again without changing
                    // the connection state.
                    System.Diagnostics.Trace.WriteLine("PMClient exception : " + e.Message);

                    continue;
                }
            }
            System.Diagnostics.Trace.WriteLine("PMClient Thread Exiting.");
        }

        /// <summary>
        /// The stop flag is cleared before the null check, so a restart after StopChangeThread
        /// works; a second call while the thread runs creates nothing new.
        /// </summary>
        public void StartChangeThread()
        {
            _ctstopped = false;

            if (null == _changeThread)
            {
                _changeThread = new Thread(new ParameterizedThreadStart(ChangeThreadProc));

                _changeThread.Priority = ThreadPriority.Normal;

                _changeThread.Start(this);
            }
        }

        /// <summary>
        /// Signals and joins the change thread, then the reconnect thread, so both have exited
        /// before the fields are cleared. It must not run on either of those threads, since a
        /// thread cannot join itself.
        /// </summary>
        public void StopChangeThread()
        {
            _ctstopped = true;

            _mre.Set();

            if(null != _changeThread)
                _changeThread.Join();

            _rtstopped = true;

            _mreReconnect.Set();

            if (null != _reconnectThread)
                _reconnectThread.Join();

            _changeThread = null;
            _reconnectThread = null;
        }

        #endregion Thread Methods

        #region Public Methods

        /// <summary>
        /// Requires Initialize to have created the proxy, and returns false instead of throwing
        /// when it has not or when a remote call fails. The order is subscribe and log in, start
        /// the change thread, load the manager and hook its change event, then start the poll
        /// thread.
        /// </summary>
        public bool Start()
        {
            bool retval = false;

            if (null != Remoter)
            {
                try
                {
                    Remoter.Subscribe(_clientID, _dataID,_securityKey);

                    if (null != _user)
                        Remoter.Login(_clientID, _dataID,_user, _securityKey);

                    StartChangeThread();

                    PMMessage pm = new PMMessage();

                    pm.ClientID = _clientID;

                    pm.MessageType = MessageType.DataRetrieve;

                    pm.DataID = _dataID;

                    _manager = Remoter.GetProjectManager(pm, _securityKey);

                    // a new file is not on the server until SendNewProjectFile has posted it
                    if (null != _manager)
                        _manager.ProjectDataChanged += new ProjectDataChangedEvent(_manager_ProjectDataChanged);

                    _stopped = false;

                    _thread = new Thread(new ParameterizedThreadStart(PollThreadProc));

                    _thread.Priority = ThreadPriority.BelowNormal;

                    _thread.Start(this);

                    if (this.ConnectionRestored != null)
                        this.ConnectionRestored(this, new EventArgs());

                    retval = true;
                }
                catch (Exception e)
                {
                    // On failure the poll thread is not started, and _stopped stays true so Stop
                    // skips the poll shutdown. The reconnect thread takes over, while a change
                    // thread already started above keeps running.
                    _stopped = true;

                    _connected = false;

                    startReconnectThread();

                    System.Diagnostics.Trace.WriteLine("Could not start : "+e.Message);
                }
            }
            else
                System.Diagnostics.Trace.WriteLine("No connection established to remote server.");

            return retval;
        }

        /// <summary>
        /// Always stops the change and reconnect threads. If the poll thread was already stopped it
        /// returns true without unsubscribing; otherwise it returns true only when Unsubscribe was
        /// sent and returned.
        /// </summary>
        public bool Stop()
        {
            StopChangeThread();

            if (_stopped == true)
                return true;

            bool retval = false;

            _stopped = true;

            _mrePoll.Set();

            if(null != _thread)
                _thread.Join();

            // The manager is dropped before unsubscribing, so after Stop the Manager property is
            // null whatever the server answers.
            _manager = null;

            try
            {
                if ((Remoter != null) && (_clientID != Guid.Empty) && _connected)
                {
                    Remoter.Unsubscribe(_clientID, _dataID,_securityKey);

                    retval = true;
                }
            }
            catch (Exception e)
            {
                // the client stays stopped; its next use finds out whether the server is there
                System.Diagnostics.Trace.WriteLine("Could not unsubscribe : " + e.Message);
            }

            return retval;
        }

        /// <summary>
        /// The user is kept for later logins by Start and by the reconnect thread. It is sent now
        /// only when connected with a non-empty client ID, and an exception from the server reaches
        /// the caller.
        /// </summary>
        public void Login(User user)
        {
            _user = user;

            if ((Remoter != null) && (_clientID != Guid.Empty) && _connected)
            {
                Remoter.Login(_clientID, _dataID,_user, _securityKey);
            }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Handler for the loaded manager's change event. Only Bulk or Record posts whose edit is
        /// not Locked, Unlocked or Other queue a change message, and errors are logged instead of
        /// reaching the manager.
        /// </summary>
        private void _manager_ProjectDataChanged(Guid id, long internalVersion, PostType postType, EditType editType, object data)
        {
            try
            {
                if ((postType == PostType.ProjectRemoteChanged) || (postType == PostType.Resumed))
                    return;

                if ((postType == PostType.Bulk) || (postType == PostType.Record))
                {
                    if (editType == EditType.Locked)
                        return;

                    if (editType == EditType.Unlocked)
                        return;

                    if (editType == EditType.Other)
                        return;
                        
                    SendChangeMessage();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Could not post changes : " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Needs a loaded manager, since it reads _manager.Id. The message holds the manager object
        /// itself, its Dirty flag is cleared at queue time, and the change thread posts it later.
        /// </summary>
        public void SendChangeMessage()
        {
            PMMessage pm = new PMMessage();

            pm.ClientID = _clientID;

            pm.DataID = _manager.Id;

            pm.MessageType = MessageType.DataChanged;

            pm.ChangedObject = _manager;

            _manager.Dirty = false;

            lock (_changeQueue)
            {
                // while not connected only the latest change waits, besides a new file's message
                if (!_connected && !Array.Exists(_changeQueue.ToArray(), q => q.MessageType == MessageType.NewFile))
                {
                    // Example: while disconnected with [A, B] queued, a new change C leaves [C];
                    // with [N, A] queued, the NewFile message prevents the clear and C is
                    // appended, giving [N, A, C].
                    _changeQueue.Clear();
                }

                _changeQueue.Enqueue(pm);
            }

            _mre.Set();
        }

        /// <summary>
        /// Makes the given manager current without hooking its change event, and queues a NewFile
        /// message that the change thread never drops in favour of later changes.
        /// </summary>
        public void SendNewProjectFile(ProjectManager manager, string fileName)
        {
            PMMessage pm = new PMMessage();

            pm.ClientID = _clientID;

            pm.DataID = manager.Id;

            pm.MessageType = MessageType.NewFile;

            pm.FileName = fileName;

            pm.ChangedObject = manager;

            _manager = manager;

            lock (_changeQueue)
                _changeQueue.Enqueue(pm);
            
            _mre.Set();
        }

        /// <summary>
        /// Returns null when no proxy exists or the call fails; a failure also marks the client
        /// disconnected and starts the reconnect thread.
        /// </summary>
        public List<PMFileInformation> GetFileList()
        {
            List<PMFileInformation> retval = null;

            try
            {
                if(null != _remoter)
                    retval = _remoter.GetFileList(_securityKey);
            }
            catch (Exception e)
            {
                _connected = false;

                startReconnectThread();

                System.Diagnostics.Trace.WriteLine("Error getting list : " + e.Message);
            }

            return retval;
        }
    }

    #region Interface

    /// <summary>
    /// Operations the server exposes through the proxy at pmnet.rem; every one except Ping takes
    /// the client's security key.
    /// </summary>
    public interface IPMRemoteObject
    {
        bool Ping();

        bool IsVersionChangedPoll(Guid clientID, Guid dataID, string securityKey);

        ProjectManager GetVersionChange(Guid clientID, Guid dataID, string securityKey);

        ProjectManager GetProjectManager(PMMessage message, string securityKey);

        List<PMFileInformation> GetFileList(string securityKey);

        void PostChanges(PMMessage message, string securityKey);

        void Subscribe(Guid clientID, Guid dataID, string securityKey);

        void Unsubscribe(Guid clientID, Guid dataID, string securityKey);

        void Login(Guid clientID,Guid dataID, User user, string securityKey);
    }
    #endregion
}

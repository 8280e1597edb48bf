/*
 * Tracks internet reachability by pinging a public host on a background thread and raising
 * StateChanged when the result flips. The singleton runs the constructor once, and that starts the
 * endless loop. Each pass stores its result into State, whose setter posts the event to the thread
 * pool with the old and new values.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading;

using Model.Logging;
using Model.Pattern;

namespace Model.Network
{
    public class ConnectivityManager : Singleton<ConnectivityManager>
    {
        public event EventHandler<PropertyEventArgs<NetworkState>> StateChanged;

        private NetworkState _state = NetworkState.Unknown;
        private static readonly object s_lock = new object();

        private ConnectivityManager()
        {
            Thread thread = new Thread(new ThreadStart(()=>
            {
                while (true)
                {
                    NetworkState state = Ping("google.com");
                    
                    // A failed ping is retried once before a failure is reported, so a single
                    // dropped reply does not flip the state.
                    if (state != NetworkState.Connected)
                    {
                        state = Ping("google.com");
                    }
                    if (State != state)
                    {
                        State = state;
                    }
                    Thread.Sleep(1000);
                }
                
            }));

            // A background thread does not keep the process alive at exit.
            thread.IsBackground = true;
            thread.Name = "ConnectivityThread";
            thread.Start();
        }

        ~ConnectivityManager()
        {
        }

        public NetworkState State
        {
            get
            {
                return _state;
            }
            set
            {
                if (_state != value)
                {
                    NetworkState oldState = _state;
                    // Handlers run later on a pool thread, not on the caller's. By then _state
                    // already holds the new value, and two quick flips can reach handlers in
                    // either order.
                    Handler.Post( delegate()
                    {
                        StateChanged?.Invoke(this, new PropertyEventArgs<NetworkState>(oldState, value));
                    });

                    _state = value;
                }
            }
        }

        private NetworkState Ping(string address)
        {
            NetworkState ret = NetworkState.Unknown;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(address, 1000);
                    ret = (reply.Status == IPStatus.Success) ? NetworkState.Connected : NetworkState.Disconnected;
                }
            }
            catch (System.Exception)
            {
                // Any exception, such as a failed name lookup, counts as disconnected; Unknown is
                // only the starting state.
                ret = NetworkState.Disconnected;
            }
            return ret;
        }
    }

    
    
}

/*
 * Runs work off the caller's thread. Post and PostDelayed queue an action on the thread pool and
 * log any exception it throws, so nothing reaches the caller. InvokeUI marshals to a control's
 * thread when needed.
 */
using System;
using System.ComponentModel;
using System.Threading;

using Model.Logging;


namespace Model.Pattern
{
    public static class Handler
    {
        public static void Post(Action method)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback((state)=>{
                try
                {
                    method?.DynamicInvoke();
                }
                catch (Exception e)
                {
                    Logger.Error("Invoke failed.", e);
                }
            }));
        }

        public static void PostDelayed(Action method, int msDelayed)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback((state) => {
                // The delay holds a pool thread asleep for its whole length.
                Thread.Sleep(msDelayed);
                
                try
                {
                    method?.DynamicInvoke();
                }
                catch (Exception e)
                {
                    Logger.Error("Invoke failed.", e);
                }
            }));
        }

        public static void InvokeUI(ISynchronizeInvoke sync, Action code)
        {
            // From another thread the call is queued and returns at once; on the control's own
            // thread the code runs inline before returning.
            if (sync.InvokeRequired)
            {
                sync.BeginInvoke(code, new object[] { });
            }
            else
            {
                code.Invoke();
            }

        }
    }
}

/*
 * A first-in-first-out queue of requests for the online thread, shared between threads. Each
 * request names an operation type, the background object and form it concerns, an optional
 * BeginUpdate/EndUpdate option and an optional string parameter. Add appends under a Mutex and
 * sets a manual-reset EventWaitHandle for the consumer to wait on. Remove takes the oldest request
 * under the same Mutex, or returns null when the queue is empty. The event is never reset by the
 * shown code.
 */
using IxroTra;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Userinterface
{
    //
    // Warteschlange für Anfragen an den Online-Thread.
    //
    public class OnlineThreadRequestQueue
    {

        public class OnlineRequest
        {
            public enum OnlineRequestType
            {
                OpenConfigurationFile,
                ReadOnlineStateProperties,
                ReadStatistics,
                ReadAccessBitmap,
                ResetStatistics,
                ReadQueueLoad
            }

            public enum OnlineRequestOption
            {
                None,
                BeginUpdate,
                EndUpdate
            }

            public OnlineRequestType type;
            public IxroTra.CHFBObjectBase backgroundObject;
            public Telerik.WinControls.UI.RadForm objectForm;

            /// <summary>
            /// Nullable, so null (the constructor default) is distinct from an explicit None.
            /// </summary>
            public OnlineRequestOption? option;

            public String parameter;

            /// <summary>
            /// The _direction argument is stored in type. Option and parameter default to null, so
            /// callers can pass only the first three arguments.
            /// </summary>
            public OnlineRequest(
                OnlineRequestType _direction,
                IxroTra.CHFBObjectBase _backgroundObject,
                Telerik.WinControls.UI.RadForm _objectForm,
                OnlineRequestOption? _option = null,
                String _parameter = null)
            {
                type = _direction;
                backgroundObject = _backgroundObject;
                objectForm = _objectForm;
                option = _option;
                parameter = _parameter;
            }
        }

        List<OnlineRequest> queue;
        private Mutex mtx;
        private EventWaitHandle eventHandle;

        public OnlineThreadRequestQueue()
        {
            queue = new List<OnlineRequest>();
            mtx = new Mutex();
            eventHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
        }


        public Int32 Count
        {
            get { return queue.Count; }
        }

        public EventWaitHandle EventHandle
        {
            get { return eventHandle; }
        }

        public void Clear()
        {
            mtx.WaitOne();
            queue.Clear();
            mtx.ReleaseMutex();
        }

        public void Add(OnlineRequest req)
        {
            mtx.WaitOne();
            queue.Add(req);
            // Set runs while the Mutex is still held, so a consumer woken at once blocks in Remove
            // until ReleaseMutex and then finds the new request.
            eventHandle.Set();
            mtx.ReleaseMutex();
        }

        /// <summary>
        /// Removes from index 0, so requests come out in the order Add queued them; returns null on
        /// an empty queue instead of waiting.
        /// </summary>
        public OnlineRequest Remove()
        {
            OnlineRequest req = null;
            mtx.WaitOne();

            if (queue.Count > 0)
            {
                req = queue[0];
                queue.RemoveAt(0);
            }

            mtx.ReleaseMutex();
            return req;
        }
    };
}

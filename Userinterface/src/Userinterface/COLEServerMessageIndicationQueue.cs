/*
 * A first-in-first-out queue of raw message strings shared between threads. Add appends under a
 * Mutex and sets a manual-reset EventWaitHandle that a consumer can wait on. Remove takes the
 * oldest entry under the same Mutex, or returns null when the queue is empty. Neither Remove nor
 * Clear resets the event, so it stays signaled after the queue drains until a caller resets it.
 */
using IxroTra;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Userinterface
{
    //
    // FIFO für  Meldungen vom DIDW-Zentralserver über COleServer.
    //
    public class COLEServerMessageIndicationQueue
    {
        public class COLEServerMessageIndication
        {
            public  String rawMessage;

            public COLEServerMessageIndication(String _rawMessage)
            {
                rawMessage = _rawMessage;
            }
        }

        List<COLEServerMessageIndication> queue;
        private Mutex mtx;
        private EventWaitHandle eventHandle;

        public COLEServerMessageIndicationQueue()
        {
            queue = new List<COLEServerMessageIndication>();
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

        /// <summary>
        /// The Mutex is released on the same thread that took it, which ReleaseMutex requires.
        /// </summary>
        public void Add(COLEServerMessageIndication indMsg)
        {
            mtx.WaitOne();
            queue.Add(indMsg);
            eventHandle.Set();
            mtx.ReleaseMutex();
        }

        /// <summary>
        /// Returns null instead of blocking when empty, so a consumer woken by the event can drain
        /// the queue by calling this until it gets null.
        /// </summary>
        public COLEServerMessageIndication Remove()
        {
            COLEServerMessageIndication msgInd = null;
            mtx.WaitOne();

            if (queue.Count > 0)
            {
                msgInd = queue[0];
                queue.RemoveAt(0);
            }

            mtx.ReleaseMutex();
            return msgInd;
        }
    };
}

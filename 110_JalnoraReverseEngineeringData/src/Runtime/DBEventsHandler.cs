/*
 * Keeps one shared instance that holds a collection of IDBListener objects and passes each
 * notification on to every registered listener. Notifications cover starting and stopping
 * activity, an object count, a message about an object, and errors with or without an inner
 * exception. Callers register and unregister listeners through the public methods, and code in the
 * same assembly broadcasts through the internal ones. A listener receives a broadcast only if it
 * was added through Instance before that broadcast.
 */
using System;

namespace Jalnora.ReverseEngineering.Data.Runtime
{
    public class DBEventsHandler
    {
        #region Variables
        /// <summary>
        /// Static, so once created it is kept and shared by every caller.
        /// </summary>
        private static DBEventsHandler instance = null;
        private DBListenerCollection listeners;
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so the only instance comes from Instance, and it starts with an empty
        /// collection.
        /// </summary>
        private DBEventsHandler()
        {
            listeners = new DBListenerCollection();
        }
        #endregion

        #region Properties
        public static DBEventsHandler Instance
        {
            get
            {
                // The first read creates the instance, and later reads return that same object.
                if (instance == null)
                {
                    instance = new DBEventsHandler();
                }
                return instance;
            }
        }
        #endregion

        #region Event Helper Methods
        public void AddListener(IDBListener listener)
        {
            listeners.Add(listener);
        }

        public void RemoveListener(IDBListener listener)
        {
            listeners.Remove(listener);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }
        #endregion

        #region Internal Methods
        internal void StartListeners()
        {
            // With no listeners registered, this and every other broadcast does nothing.
            foreach (IDBListener dbListener in listeners)
            {
                dbListener.StartActivity();
            }
        }

        internal void StopListeners()
        {
            foreach (IDBListener dbListener in listeners)
            {
                dbListener.StopActivity();
            }
        }

        internal void NotifyObjectsQuantity(int objQty)
        {
            foreach (IDBListener dbListener in listeners)
            {
                dbListener.UpdateObjectsQuantity(objQty);
            }
        }

        internal void NotifyAboutObject(string message)
        {
            foreach (IDBListener dbListener in listeners)
            {
                dbListener.NotifyAboutObject(message);
            }
        }

        internal void SendError(string errorMessage)
        {
            foreach (IDBListener dbListener in listeners)
            {
                dbListener.HandleError(errorMessage);
            }
        }

        /// <summary>
        /// Hands the inner exception along so that listeners receive both the message and its
        /// cause.
        /// </summary>
        internal void SendError(string errorMessage, Exception innerException)
        {
            foreach (IDBListener dbListener in listeners)
            {
                dbListener.HandleError(errorMessage, innerException);
            }
        }
        #endregion
    }
}

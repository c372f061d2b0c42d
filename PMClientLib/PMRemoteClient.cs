/*
 * A remotable callback object whose SignalChanges only writes a trace line; MarshalByRefObject
 * lets remote callers reach it by reference.
 */
using System;

namespace PMClientLib
{
    public interface IPMRemoteClient
    {
        void SignalChanges();
    }

    public class PMRemoteClient : MarshalByRefObject, IPMRemoteClient
    {
        #region IPMRemoteClient Members

        public void SignalChanges()
        {
            System.Diagnostics.Trace.WriteLine("Signaled changes were made.");
        }

        #endregion
    }
}

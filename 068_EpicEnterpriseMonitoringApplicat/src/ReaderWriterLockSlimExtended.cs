/*
 * Wraps one ReaderWriterLockSlim shared across the process, so each instance serves as a handle
 * that records which modes it entered and releases them in Dispose. A caller creates an instance
 * and calls Initialize to take a read or upgradeable read lock, unless the thread already holds a
 * compatible one. It may then call EnterWriteLock, and finally disposes the instance. The timeout
 * comes from configuration. When RecordRWLockStackTrail is true, each lock request is logged with
 * a stack trace in a shared dictionary, and that log appears in timeout error messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Configuration;
using System.Diagnostics;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public class ReaderWriterLockSlimExtended : IDisposable
    {
        /// <summary>
        /// Static, so every instance guards the same data; the lock's IsXxxHeld properties refer to
        /// the calling thread, which is what Initialize relies on.
        /// </summary>
        protected static ReaderWriterLockSlim DataSetLock = new ReaderWriterLockSlim();
        private enum lockType { UpgradeableReadLock, ReadLock, WriteLock }
        static object lockObj = new object();
        /// <summary>
        /// Keyed by thread ID and lock type and holding the latest stack trail text; shared by all
        /// instances and guarded by lockObj.
        /// </summary>
        protected static Dictionary<string, string> debugLockInfo = new Dictionary<string, string>();

        
        /// <summary>
        /// The constructor replaces this value and falls back to the same 120000 ms when
        /// UpgradeReaderWriterLockTimeout is missing or not an integer.
        /// </summary>
        private int lockTimeout = 120000;    //120 seconds
        string recordRWLockStackTrail = ConfigurationManager.AppSettings["RecordRWLockStackTrail"];
        private bool recordStackTrail = false;
        
        /// <summary>
        /// Captured at construction, so messages and debug keys name the thread that created the
        /// instance.
        /// </summary>
        private int ThreadID = Thread.CurrentThread.ManagedThreadId;

        /// <summary>
        /// These flags record only what this instance acquired, so Dispose leaves alone any lock an
        /// outer instance on the same thread took.
        /// </summary>
        public bool gotReadLock, gotUpgradeable, gotWriteLock;
        public ReaderWriterLockSlimExtended()
        {
            
            //get timeout config
            if (!Int32.TryParse(ConfigurationManager.AppSettings["UpgradeReaderWriterLockTimeout"], out lockTimeout)) //default 120 seconds
                lockTimeout = 120000;
           
            if (!string.IsNullOrEmpty(recordRWLockStackTrail))
            {
                if (recordRWLockStackTrail.ToLower() == "true")
                    recordStackTrail = true;
            }
        }

        /// <summary>
        /// If the thread already holds the write lock, nothing is taken. An upgradeable request
        /// reuses an existing upgradeable lock but throws over a plain read lock, because
        /// ReaderWriterLockSlim cannot upgrade from one. A read request is skipped when the thread
        /// already holds a read or upgradeable lock. When nothing is taken, Dispose releases
        /// nothing.
        /// </summary>
        public void Initialize(bool upgradeable)
        {
            if (!DataSetLock.IsWriteLockHeld)
            {
                if (upgradeable)
                {
                    if (!DataSetLock.IsUpgradeableReadLockHeld)
                    {
                        if (!DataSetLock.IsReadLockHeld)
                        {
                            EnterUpgradeableReadLock();
                        }
                        else
                        {
                            if (recordStackTrail)
                                AddDebugTrail(lockType.UpgradeableReadLock, false);
                            throw new ApplicationException("Can't obtain an upgradeable read lock.  Read lock already held.  \n" + GetStackTrailDebugInfo());
                        }
                    }
                }
                else
                {
                    if (!DataSetLock.IsReadLockHeld && !DataSetLock.IsUpgradeableReadLockHeld)
                        EnterReadLock();
                }
            }
        }

        /// <summary>
        /// The write lock is released before the read or upgradeable lock it was taken under, which
        /// is the reverse of the order of entry.
        /// </summary>
        public void Dispose()
        {
            if (gotWriteLock) ExitWriteLock();
            if (gotReadLock) ExitReadLock();
            else if (gotUpgradeable) ExitUpgradeableReadLock();
        }

        #region READ/WRITE Locks
        public bool IsWriteLockHeld
        {
            get
            {
                return DataSetLock.IsWriteLockHeld;
            }
        }

        public bool IsReadLockHeld
        {
            get
            {
                return DataSetLock.IsReadLockHeld;
            }
        }

        public bool IsUpgradeableReadLockHeld
        {
            get
            {
                return DataSetLock.IsUpgradeableReadLockHeld;
            }
        }

        /// <summary>
        /// With the default no-recursion policy, calling this while the thread holds only a plain
        /// read lock makes ReaderWriterLockSlim throw.
        /// </summary>
        public void EnterWriteLock()
        {
            // The trail is written once marked as waiting and then overwritten after success, so a
            // timeout message shows which threads were still waiting, and where.
            if (recordStackTrail)
                AddDebugTrail(lockType.WriteLock, true);
           
            // TryEnterWriteLock gives up after lockTimeout milliseconds; the failure becomes an
            // exception carrying the current lock history instead of blocking forever.
            if (!DataSetLock.TryEnterWriteLock(lockTimeout))
                throw new ApplicationException("Error obtaining write lock for thread ID " + ThreadID.ToString() + ".  Lock History: " + DateTime.Now.ToString() + " " + GetStackTrailDebugInfo());
            
            if (recordStackTrail)
                AddDebugTrail(lockType.WriteLock, false);
            
            gotWriteLock = true;
        }
        public void EnterReadLock()
        {
            if (recordStackTrail)
                AddDebugTrail(lockType.ReadLock, true);
           
            if (!DataSetLock.TryEnterReadLock(lockTimeout))
                throw new ApplicationException("Error obtaining Read Lock for thread ID " + ThreadID.ToString() + ".  Lock History: " + DateTime.Now.ToString() + " " + GetStackTrailDebugInfo());
           
            if (recordStackTrail)
                AddDebugTrail(lockType.ReadLock, false);
          
            gotReadLock = true;
        }

        public void EnterUpgradeableReadLock()
        {
            if (recordStackTrail)
                AddDebugTrail(lockType.UpgradeableReadLock, true);
          
            if (!DataSetLock.TryEnterUpgradeableReadLock(lockTimeout))
                throw new ApplicationException("Error obtaining upgradeable read lock for thread ID " + ThreadID.ToString() + ".  Lock History: " + DateTime.Now.ToString() + " " + GetStackTrailDebugInfo());
            
            if (recordStackTrail)
                AddDebugTrail(lockType.UpgradeableReadLock, false);
         
            gotUpgradeable = true;
        }

        public void ExitUpgradeableReadLock()
        {
            gotUpgradeable = false;
            DataSetLock.ExitUpgradeableReadLock();
            if (recordStackTrail)
                RemoveDebugTrail(lockType.UpgradeableReadLock);
        }

        public void ExitReadLock()
        {
            DataSetLock.ExitReadLock();
            gotReadLock = false;
            if (recordStackTrail)
                RemoveDebugTrail(lockType.ReadLock);
        }
        public void ExitWriteLock()
        {
            DataSetLock.ExitWriteLock();
            gotWriteLock = false;
            if (recordStackTrail)
                RemoveDebugTrail(lockType.WriteLock);
        }

        /// <summary>
        /// The trail text is built from the current time plus each frame's method name and file
        /// line number; a line number reads 0 when no symbols are available.
        /// </summary>
        private void AddDebugTrail(lockType lockType, bool waiting)
        {
            lock (lockObj)
            {
                StackTrace stackTrace = new StackTrace(true);
                StackFrame[] stackframes = stackTrace.GetFrames();
                string stackFrameData = DateTime.Now.ToString();
                if (waiting)
                    stackFrameData = stackFrameData + " Waiting for lock... ";
                foreach (StackFrame sf in stackframes)
                {
                    stackFrameData = stackFrameData + "\r\n\t-> " + sf.GetMethod().Name + "-" + sf.GetFileLineNumber().ToString();
                }
                
                if (!debugLockInfo.Keys.Contains(ThreadID.ToString() + "-" + lockType.GetEnumDescription()))
                    debugLockInfo.Add(ThreadID.ToString() + "-" + lockType.GetEnumDescription(), stackFrameData);
                else
                    debugLockInfo[ThreadID.ToString() + "-" + lockType.GetEnumDescription()] = stackFrameData;
            }
        }
        private void RemoveDebugTrail(lockType lockType)
        {
            lock (lockObj)
            {
                debugLockInfo.Remove(ThreadID.ToString() + "-" + lockType.GetEnumDescription());
            }
        }
        /// <summary>
        /// Returns an empty string unless recording is on. Otherwise each entry is concatenated
        /// behind its key in brackets, read under lockObj so the dictionary cannot change during
        /// the loop.
        /// </summary>
        public string GetStackTrailDebugInfo()
        {
            if (recordStackTrail)
            {
                lock (lockObj)
                {
                    string debuginfo = "";
                    foreach (string thread in debugLockInfo.Keys)
                    {
                        debuginfo = debuginfo + "[" + thread + "]  " + debugLockInfo[thread];
                    }
                    return debuginfo;
                }
            }
            else
                return "";
        }
        #endregion

       
    }
}

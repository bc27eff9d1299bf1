/*
 * Keeps a collection loaded from a database in memory and refreshes it in the background. The
 * constructor starts a timer that calls ReloadCollection every reloadInterval, first after one
 * interval, and hands InitializeCollection to ParallelExecutor for the first load. Both paths call
 * the derived AssignNewCollection while holding the lock on reloadTimer, so loads never overlap. A
 * timer reload that finds the lock taken is skipped, not queued. Derived readers call
 * WaitInitialization to block until the first load ends.
 */
using System;
using System.Threading;
using WeldeMex.PriteRel.ErrorManager;
using WeldeMex.PriteRel.Lib;

namespace WeldeMex.PriteRel.Types
{
    public abstract class AsyncDBCollectionBase:IDisposable
    {
        System.Threading.Timer reloadTimer;
        /// <summary>
        /// Read once, when the type is first used, from the connection string named Avalon; null
        /// when that entry is missing.
        /// </summary>
        protected static string AvalonConnStr = GetAvalonConnStr();
        bool disposed;
	    ParallelExecutor.ParallelTaskHandle initalizeCollectionTask;

        protected static string GetAvalonConnStr()
        {
            System.Configuration.ConnectionStringSettings connSettings = System.Configuration.ConfigurationManager.ConnectionStrings["Avalon"];
            return connSettings == null ? null : connSettings.ConnectionString;
        }

        protected abstract void AssignNewCollection();
        public bool Initializing 
        { 
            get 
            { 
                return initalizeCollectionTask != null && !initalizeCollectionTask.Completed; 
            } 
        }

        /// <summary>
        /// Holds the lock while it waits on the optional handle from GetAllowLoad, so a timer
        /// reload that arrives meanwhile fails TryEnter and is skipped.
        /// </summary>
        void InitializeCollection(params object[] parameters)
        {
            lock (reloadTimer)
            {
                EventWaitHandle ewh = GetAllowLoad();
                if (ewh != null)
                    ewh.WaitOne();
                AssignNewCollection();
            }
        }

        protected void ReloadCollection(object state)
        {
            if (disposed)
                return;
            bool required;
            try
            {
                required = ReloadRequired();
            }
            catch (Exception e)
            {
                required = false;
                ErrorManager.ErrorManager.LogError(e);
            }
            // A failed ReloadRequired check has already been logged and counted as false here.
            // TryEnter returns at once when another load holds the lock, so overlapping ticks drop
            // out.
            if (required && Monitor.TryEnter(reloadTimer))
            {	
                try
                {
                    AssignNewCollection();
                }
                catch (Exception e)
                {
                    ErrorManager.ErrorManager.LogError(e);
                }
                finally
                {
                    Monitor.Exit(reloadTimer);
                }
            }
        }
        protected virtual bool ReloadRequired()
        {
            return true;
        }
        protected virtual EventWaitHandle GetAllowLoad() 
        {
            return null;
        }

        /// <summary>
        /// Clears the handle after the wait, so later calls return at once and Initializing reports
        /// false.
        /// </summary>
        public void WaitInitialization()
        {
            if (initalizeCollectionTask != null)
            {
                ParallelExecutor.WaitForTaskCompletion(initalizeCollectionTask);
                initalizeCollectionTask = null;
            }
        }

        public AsyncDBCollectionBase(TimeSpan reloadInterval)
        {
            reloadTimer = new System.Threading.Timer(new TimerCallback(ReloadCollection), null, reloadInterval, reloadInterval);
			initalizeCollectionTask = ParallelExecutor.Execute(null, InitializeCollection);
        }
        public void Reload()
        { Reload(false); }
        public void Reload(bool bAsync)
        {
            if (bAsync)
                ParallelExecutor.Execute(null, ReloadCollection);
            else
                ReloadCollection(null);
        }
        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Set before taking the lock so timer callbacks that start now return early;
                    // the lock then waits for any running load before the timer is disposed.
                    disposed = true;
                    lock (reloadTimer)
                    {
                        if (reloadTimer != null)
                            reloadTimer.Dispose();
                    }
                }
            }
        }

	    protected bool Disposed => disposed;

	    #endregion
    }
}

/*
 * Generic in-memory cache over a dictionary the caller supplies, guarded by one ReaderWriterLock.
 * Many readers may look up entries at once, while writes, adds and removes are exclusive. The
 * supplied entry factory wraps data into entries before storage. When a refresher or collector is
 * supplied, the constructor starts a background thread for each that calls it repeatedly and
 * sleeps the matching interval between passes.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Gxi.Log;
using Gxi.Threading;

using Srm.BLL.Cache.Generic;

namespace Srm.BLL.Cache.Generic
{
    public class CacheAccessor<TKey, TData>
    {
        LogHelper logHelper;

        /// <summary>
        /// Both intervals go to Thread.Sleep, so they are milliseconds. A null refresher or
        /// collector means no thread is started for it and its interval is never used.
        /// </summary>
        public CacheAccessor(IDictionary<TKey, ICacheEntry<TData>> cache, int refreshInterval, ICacheRefresher refresher, int collectionInterval, ICacheCollector cacheCollector, ICacheEntryFactory<TKey, TData> cacheEntryFactory)
        {
            logHelper = new LogHelper(typeof(CacheAccessor<TKey, TData>));
            _lock = new ReaderWriterLock();

            this._cache = cache;

            this._refreshInterval = refreshInterval;
            this._refresher = refresher;

            this._collectionInterval = collectionInterval;
            this._cacheCollector = cacheCollector;

            this._cacheEntryFactory = cacheEntryFactory;

            if (this._refresher != null)
                ThreadHelper.ThreadStart(ref this._refreshThread, new ThreadStart(this.RefreshThreadMethod), ThreadPriority.Normal);

            if (this._cacheCollector != null)
                ThreadHelper.ThreadStart(ref this._collectorThread, new ThreadStart(this.CollectThreadMethod), ThreadPriority.Normal);
        }

        /// <summary>
        /// Every Acquire call below passes -1, which waits without a timeout.
        /// </summary>
        ReaderWriterLock _lock;

        /// <summary>
        /// Only the entry lookup happens under the reader lock; Data is read after release. A
        /// missing key yields default(TData), for example null for reference types or 0 for int,
        /// which looks the same as a stored default value.
        /// </summary>
        public virtual TData Read(TKey key)
        {
            this._lock.AcquireReaderLock(-1);
            ICacheEntry<TData> cacheEntry;
            if (this._cache.ContainsKey(key))
            {
                cacheEntry = this._cache[key];
            }
            else
            {
                cacheEntry = null;
            }
            this._lock.ReleaseReaderLock();

            if (cacheEntry != null)
            {
                return cacheEntry.Data;
            }
            else
            {
                return default(TData);
            }


        }

        /// <summary>
        /// The entry is built before the writer lock is taken, so the factory's work never blocks
        /// readers. The indexer replaces any existing entry, so writing an existing key overwrites
        /// it instead of failing.
        /// </summary>
        public virtual void Write(TKey key, TData data)
        {
            ICacheEntry<TData> cacheEntry = this._cacheEntryFactory.CreateCacheEntry(key, data);
            this._lock.AcquireWriterLock(-1);
            this._cache[key] = cacheEntry;
            this._lock.ReleaseWriterLock();
        }

        /// <summary>
        /// Behaves the same as Write: it uses the indexer, so adding an existing key replaces its
        /// entry instead of throwing as IDictionary.Add would.
        /// </summary>
        public virtual void Add(TKey key, TData data)
        {
            ICacheEntry<TData> cacheEntry = this._cacheEntryFactory.CreateCacheEntry(key, data);
            this._lock.AcquireWriterLock(-1);
            this._cache[key] = cacheEntry;
            this._lock.ReleaseWriterLock();
        }

        /// <summary>
        /// Removing an absent key is not an error, because IDictionary.Remove just returns false,
        /// which is discarded here.
        /// </summary>
        public virtual void Remove(TKey key)
        {
            this._lock.AcquireWriterLock(-1);
            this._cache.Remove(key);
            this._lock.ReleaseWriterLock();
        }

        public bool ContainsKey(TKey key)
        {
            this._lock.AcquireReaderLock(-1);
            bool isExist = this._cache.ContainsKey(key);
            this._lock.ReleaseReaderLock();
            return isExist;
        }

        public ICollection<TKey> GetKeys()
        {
            this._lock.AcquireReaderLock(-1);
            // A copy of the keys, so enumerating it after the lock is released cannot overlap
            // with writers.
            ICollection<TKey> keys = new List<TKey>(this._cache.Keys);
            this._lock.ReleaseReaderLock();
            return keys;
        }

        /// <summary>
        /// The count is a snapshot and can change as soon as the reader lock is released.
        /// </summary>
        public int Count
        {
            get
            {
                this._lock.AcquireReaderLock(-1);
                int keyCount = this._cache.Count;
                this._lock.ReleaseReaderLock();
                return keyCount;
            }
        }


        IDictionary<TKey, ICacheEntry<TData>> _cache;

        int _refreshInterval;

        ICacheRefresher _refresher;

        int _collectionInterval;

        ICacheCollector _cacheCollector;

        ICacheEntryFactory<TKey, TData> _cacheEntryFactory;


        /// <summary>
        /// ThreadHelper.ThreadStart sets these through the ref argument; each stays null when its
        /// worker is not supplied.
        /// </summary>
        Thread _collectorThread = null;
        Thread _refreshThread = null;


        /// <summary>
        /// The loop runs until the thread is aborted. The abort is reset so the thread ends
        /// quietly. Any other exception is logged and the loop sleeps before the next pass.
        /// </summary>
        void RefreshThreadMethod()
        {
            while (true)
            {
                try
                {
                    this._refresher.Refresh();
                    Thread.Sleep(this._refreshInterval);
                }
                catch (ThreadAbortException)
                {
                    Thread.ResetAbort();
                    break;
                }
                catch(Exception ex)
                {
                    logHelper.Log(ex,false);
                    Thread.Sleep(this._refreshInterval);
                }
            }
        }

        /// <summary>
        /// Same loop pattern as the refresh thread: an exception thrown by Collect is logged and
        /// the loop sleeps before the next pass.
        /// </summary>
        void CollectThreadMethod()
        {
            while (true)
            {
                try
                {
                    this._cacheCollector.Collect();
                    Thread.Sleep(this._collectionInterval);
                }
                catch (ThreadAbortException)
                {
                    Thread.ResetAbort();
                    break;
                }catch(Exception ex)
                {
                    logHelper.Log(ex,false);
                    Thread.Sleep(this._collectionInterval);
                }
            }
        }
    }
}

/*
 * ObservableCollection whose item changes run under one lock and whose change notifications are
 * sent to the synchronization context captured when it was constructed. This lets bindings on that
 * thread receive events there even when another thread edits the list. Each protected mutator
 * wraps its base call in _syncLock, and the base then raises events, which the two notification
 * overrides pass to the captured context with a blocking Send.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace Infrastructure.Utils
{
    /// <summary>
    /// 线程安全的可观察集合：可在多个线程中增删改，变更通知在创建集合的线程（界面线程）上发出
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ThreadSafeObservableCollection<T> : ObservableCollection<T>
    {
        private readonly object _syncLock = new object();
        /// <summary>
        /// Captured at construction. It is null when the collection is built on a thread without a
        /// context, and events are then raised on whichever thread makes the change.
        /// </summary>
        private readonly SynchronizationContext _context = SynchronizationContext.Current;

        public ThreadSafeObservableCollection()
        {
        }

        public ThreadSafeObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        protected override void InsertItem(int index, T item)
        {
            // The base call raises its change events before returning, so they are dispatched
            // while this lock is still held.
            lock (_syncLock)
            {
                base.InsertItem(index, item);
            }
        }

        protected override void RemoveItem(int index)
        {
            lock (_syncLock)
            {
                base.RemoveItem(index);
            }
        }

        protected override void SetItem(int index, T item)
        {
            lock (_syncLock)
            {
                base.SetItem(index, item);
            }
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            lock (_syncLock)
            {
                base.MoveItem(oldIndex, newIndex);
            }
        }

        protected override void ClearItems()
        {
            lock (_syncLock)
            {
                base.ClearItems();
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Raises directly when no context was captured or the caller is already running on it,
            // so Send is used only to cross threads.
            if (_context == null || _context == SynchronizationContext.Current)
            {
                base.OnCollectionChanged(e);
            }
            else
            {
                // Send blocks until the handlers have run on the captured context, so the mutating
                // call returns only after listeners have seen the change.
                _context.Send(_ => base.OnCollectionChanged(e), null);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_context == null || _context == SynchronizationContext.Current)
            {
                base.OnPropertyChanged(e);
            }
            else
            {
                _context.Send(_ => base.OnPropertyChanged(e), null);
            }
        }
    }
}

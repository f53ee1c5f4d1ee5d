/*
 * Lazily builds one process-wide UnityDependencyResolver the first time Instance is read, and
 * hands back that same object on every later read. Every caller first takes the upgradeable read
 * lock, which only one thread can hold at a time, so the null check and the creation cannot race.
 * The creating thread upgrades to a write lock to assign the field. Later callers step down to a
 * plain read lock to return it. If the constructor throws, the field stays null and the next read
 * tries again.
 */
using System.Threading;

namespace VelteTix.Core
{
    public static class DependencyResolver
    {
        private static readonly ReaderWriterLockSlim _locker = new ReaderWriterLockSlim();
        private static volatile IDependencyResolver _resolver;

        public static IDependencyResolver Instance
        {
            get
            {
                // Tells the outer finally whether it still owns the upgradeable lock; releasing it
                // twice would throw SynchronizationLockException.
                var holdsUpgradeableLock = true;
                _locker.EnterUpgradeableReadLock();

                try
                {
                    if (_resolver == null)
                    {
                        _locker.EnterWriteLock();
                        try
                        {
                            _resolver = new UnityDependencyResolver();
                        }
                        finally
                        {
                            _locker.ExitWriteLock();
                        }
                    }
                    else
                    {
                        // The read lock is taken before the upgradeable lock is released, so the
                        // thread never holds no lock while reading the field.
                        _locker.EnterReadLock();
                        _locker.ExitUpgradeableReadLock();
                        holdsUpgradeableLock = false;

                        try
                        {
                            return _resolver;
                        }
                        finally
                        {
                            _locker.ExitReadLock();
                        }
                    }
                }
                finally
                {
                    if (holdsUpgradeableLock)
                    {
                        _locker.ExitUpgradeableReadLock();
                    }
                }

                // Only the creating thread gets here, after all its locks are released.
                return _resolver;
            }
        }
    }
}

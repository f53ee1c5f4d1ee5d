/*
 * Lazily creates one process-wide, unconfigured UnityContainer on first read and returns that same
 * instance afterwards. It uses the same upgradeable-read, write, then read-lock sequence as
 * DependencyResolver. It is a different container from the configured one inside
 * UnityDependencyResolver, and it is the one ServiceHostManager hands to its hosts.
 */
using System.Threading;
using Unity;

namespace VelteTix.Core
{
    public class UnityInstance
    {
        private static readonly ReaderWriterLockSlim _locker = new ReaderWriterLockSlim();
        private static volatile IUnityContainer _container;

        public static IUnityContainer Container
        {
            get
            {
                // Records whether the outer finally must still release the upgradeable lock.
                var holdsUpgradeableLock = true;
                _locker.EnterUpgradeableReadLock();

                try
                {
                    if (_container == null)
                    {
                        _locker.EnterWriteLock();
                        _container = new UnityContainer();
                        _locker.ExitWriteLock();
                    }
                    else
                    {
                        // Downgrades to a read lock before giving up the upgradeable one, so reads
                        // are never unguarded.
                        _locker.EnterReadLock();
                        _locker.ExitUpgradeableReadLock();
                        holdsUpgradeableLock = false;

                        try
                        {
                            return _container;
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

                // Reached only by the thread that created the container.
                return _container;
            }
        }
    }
}

using System.Collections.Generic;

namespace XenAspects
{
    /// <summary>
    ///     Pooled object: instances are taken with Acquire and given back with Release
    /// </summary>
    /// <typeparam name="T">The pooled type itself</typeparam>
    public abstract class ComposableObject<T> where T : ComposableObject<T>, new()
    {
        #region Types

        /// <summary>
        ///     Free-store of spare instances
        /// </summary>
        protected class ObjectPool
        {
            private readonly Stack<T> _spares = new Stack<T>();

            /// <summary>
            ///     Hands out a spare instance, or a new one when none is spare
            /// </summary>
            public T Acquire()
            {
                return _spares.Count > 0 ? _spares.Pop() : new T();
            }

            /// <summary>
            ///     Keeps an instance for a later Acquire
            /// </summary>
            public void Release(T instance)
            {
                _spares.Push(instance);
            }
        }
        #endregion Types

        #region Fields

        /// <summary>
        ///     Pool shared by all instances of T
        /// </summary>
        protected static readonly ObjectPool _pool = new ObjectPool();
        #endregion Fields

        #region Methods

        /// <summary>
        ///     Acquire an instance from the object pool
        /// </summary>
        public static T Acquire()
        {
            return _pool.Acquire();
        }

        /// <summary>
        ///     Restore the object to its default state
        /// </summary>
        public virtual void Reset()
        {
            ResetDirectState();
        }

        /// <summary>
        ///     Restore the state held directly by this object
        /// </summary>
        protected virtual void ResetDirectState()
        { }

        /// <summary>
        ///     Reset this object and return it to the object pool
        /// </summary>
        public void Release()
        {
            Reset();
            _pool.Release((T)this);
        }
        #endregion Methods
    }
}

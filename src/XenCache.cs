using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;

namespace Xen2D
{
    /// <summary>
    ///     Cache of assets named by the members of an enumeration
    /// </summary>
    public abstract class XenCache<T>
    {
        #region Fields

        /// <summary>
        ///     Loaded assets by the integer value of their enumeration member
        /// </summary>
        private readonly Dictionary<int, T> _cache = new Dictionary<int, T>();
        #endregion Fields

        #region Constructors

        /// <summary>
        ///     Loads the asset named like each member of the enumeration
        /// </summary>
        /// <param name="content">Content manager to load with</param>
        /// <param name="contentElementEnumeration">Enumeration listing the assets</param>
        protected XenCache(ContentManager content, Type contentElementEnumeration)
        {
            foreach (string name in Enum.GetNames(contentElementEnumeration))
            {
                int identifier = Convert.ToInt32(Enum.Parse(contentElementEnumeration, name));
                _cache[identifier] = content.Load<T>(name);
            }
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        ///     Looks up an asset by the integer value of its enumeration member
        /// </summary>
        public T this[int identifier]
        {
            get { return _cache[identifier]; }
        }
        #endregion Properties
    }
}

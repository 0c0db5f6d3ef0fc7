using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    ///   Names the item under which a class is stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ItemAttribute : Attribute
    {
        #region Private Fields

        private readonly string m_name;
        private readonly bool m_enabled;
        private readonly string[] m_names;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="ItemAttribute" /> class.
        /// </summary>
        /// <param name="name">The item name.</param>
        /// <param name="enabled">The flag given with the name.</param>
        /// <param name="names">The names given with the item.</param>
        public ItemAttribute(string name, bool enabled, string[] names)
        {
            m_name = name;
            m_enabled = enabled;
            m_names = names;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets the item name.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        ///   Gets the flag given with the name.
        /// </summary>
        public bool Enabled
        {
            get { return m_enabled; }
        }

        /// <summary>
        ///   Gets the names given with the item.
        /// </summary>
        public string[] Names
        {
            get { return m_names; }
        }

        #endregion
    }
}

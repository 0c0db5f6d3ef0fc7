using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    ///   Names the field under which a property is stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        #region Private Fields

        private readonly string m_name;
        private Type m_type;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="FieldAttribute" /> class.
        /// </summary>
        /// <param name="name">The field name.</param>
        public FieldAttribute(string name)
        {
            m_name = name;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets the field name.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        ///   Gets or sets the type the field is stored as, such as an enum.
        /// </summary>
        public Type Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        #endregion
    }
}

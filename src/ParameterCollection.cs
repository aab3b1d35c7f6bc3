using System.Collections.Generic;

namespace CSharp.SqlServer
{
    /// <summary>
    /// Stored procedure parameter collection.
    /// </summary>
    public class ParameterCollection : Dictionary<string, object>
    {
        #region Default Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ParameterCollection()
        { }

        #endregion
    }
}

using System;
using Zennelix.Entities;

namespace Zennelix.Entities
{
    /// <summary>
    /// Represents the Zennelix.Entities.ServiceEvaluation business entity.
    /// </summary>
    [Serializable]
    [System.CLSCompliant(true)]    
    public class ServiceEvaluation : ServiceEvaluationBase
    {
        #region Constructor(s)

        /// <summary>
        /// Create a new instance of the <see cref="ServiceEvaluation"/> class.
        /// </summary>
        public ServiceEvaluation()
        {
        }

        #endregion
    }
}

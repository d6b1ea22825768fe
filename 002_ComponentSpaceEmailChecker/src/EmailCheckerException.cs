/*
 * Serializable exception raised by the email checker; its internal constructors let other
 * assemblies catch it but not create it.
 */
using System;

namespace ComponentSpace.EmailChecker
{
    /// <summary>
    /// Defines the EmailChecker exception.
    /// </summary>
    [Serializable()]
    public class EmailCheckerException : ApplicationException
	{
        #region Constructors

        internal EmailCheckerException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the underlying failure as InnerException.
		/// </summary>
		internal EmailCheckerException(string message, Exception innerException) : base(message, innerException)
		{
		}
        #endregion
	}
}

using System;

namespace ComponentSpace.Dns
{
    /// <summary>
    /// Exception thrown when a DNS error occurs.
    /// </summary>
	[Serializable]
	public class DnsException : ApplicationException
	{
        /// <summary>
        /// Creates an instance of the DNS exception.
        /// </summary>
        /// <param name="message">The message to include in the exception.</param>
		internal DnsException(string message) :
			base(message)
		{
		}

        /// <summary>
        /// Creates an instance of the DNS exception.
        /// </summary>
        /// <param name="message">The message to include in the exception.</param>
        /// <param name="innerException">The inner exception to include in this exception.</param>
        internal DnsException(string message, Exception innerException) :
			base(message, innerException)
		{
		}
	}
}

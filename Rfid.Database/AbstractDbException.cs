/*
 * Database exception type that passes a message and an optional inner exception to Exception.
 */
using System;

namespace Rfid.Database{

	/// <summary>
	/// The ExceptionClass for database. 
	/// </summary>
	public class AbstractDbException : Exception{
		/// <summary>
		/// Chains to the two-argument constructor with a null inner exception.
		/// </summary>
		public AbstractDbException(string errorMsg):
		this(errorMsg, null){
		}

		public AbstractDbException(string errorMsg, Exception innerException):
		base(errorMsg, innerException){
		}
	}
}

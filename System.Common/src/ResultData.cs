using System;

namespace System.Common
{
    /// <summary>
    /// The outcome of an operation: success flag, message and an optional returned value.
    /// A bare new ResultData() is a success.
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// Initializes a successful result.
        /// </summary>
        public ResultData()
        {
            this.IsSuccess = true;
        }

        /// <summary>
        /// Initializes a result with the given outcome and message.
        /// </summary>
        /// <param name="isSuccess">if set to <c>true</c> [is success].</param>
        /// <param name="message">The message.</param>
        public ResultData(bool isSuccess, string message)
        {
            this.IsSuccess = isSuccess;
            this.Message = message;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the operation succeeded.
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the returned value.
        /// </summary>
        public object ReturnValue { get; set; }
    }
}

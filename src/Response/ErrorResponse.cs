using System;
using System.Linq;
namespace NepalSambatToday.Response
{
    /// <summary>
    /// The error envelope: Status defaults to false, and Message defaults to a generic server
    /// error.
    /// </summary>
    public class ErrorResponse
    {
        /// <summary>
        /// Display the result of the request
        /// </summary>
        public bool Status { get; init; } = false;

        /// <summary>
        /// Display additional message about the error or other result
        /// </summary>
        public string Message { get; init; } = "Internal Server error";

        /// <summary>
        /// Show the error generated in case of request failure
        /// </summary>
        public ErrorResult Error { get; init; }

        /// <summary>
        /// Constructs the error object with the generated Exception
        /// </summary>
        /// <param name="ex">The Exception that triggered the error</param>
        /// <returns>The <see cref="ErrorResult"/> object of the passed exception</returns>
        public static ErrorResult ErrorFromException(Exception ex)
        {
            return new ErrorResult
            {
                Type = ex.GetType().ToString().Split(".").Last(),
                Message = ex.Message
            };
        }

        /// <summary>
        /// Specific error that occured during the request
        /// </summary>
        public class ErrorResult
        {
            /// <summary>
            /// Name of the error that occured
            /// </summary>
            public string Type { get; set; } = string.Empty;

            /// <summary>
            /// Message from the error
            /// </summary>
            public string Message { get; set; } = string.Empty;
        }
    }
}

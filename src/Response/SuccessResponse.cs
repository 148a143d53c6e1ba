namespace NepalSambatToday.Response
{
    /// <summary>
    /// The success envelope. Data holds the raw payload, which the caller parses again into a typed
    /// model.
    /// </summary>
    public class SuccessResponse
    {
        /// <summary>
        /// Indicates the response is successful or not
        /// </summary>
        public bool Status { get; init; } = true;

        /// <summary>
        /// A message with a detail about the response
        /// </summary>
        public string Message { get; init; }

        /// <summary>
        /// The data object to give into response
        /// </summary>
        public object Data { get; init; }

    }
}

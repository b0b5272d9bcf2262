namespace FENVINEX.ExternalData
{
    /// <summary>
    /// Request answer kind
    /// </summary>
    enum RequestAnswerKind
    {
        /// <summary>
        /// Has not yet received response
        /// </summary>
        None,
        /// <summary>
        /// Ok (200)
        /// </summary>
        Success,
        /// <summary>
        /// Data error (404)
        /// </summary>
        Error,
        /// <summary>
        /// Uncorrected request on state (409)
        /// </summary>
        Mismatch,
        /// <summary>
        /// Time request over
        /// </summary>
        Timeout
    }
}

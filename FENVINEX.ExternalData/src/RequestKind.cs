namespace FENVINEX.ExternalData
{
    #region Request kind
    /// <summary>
    /// Request type
    /// </summary>
    public enum RequestKind
    {
        /// <summary>
        /// Nested request
        /// </summary>
        None = 0,
        /// <summary>
        /// Load information
        /// </summary>
        Get = 1,
        /// <summary>
        /// Create new information
        /// </summary>
        Post = 2,
        /// <summary>
        /// Update information
        /// </summary>
        Put = 3,
        /// <summary>
        /// Delete information
        /// </summary>
        Delete = 4,
        /// <summary>
        /// File upload
        /// </summary>
        PostBinary = 5,
        // Names PriceMatcher.Core writes for the same requests
        Create = Post,
        Insert = Post,
        Update = Put,
        Select = Get,
        Upload = PostBinary,
    }
    #endregion
}

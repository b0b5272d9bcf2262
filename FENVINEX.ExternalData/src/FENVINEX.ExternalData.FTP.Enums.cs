namespace FENVINEX.ExternalData
{
    /// <summary>
    /// File download/upload completed event
    /// </summary>
    /// <param name="fileName">File name or list of file names divided by '|'</param>
    public delegate void FTPDownloadEvent(string fileName);
}

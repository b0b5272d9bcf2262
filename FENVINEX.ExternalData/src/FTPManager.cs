/*
 * Downloads, uploads and checks single files in one FTP directory whose base address is built once
 * in the constructor from host, optional port and optional directory. Every remote path is that
 * base address followed by a file name, and every call sends the stored user name and password.
 * Downloads and uploads go through WebClient, while the existence and date checks share one
 * private FtpWebRequest that asks the server for a file's timestamp. Failures leave the public
 * methods as FTPException, with the original exception kept inside, and a successful download can
 * notify an optional callback with the local path.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace FENVINEX.ExternalData
{
    /// <summary>
    /// Класс для работы с файлами на FTP
    /// </summary>
    public class FTPManager
    {
        #region Private variables

           private string _url;

           private string _host;
           private int _port;

           private string _directory;

           private string _user;
           private string _password;

           /// <summary>
           /// Optional callback, may be null; it is invoked with the local path after each
           /// successful download.
           /// </summary>
           private FTPDownloadEvent _onReceive;

        #endregion

        #region Interface implementations
        #endregion

        #region Members

           /// <summary>
           /// Скачивание файла с FTP
           /// </summary>
           public void ReceiveFile(
                                    string ftpFileName,
                                    string localFolder
                                   )
           {
               // Any failure, including one thrown by the callback, is rewrapped as FTPException
               // with the original as inner exception.
               try
               {
                   using (WebClient request = new WebClient())
                   {
                       NetworkCredential credentials = new NetworkCredential(_user, _password);
                       request.Credentials = credentials;
                       // ftpFileName is appended as given, so it may carry a subpath relative to
                       // the base directory.
                       Uri remoteFile = new Uri(string.Format("{0}{1}", _url, ftpFileName));

                       if (!Directory.Exists(localFolder))
                           Directory.CreateDirectory(localFolder);

                       // Only the last segment of ftpFileName names the local file, so remote
                       // a/b.txt lands in localFolder/b.txt.
                       string localFilePath = string.Format("{0}/{1}", localFolder, Path.GetFileName(ftpFileName));

                       // An existing local copy is removed first so the download replaces it.
                       if (File.Exists(localFilePath))
                           File.Delete(localFilePath);
                       request.DownloadFile(remoteFile, localFilePath);

                       // The callback runs only after the file has been fully written.
                       if (_onReceive != null)
                           _onReceive(localFilePath);
                   }
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

           /// <summary>
           /// Asks the server for the timestamp of the remote file with the same name as the local
           /// one; the directory part of localFilePath is dropped. The open response is returned,
           /// so the caller must dispose it. Errors, including a missing file, arrive as
           /// FTPException wrapping the WebException.
           /// </summary>
           private FtpWebResponse GetSameFTPFile(string localFilePath)
           {
               try
               {
                   FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}", _url, Path.GetFileName(localFilePath)));
                   NetworkCredential networkCredentials = new NetworkCredential(_user, _password);
                   ftpRequest.Credentials = networkCredentials;
                   ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                   return (FtpWebResponse)ftpRequest.GetResponse();
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

           /// <summary>
           /// Есть ли файл с точно таким же именем и расширением на FTP?
           /// </summary>
           public bool IsSameFTPFileExists(string localFilePath)
           {
               try
               {
                   try
                   {
                       // Only success matters here, so the response is closed at once.
                       using (FtpWebResponse response = GetSameFTPFile(localFilePath))
                       {
                           response.Close();
                       }
                   }
                   catch (FTPException exсp)
                   {
                       // Errors not caused by the network request are rethrown without inspection.
                       WebException webexc = exсp.InnerException as WebException;
                       if (webexc == null)
                           throw exсp;

                       // FTP status 550 (file unavailable) is the one reply treated as the file
                       // being absent; any other FTP error propagates.
                       if (((FtpWebResponse)webexc.Response).StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                           return false;

                       throw exсp;
                   }

                   return true;
               }
               catch (FTPException)
               {
                   // Already wrapped errors pass through without being wrapped a second time.
                   throw;
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

           /// <summary>
           /// Дата создания последней версии файла с FTP
           /// </summary>
           public DateTime GetSameFTPFileDate(string localFilePath)
           {
               try
               {
                   using (FtpWebResponse response = GetSameFTPFile(localFilePath))
                   {
                       // The modification time the server reported, read before the response is
                       // closed.
                       DateTime result = response.LastModified;
                       response.Close();
                       return result;
                   }
               }
               catch (FTPException)
               {
                   throw;
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

           /// <summary>
           /// Opens a detailed listing of the base directory; the caller owns the returned response
           /// and must dispose it.
           /// </summary>
           private FtpWebResponse GetFTPFiles()
           {
               try
               {
                   FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(string.Format("{0}", _url));
                   NetworkCredential networkCredentials = new NetworkCredential(_user, _password);
                   ftpRequest.Credentials = networkCredentials;
                   ftpRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                   return (FtpWebResponse)ftpRequest.GetResponse();
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

           /// <summary>
           /// Reads the whole listing to the end and then returns a new empty list; the listing
           /// text itself is not kept.
           /// </summary>
           public List<string> GetChangedFTPFiles()
           {
               try
               {
                   using (FtpWebResponse response = GetFTPFiles())
                   {
                       using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                       {
                           reader.ReadToEnd();
                           reader.Close();
                       }

                       response.Close();

                       return new List<string>();
                   }
               }
               catch (FTPException)
               {
                   throw;
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

           /// <summary>
           /// отправляет файл на FTP
           /// </summary>
           public void SendFile(string localFilePath)
           {
               try
               {
                   using (WebClient request = new WebClient())
                   {
                       NetworkCredential credentials = new NetworkCredential(_user, _password);
                       request.Credentials = credentials;
                       // A missing local file is skipped silently: no upload and no exception.
                       if (File.Exists(localFilePath))
                       {
                           // The remote name is the local file name only, placed in the base
                           // directory.
                           Uri remoteFile = new Uri(string.Format("{0}{1}", _url, Path.GetFileName(localFilePath)));
                           request.UploadFile(remoteFile, localFilePath);
                       }
                   }
               }
               catch (Exception excp)
               {
                   throw new FTPException(excp.Message, excp);
               }
           }

        #endregion

        #region Properties
        #endregion

        #region Constructors and destructor

           /// <summary>
           /// Stores the connection data and precomputes the base address; no connection is made
           /// here.
           /// </summary>
           public FTPManager(
                            string host,
                            int port,
                            string directory,
                            string user,
                            string password,
                            FTPDownloadEvent onReceive = null
                            )
           {
               _host = host;
               _port = port;

               _directory = directory;

               _user = user;
               _password = password;

               _onReceive = onReceive;

               _url = string.Format(
                                    "ftp://{0}{1}/{2}",
                                    _host,
                                    (_port == 0) ? string.Empty : string.Format(":{0}", _port),
                                    (string.IsNullOrEmpty(_directory)) ? string.Empty : string.Format("{0}/", _directory)
                                    );
           }

        #endregion
    }
}

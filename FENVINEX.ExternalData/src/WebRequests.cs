/*
 * Sends HTTP requests to a script on one host and returns the reply as parsed JSON records, as raw
 * text or as bytes. Every public overload funnels into SendRequestBase, which builds the URL and
 * body, optionally adds an MD5 signature and a Unix timestamp to the query string, writes the
 * request to the Windows log and opens a trace block. It then sends the request through
 * HttpWebRequest or, for binary posts, through WebClient with a temporary file. The calling method
 * reads the reply, checks it for an error status, logs the answer and closes the trace block. A
 * static flag shared by all instances can refuse every request that changes data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.Web;

using FENVINEX.Basement;
using Trace = FENVINEX.Basement.Trace;

namespace FENVINEX.ExternalData
{
    public class WebRequests
    {
        #region Private variables

           /// <summary>
           /// Each request, and each answer that gets logged, is written here as an information
           /// entry.
           /// </summary>
           private readonly WindowsLog _log = new WindowsLog();

           private readonly string _host;
           private string _scriptFile;
           private readonly string _key;

           /// <summary>
           /// Chooses whether the area goes between host and script or after the script; see
           /// BuildScriptBase.
           /// </summary>
           private readonly bool _useAreasAfterHost;
           /// <summary>
           /// When false, no signature and no timestamp are added, and the query string is built
           /// differently for each request kind.
           /// </summary>
           private readonly bool _useVerification;

           /// <summary>
           /// Optional cookies sent with each HttpWebRequest; values are read with as string, so
           /// non-string values become null.
           /// </summary>
           private readonly Dictionary<string, object> _cookies;
           private readonly string _cookiesDomain;

           /// <summary>
           /// Query parameter names for the signature, the timestamp and the key inside the signed
           /// text; derived classes can rename them through the protected properties.
           /// </summary>
           private string _signatureHeader = "sig";
           private string _timestampHeader = "ts";

           private string _keyHeader = "key";

           /// <summary>
           /// Static, so one setting blocks change requests for every instance and every derived
           /// class in the process.
           /// </summary>
           private static bool _blockChangeRequests = false;

        #endregion

        #region Protected (инкапсуляция)

           // Каждый класс наследующий этот класс сам решается использовать его статические поля или нет

           protected static bool BlockChangeRequests
           {
               set { _blockChangeRequests = value; }
               get { return _blockChangeRequests; }
           }

           protected string Key
           {
               get { return _key; }
           }

           protected string SignatureHeader
           {
               set { _signatureHeader = value; }
               get { return _signatureHeader; }
           }

           protected string TimestampHeader
           {
               set { _timestampHeader = value; }
               get { return _timestampHeader; }
           }

           protected string KeyHeader
           {
               set { _keyHeader = value; }
               get { return _keyHeader; }
           }

           /// <summary>
           /// Signs without parameters. This is the overload SendRequestBase uses, so request
           /// parameters never enter the signature there.
           /// </summary>
           protected virtual string BuildSignature(int unixTime)
           {
               return BuildSignature(null, unixTime);
           }

           /// <summary>
           /// Builds sig=&lt;md5&gt; from the parameters' JSON, the timestamp and the key, and
           /// returns empty when verification is off. Example with default header names, no
           /// parameters, unixTime 1000 and key K: the hashed UTF-8 text is |ts=1000|key=K| and the
           /// result is sig= followed by that hash.
           /// </summary>
           protected virtual string BuildSignature(INamedList parameters, int unixTime)
           {
               if (!_useVerification)
                   return string.Empty;

               string answer = (parameters == null) ? string.Empty : parameters.BuildJSON();

               // If BuildTimestamp yields nothing, the lone separator is dropped so the hashed
               // text gains no empty segment.
               string timestampSring = "|" + this.BuildTimestamp(unixTime);
               if (timestampSring.Length == 1)
                   timestampSring = string.Empty;

               answer = StringsProcessing.MD5Hash(answer + timestampSring + "|" + _keyHeader + "=" + _key + "|", Encoding.UTF8);
               // An empty hash gives an empty result rather than a bare sig=.
               answer = (string.IsNullOrEmpty(answer)) ? string.Empty : _signatureHeader + "=" + answer;

               return answer;
           }

           /// <summary>
           /// Formats a given Unix time as ts=&lt;seconds&gt; with invariant digits; returns empty
           /// when verification is off.
           /// </summary>
           protected virtual string BuildTimestamp(int unixTime)
           {
               if (!_useVerification)
                   return string.Empty;

               string answer = unixTime.ToString(CultureInfo.InvariantCulture);
               answer = (string.IsNullOrEmpty(answer)) ? string.Empty : _timestampHeader + "=" + answer;

               return answer;
           }

           /// <summary>
           /// Takes the current UTC time as whole seconds since the Unix epoch and hands it out
           /// through unixTime even when verification is off, so the signature can use the same
           /// second. With withHeader false the bare digits are returned.
           /// </summary>
           protected virtual string BuildTimestamp(bool withHeader, out int unixTime)
           {
               // The int cast truncates fractional seconds.
               var unixTimestamp = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
               unixTime = unixTimestamp;

               if (!_useVerification)
                   return string.Empty;

               string answer = unixTimestamp.ToString(CultureInfo.InvariantCulture);
               if (withHeader)
                   answer = (string.IsNullOrEmpty(answer)) ? string.Empty : _timestampHeader + "=" + answer;

               return answer;
           }

        #endregion

        #region Interface implementations
        #endregion

        #region Members

           /// <summary>
           /// These convenience overloads all end in the seven-argument SendRequest; where
           /// processResult is not given it is true, and out values the caller does not want are
           /// discarded.
           /// </summary>
           public IList<INamedList> SendRequest(
                                              RequestKind kind,
                                              string area,
                                              INamedList parameters
                                              )
           {
               string serverResponse;
               return SendRequest(kind, area, parameters, out serverResponse);
           }

           public IList<INamedList> SendRequest(
                                              RequestKind kind,
                                              string area,
                                              INamedList parameters,
                                              bool processResult
                                              )
           {
               string serverResponse;
               return SendRequest(kind, area, parameters, processResult, out serverResponse);
           }

           public IList<INamedList> SendRequest(
                                              RequestKind kind,
                                              string area,
                                              INamedList parameters,
                                              out string requestInfo
                                              )
           {
               IList<INamedList> answer;

               SendRequest(kind, area, parameters, out requestInfo, out answer);

               return answer;
           }

           public IList<INamedList> SendRequest(
                                              RequestKind kind,
                                              string area,
                                              INamedList parameters,
                                              bool processResult,
                                              out string requestInfo
                                              )
           {
               IList<INamedList> answer;

               SendRequest(kind, area, parameters, processResult, out requestInfo, out answer);

               return answer;
           }

           public void SendRequest(
                                 RequestKind kind,
                                 string area,
                                 INamedList parameters,
                                 bool processResult,
                                 out IList<INamedList> result
                                 )
           {
               string serverResponse;

               SendRequest(kind, area, parameters, processResult, out serverResponse, out result);
           }

           public void SendRequest(
                                            RequestKind kind,
                                            string area,
                                            INamedList parameters,
                                            out IList<INamedList> result
                                            )
           {
               string serverResponse;

               SendRequest(kind, area, parameters, out serverResponse, out result);
           }

           public void SendRequest(
                                    RequestKind kind,
                                    string area,
                                    INamedList parameters,
                                    out string requestInfo,
                                    out IList<INamedList> result
                                    )
           {
               SendRequest(kind, area, parameters, true, out requestInfo, out result);
           }

           /// <summary>
           /// The byte overloads return the raw reply body; no JSON parsing or error status check
           /// is made.
           /// </summary>
           public byte[] SendRequestForBytes(
                                              RequestKind kind,
                                              string area,
                                              INamedList parameters
                                              )
           {
               string Request;

               return SendRequestForBytes(
                                      kind,
                                      area,
                                      parameters,
                                      out Request
                                      );
           }

           public byte[] SendRequestForBytes(
                                              RequestKind kind,
                                              string area,
                                              INamedList parameters,
                                              out string requestInfo
                                              )
           {
               bool useClient;
               byte[] sendData;
               Stream responseStream;

               // readBytes true makes SendRequestBase read the whole body into the returned array;
               // for binary posts the array is the WebClient reply.
               byte[] answer = SendRequestBase(kind, area, parameters, out requestInfo,
                                               true, out sendData, out useClient, out responseStream);

               requestInfo = requestInfo + "Answer: <bytes>|";

               _log.Write(requestInfo, EventLogEntryType.Information);

               // Closes the trace block opened in SendRequestBase.
               Trace.EndBlock();

               return answer;
           }

           /// <summary>
           /// Core text request. SendRequestBase sends the request; this method then reads the
           /// reply text. With processResult true it parses JSON and turns an error status in the
           /// first record into an exception. With false it returns one record whose result value
           /// is the raw text.
           /// </summary>
           public void SendRequest(
                                 RequestKind kind,
                                 string area,
                                 INamedList parameters,
                                 bool processResult,
                                 out string requestInfo,
                                 out IList<INamedList> result
                                 )
           {
               bool useClient;
               byte[] sendData;
               Stream responseStream;

               SendRequestBase(kind, area, parameters, out requestInfo,
                               false, out sendData, out useClient, out responseStream);

               result = new List<INamedList>();

               string serverAnswer = string.Empty;

               bool successWork = true;

               try
               {
                   // For binary posts SendRequestBase puts the WebClient reply bytes into
                   // sendData, so they are decoded here instead of being read from a stream.
                   if (useClient)
                       serverAnswer = Encoding.UTF8.GetString(sendData);
                   else
                   {
                       try
                       {
                           // SendRequestBase hands the response stream over open, and it is closed
                           // here whether reading succeeds or fails.
                           using (StreamReader streamReader = new StreamReader(responseStream))
                           {
                               serverAnswer = streamReader.ReadToEnd();
                               streamReader.Close();
                           }
                       }
                       catch (WebException excp)
                       {
                           throw new WebResponseException(string.Empty, excp, null);
                       }
                       finally
                       {
                           responseStream.Close();
                           responseStream.Dispose();
                       }
                   }

                   if (processResult)
                   {
                       result = StringsProcessing.ParseJSON(serverAnswer);
                       // An empty parse result is returned as is, without status checks.
                       if (result.Count > 0)
                       {
                           // Устанавливаем, что ошибки не было

                           RequestAnswerKind answerKind = RequestAnswerKind.Success;

                           // Проверям все элементы из ответа на ошибки

                           if (result[0].IsElementExists("status"))
                           {
                               // Проверям, не было ли ошибки

                               if ((result[0].GetValue("status") as string) == "error")
                                   answerKind = RequestAnswerKind.Error;

                               // Проверяем что именно случилось

                               if (result[0].IsElementExists("message"))
                               {
                                   object message = result[0].GetValue("message");

                                   string mesString = message as string;

                                   // A timeout is recognised only when status is error and message
                                   // is a nested list whose own status is request timeout, for
                                   // example {status: error, message: {status: request timeout}}.
                                   if ((answerKind == RequestAnswerKind.Error) && (mesString == null))
                                   {
                                       INamedList message2 = message as INamedList;

                                       if (message2 != null)
                                           if (message2.IsElementExists("status"))
                                           {
                                               if ((message2.GetValue("status") as string) == "request timeout")
                                                   answerKind = RequestAnswerKind.Timeout;
                                           }
                                   }
                               }
                           }

                           Assert.FailIf(answerKind != RequestAnswerKind.Success);

                           if (answerKind != RequestAnswerKind.Success)
                           {
                               requestInfo += "Answer: " + serverAnswer + "|" + StringsProcessing.NewLineSymbol;

                               _log.Write(requestInfo, EventLogEntryType.Information);

                               // Marks the answer as already logged so the finally block does not
                               // log it twice.
                               successWork = false;

                               switch (answerKind)
                               {
                                   case RequestAnswerKind.Error:
                                       // The formatted message includes the logged request info
                                       // and the answer.
                                       throw new WebResponseException(string.Format(Properties.Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE_WRONGREQUEST, requestInfo));

                                   case RequestAnswerKind.Mismatch:
                                       throw new WebResponseWrongStateException(_host, requestInfo, null);

                                   case RequestAnswerKind.Timeout:
                                       throw new WebResponseTimeoutException(_host, null);

                                   default: Assert.Fail();
                                       return;
                               }
                           }
                       }
                   }
                   else
                   {
                       // Without processing, the reply is wrapped in a single record under the key
                       // result.
                       INamedList answer = new NamedList();
                       answer.AddValue("result", serverAnswer);
                       result.Add(answer);
                   }
               }
               finally
               {
                   // Successful answers are logged here; failed ones were logged before the throw.
                   // EndBlock closes the trace block opened in SendRequestBase.
                   if (successWork)
                   {
                       requestInfo += "Answer: " + serverAnswer + "|";

                       _log.Write(requestInfo, EventLogEntryType.Information);
                   }

                   Trace.EndBlock();
               }
           }

           /// <summary>
           /// Checks, builds, logs and sends one request, and returns the read bytes or null.
           /// requestInfo receives the log text. useClient tells whether WebClient was used.
           /// sendData holds the request body or, after a WebClient upload, the reply.
           /// responseStream is the open reply stream of an HttpWebRequest call, which the caller
           /// must close.
           /// </summary>
           private byte[] SendRequestBase(
                                        RequestKind kind,
                                        string area,
                                        INamedList parameters,
                                        out string requestInfo,
                                        bool readBytes,
                                        out byte[] sendData,
                                        out bool useClient,
                                        out Stream responseStream
                                        )
           {
               // When the static block flag is set, data-changing kinds are refused before
               // anything is built or logged.
               switch (kind)
               {
                   case RequestKind.Post:
                   case RequestKind.Put:
                   case RequestKind.Delete:
                   case RequestKind.PostBinary:
                       {
                           if (_blockChangeRequests)
                               throw new WebResponseException(Properties.Resources.EXTERNALDATA_EXCEPTION_WEBRESPONSE_CHANGESBLOCK);
                       }
                       break;
               }

               responseStream = null;
               
               byte[] answer = null;

               // A null parameter list is treated as empty.
               if (parameters == null)
                   parameters = new NamedList();

               sendData = null;

               int unixTime;

               string fileExtension = string.Empty;

               // For binary posts the payload and the file extension travel in the parameter list.
               // They are taken out so they do not appear in the query string, which also removes
               // them from the caller's list.
               if (kind == RequestKind.PostBinary)
               {
                   sendData = (byte[])parameters.GetValue("data");
                   Assert.FailIfNot(parameters.IsElementExists("data"));

                   parameters.RemoveValue("data");

                   fileExtension = parameters.GetValue("extension") as string;
                   Assert.FailIfNot(parameters.IsElementExists("extension"));

                   parameters.RemoveValue("extension");
               }
                   
               // Timestamp and signature share one unixTime, so the signed ts value matches the
               // one sent.
               string timestamp = BuildTimestamp(true, out unixTime);
               string signature = BuildSignature(unixTime);

               string verification = string.Empty;
               // With verification on, this becomes sig=<hash>&ts=<seconds>; with it off, both
               // parts are empty and verification stays empty.
               if ((parameters.Count > 0) || (!string.IsNullOrEmpty(signature)) || (!string.IsNullOrEmpty(timestamp)))
               {
                   if (!string.IsNullOrEmpty(signature))
                       verification += signature;

                   if (!string.IsNullOrEmpty(timestamp))
                       verification += ((string.IsNullOrEmpty(signature)) ? string.Empty : "&") + timestamp;
               }

               // Готовим запрос

               string kindString = string.Empty;

               string fullScript = BuildScriptBase(area);

               string requestContentType = string.Empty;

               Encoding encoding = Encoding.UTF8;

               useClient = false;

               string dataToRequest = string.Empty;

               switch (kind)
               {
                   case RequestKind.Get:
                       {
                           kindString = "GET";

                           fullScript += ((string.IsNullOrEmpty(verification)) && (_useVerification)) ? string.Empty : ((_useVerification) ? "?" + verification : ((parameters.Count > 0) ? "?" : string.Empty));
                           fullScript += (parameters.Count > 0) ? ((_useVerification) ? "&" : string.Empty) + parameters.BuildUrl() : string.Empty;
                       }
                       break;

                   case RequestKind.Delete:
                       {
                           kindString = "DELETE";

                           requestContentType = "application/json";

                           fullScript += ((string.IsNullOrEmpty(verification)) && (_useVerification)) ? string.Empty : ((_useVerification) ? "?" + verification : string.Empty);

                           // The body is data= plus the JSON, URI-escaped. Turning %25 back into %
                           // leaves percent signs from the JSON as they were, so 50% stays 50%
                           // instead of becoming 50%25.
                           dataToRequest = Uri.EscapeUriString("data=" + parameters.BuildJSON()).Replace("%25", "%");

                           sendData = encoding.GetBytes(dataToRequest);
                       }
                       break;

                   case RequestKind.Put:
                       {
                           kindString = "PUT";

                           requestContentType = "application/json";

                           fullScript += ((string.IsNullOrEmpty(verification)) && (_useVerification)) ? string.Empty : ((_useVerification) ? "?" + verification : string.Empty);

                           // Same data= body format as DELETE.
                           dataToRequest = Uri.EscapeUriString("data=" + parameters.BuildJSON()).Replace("%25", "%");

                           sendData = encoding.GetBytes(dataToRequest);
                       }
                       break;

                   case RequestKind.Post:
                       {
                           kindString = "POST";

                           requestContentType = "application/x-www-form-urlencoded";

                           fullScript += ((string.IsNullOrEmpty(verification)) && (_useVerification)) ? string.Empty : ((_useVerification) ? "?" + verification : string.Empty);

                           // Same data= body as DELETE and PUT, but declared as form content.
                           dataToRequest = Uri.EscapeUriString("data=" + parameters.BuildJSON()).Replace("%25", "%");

                           sendData = encoding.GetBytes(dataToRequest);
                       }
                       break;

                   case RequestKind.PostBinary:
                       {
                           // Binary posts go through a WebClient file upload instead of
                           // HttpWebRequest; parameters and verification both go into the query
                           // string.
                           useClient = true;

                           kindString = "POST";

                           requestContentType = "binary/octet-stream";

                           string add = ((_useVerification) ? "&" : string.Empty) + parameters.BuildUrl();

                           // With verification off this still appends ? followed by the parameter
                           // text.
                           fullScript += ((string.IsNullOrEmpty(verification)) && (_useVerification)) ? string.Empty : "?" + verification + add;
                       }
                       break;

                   default: Assert.Fail();
                       break;
               }

               // The block opened here is closed by the calling public method, not by this one.
               Trace.StartBlock("FENVINEX-WEBREQUEST");

               // Пишем в лог информацию о том, что мы собираемся сделать

               requestInfo = "Request: " + fullScript + "|" + StringsProcessing.NewLineSymbol;
               requestInfo += "Kind: " + kind.ToString() + "|" + StringsProcessing.NewLineSymbol;

               if (!string.IsNullOrEmpty(dataToRequest))
                   requestInfo += "Params in data: " + dataToRequest + "|" + StringsProcessing.NewLineSymbol;

               _log.Write(requestInfo, EventLogEntryType.Information);

               // The payload is written to a temporary file that carries the requested extension,
               // and the server reply bytes replace sendData.
               if (useClient)
               {
                   WebClient client = new WebClient();
                   
                   client.Headers.Add("Content-Type", requestContentType);

                   // GetTempFileName creates an empty .tmp file. A sibling path with the given
                   // extension is derived from it, and both files are deleted in the finally
                   // block. Example: tmp1A.tmp with extension .png gives tmp1A.png in the same
                   // folder.
                   string tempFile = System.IO.Path.GetTempFileName();
                   string reservedTempFile = tempFile;
                   tempFile = string.IsNullOrEmpty(tempFile)
                                  ? string.Empty
                                  : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(tempFile),
                                                           System.IO.Path.GetFileNameWithoutExtension(tempFile)) + fileExtension;

                   if (sendData != null)
                   {
                       using (FileStream fs = File.Create(tempFile))
                       {
                           fs.Write(sendData, 0, sendData.Length);
                       }
                   }

                   try
                   {
                       sendData = client.UploadFile(fullScript, kindString, tempFile);
                   }
                   catch (WebException exсp)
                   {
                       Assert.Fail();

                       string expServerUrl = Host;
                       if (expServerUrl.StartsWith(@"http://"))
                           expServerUrl = expServerUrl.Substring(7, expServerUrl.Length - 7);

                       if (exсp.Message.Contains(expServerUrl.TrimEnd(new char[] {'/'})))
                           throw new WebResponseWrongConnectException(exсp);

                       throw new WebResponseException(requestInfo, exсp);
                    }
                   finally
                   {
                       if (File.Exists(tempFile))
                           File.Delete(tempFile);

                       if (File.Exists(reservedTempFile))
                           File.Delete(reservedTempFile);
                   }

                   answer = sendData;
               }
               else
               {
                   HttpWebRequest request;

                   try
                   {
                       // A malformed URL raises UriFormatException here, which is rewrapped as
                       // WebResponseException.
                       request = WebRequest.Create(fullScript) as HttpWebRequest;
                   }
                   catch (UriFormatException excp)
                   {
                       Assert.Fail();

                       throw new WebResponseException(string.Empty, excp);
                   }

                   request.Method = kindString;
                   // Limit in milliseconds (60 seconds) for getting the request stream and the
                   // response.
                   request.Timeout = 60000;

                   if (!string.IsNullOrEmpty(requestContentType))
                       request.ContentType = requestContentType;

                   // A fresh container is made for each request; only the configured cookies are
                   // sent, scoped to the configured domain.
                   request.CookieContainer = new CookieContainer();

                   if (_cookies != null)
                   {
                       foreach (string cookieName in _cookies.Keys)
                       {
                           request.CookieContainer.Add(new System.Net.Cookie(cookieName, _cookies[cookieName] as string, string.Empty, _cookiesDomain));
                       }
                   }

                   try
                   {
                       if (sendData != null)
                       {
                           // Content length must be set before the body stream is opened.
                           request.ContentLength = sendData.Length;
                           using (Stream writeStream = request.GetRequestStream())
                           {
                               writeStream.Write(sendData, 0, sendData.Length);
                               writeStream.Close();
                           }
                       }

                       WebResponse response = request.GetResponse();

                       // On success the stream stays open and is passed back to the caller.
                       responseStream = response.GetResponseStream();
                   }
                   catch (WebException exсp)
                   {
                       Assert.Fail();

                       string expServerUrl = Host;
                       if (expServerUrl.StartsWith(@"http://"))
                           expServerUrl = expServerUrl.Substring(7, expServerUrl.Length - 7);

                       if (exсp.Message.Contains(expServerUrl.TrimEnd(new char[] { '/' })))
                           throw new WebResponseWrongConnectException(exсp);

                       throw new WebResponseException(requestInfo, exсp);
                   }

                   // Reads the body byte by byte until the end of the stream; on a read error the
                   // stream is closed before rethrowing.
                   if (readBytes)
                   {
                       try
                       {
                           List<byte> bytesAnswer = new List<byte>();

                           while (responseStream != null)
                           {
                               int result = responseStream.ReadByte();

                               if (result < 0)
                                   break;

                               bytesAnswer.Add((byte)result);
                           }

                           answer = bytesAnswer.ToArray();
                       }
                       catch (Exception)
                       {
                           responseStream.Close();
                           responseStream.Dispose();
                           throw;
                       }
                   }
               }

               return answer;
           }

           private string BuildScriptBase(string area)
           {
               string answer = _host;

               if (!answer.EndsWith("/"))
                   answer += "/";

               area = area.Trim();

               if ((_useAreasAfterHost) && (!string.IsNullOrEmpty(area)))
                   answer += area + "/";

               answer += _scriptFile;

               if ((!_useAreasAfterHost) && (!string.IsNullOrEmpty(area)))
                   answer += "/" + area;

               return answer;
           }

        #endregion

        #region Properties

           public string Host
           {
               get { return _host; }
           }

           public string ScriptFile
           {
               get { return _scriptFile; }
               // Null becomes empty and the value is trimmed; the constructor stores its argument
               // without this step.
               set { _scriptFile = (value == null) ? string.Empty : value.Trim(); }
           }

        #endregion

        #region Constructors and destructor

           /// <summary>
           /// Stores the settings only. By default verification is on and the area goes after the
           /// script.
           /// </summary>
           public WebRequests(
                               string host,
                               string scriptFile,
                               string key = null,
                               bool useAreasAfterHost = false,
                               bool useVerification = true,
                               Dictionary<string, object> cookies = null,
                               string cookiesDomain = null
                               )
           {
               _host = host;
               _useAreasAfterHost = useAreasAfterHost;
               _useVerification = useVerification;

               _scriptFile = scriptFile;
               _key = key;

               _cookies = cookies;
               _cookiesDomain = cookiesDomain;
          }

        #endregion
    }
}

/*
 * Holds one request description (host, area, script file and parameter list), fixed at
 * construction and exposed through read-only properties.
 */
using FENVINEX.Basement;

namespace FENVINEX.ExternalData
{
    public class Query
    {
        private string _host;
        private string _area;
        private string _scriptFile;
        private INamedList _parameters;
         
        /// <summary>
        /// Values are stored as given; no null or format checks are made.
        /// </summary>
        public Query(
                    string host,
                    string area,
                    string scriptFile,
                    INamedList parameters
                    )
        {
            _host = host;
            _area = area;
            _scriptFile = scriptFile;
            _parameters = parameters;
       }

        #region Properties

           #region public

              public string Host
              {
                  get { return _host; }
              }

              public string Area
              {
                  get { return _area; }
              }

              /// <summary>
              /// The property keeps its lower-case name, so callers must use scriptFile.
              /// </summary>
              public string scriptFile
              {
                  get { return _scriptFile; }
              }

              public INamedList Parameters
              {
                  get { return _parameters; }
              }

             #endregion

        #endregion
     
    }
}

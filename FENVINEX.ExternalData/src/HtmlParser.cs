/*
 * Downloads text from the address given at construction, and LoadXml parses that text into an
 * XmlDocument.
 */
using System.Net;
using System.Xml;

namespace FENVINEX.ExternalData
{
	public sealed class HtmlParser
	{
		private string _page;

		public string Load()
		{
			var wc = new WebClient();
			return wc.DownloadString(_page);
		}

		public XmlDocument LoadXml()
		{
			var str = Load();
			var xmlDocuemnt = new XmlDocument();
			// With no resolver set, external DTDs and entities are not fetched during parsing.
			xmlDocuemnt.XmlResolver = null;
			xmlDocuemnt.LoadXml(str);
			return xmlDocuemnt;
		}

		public HtmlParser(string page)
		{
			_page = page;
		}
	}
}

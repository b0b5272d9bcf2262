/*
 * Plain data holders for a mail message's header summary and for one attachment's position, file
 * path and name.
 */
using System;

namespace FENVINEX.Basement
{
    public class MailEnvelop
    {
        public string id;
        public DateTime date;
        public string from;
        public string subject;
        public bool unread;
        public int atts;
    }

    public class MailAttach
    {
        public int position;
        public string path;
        public string name;
    }
}

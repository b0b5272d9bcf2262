/*
 * Pairs a named Guid identity with a UserGroups value, the group being read-only after
 * construction.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class User: Named
    {
        private UserGroups _group;

        public UserGroups Group
        {
            get { return _group; }
        }

        public User(Guid id, string name, UserGroups group)
        {
            SetId(id);
            SetName(name);
            _group = group;
        }
    }
}

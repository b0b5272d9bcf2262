/*
 * Holds a named item with only a Guid identity and a name, set at construction.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class Category: Named
    {
        public Category(Guid id, string name)
        {
            Id = id;
            SetName(name);
        }
    }
}

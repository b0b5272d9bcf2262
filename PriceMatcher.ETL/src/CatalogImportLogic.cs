/*
 * Declares a delegate taking one int and three option enums for catalog import settings.
 */
using System;
using System.ComponentModel.Design;
using PriceMatcher.Core;
using FENVINEX.ExternalData;


namespace PriceMatcher.ETL
{
    public delegate void ProgressDelegate(int percent);

    /// <summary>
    /// Values are bit flags that combine: ExistingAndNewAndExcess is 14, that is ClearExcess 2 plus
    /// ImportNew 4 plus ImportExisting 8.
    /// </summary>
    [Flags]
    public enum CatalogImportMethods
    {
        None = 0,
        ClearAll = 1,
        ClearExcess = 2,
        ImportNew = 4,
        ImportExisting = 8,
        ExistingAndNewAndExcess = 14,
        ExistingAndNew = 12,
        ExistingAndNewAndExcessAndClearLinks = 5,
    }

    public enum UploadingType
    {
        None,
        OnlyChild,
        OnlyParent,
        All
    }

    public enum UploadingView
    {
        None,
        Flat,
        Hierarhy
    }
}

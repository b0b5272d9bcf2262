namespace PriceMatcher
{
    /// <summary>
    /// Значок итога загрузки прайс-листа в отчете PriceImportReportDialog.
    /// </summary>
    public enum PriceResultIcon
    {
        Error,
        Success,
        Warning
    }
}

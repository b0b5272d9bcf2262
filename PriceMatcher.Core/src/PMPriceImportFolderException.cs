/*
 * Reports an import folder that was not found, with the folder name as the single message
 * parameter passed to the price exception base.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMPriceImportFolderException : PMPriceException {
        // Конструктор
        public PMPriceImportFolderException(string folderName, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_PRICEIMPORTFOLDER_NOTFOUND, innerException, folderName) {
        }
    }
}

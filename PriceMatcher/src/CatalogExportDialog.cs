/*
 * Exports a project's catalog to a CSV file, an XLS file, or both, from a dialog with one settings
 * tab per format. The constructor builds the controls and stores the project and point-of-sale
 * hierarchy. OnLoad fills the controls from the user settings through InitializeSettingsInterface,
 * and OnClosing writes them back through SaveSettings, so the settings round trip depends on that
 * order. Export opens a project transaction and the chosen files, then configures a CSV exporter
 * held in _exporter from the CSV tab, and an XLS exporter inside its own background job from the
 * XLS tab. Both jobs share one CatalogExportSettings object and the hierarchy, and the transaction
 * is closed in a finally block. Two toggle methods keep each header name box enabled while its
 * column checkbox is ticked, and lock the distributor and warehouse columns when the project has
 * no such data.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using FENVINEX.Basement;
using FENVINEX.Components;

using PriceMatcher.Core;
using PriceMatcher.ETL;
using PriceMatcher.Properties;
namespace PriceMatcher
{
    public partial class CatalogExportDialog : RestorableForm
    {
        #region Variables
        /// <summary>
        /// Required. The constructor rejects null.
        /// </summary>
        Project _project;
        /// <summary>
        /// Built anew for each CSV export. Which class it is depends on the header checkbox.
        /// </summary>
        CSVCatalogImportExport _exporter = null;
        /// <summary>
        /// Stored exactly as passed to the constructor, with no null check.
        /// </summary>
        INamedHierarchy<PointOfSale> _pointsOfSales = null; 

        #endregion

        #region Controls
        /// <summary>
        /// Save dialogs for the two output files. Export itself reads the paths from DestinationBox
        /// and XLSDestinationBox, so whatever ends up in those text boxes decides which files are
        /// written.
        /// </summary>
        private SaveFileDialog CSVSaveDialog;
        private Button OKButton;
        private Button CancelExportButton;
        /// <summary>
        /// Holds the CSV and XLS tabs. Export reads the controls of both tabs whatever tab is
        /// selected, so the selected tab does not decide which format is written; the two
        /// destination boxes do.
        /// </summary>
        private TabControl SettingsTabs;
        private TabPage CSVSettingsTab;
        private TabPage XLSSettingsTab;
        private SaveFileDialog XLSSaveDialog;
        private Button DestinationButton;
        /// <summary>
        /// CSV output path. Export tests it with string.IsNullOrEmpty, so a box holding only spaces
        /// counts as filled and goes on to File.Exists and the FileStream constructor; an exception
        /// from either ends in Export's catch block as a message box.
        /// </summary>
        private TextBox DestinationBox;
        private Label DestinationLabel;
        /// <summary>
        /// Holds Encoding objects rather than strings, so Export can cast SelectedItem back to an
        /// Encoding and fall back to Encoding.Default when the cast gives null.
        /// </summary>
        private ComboBox EncodingBox;
        private Label EncodingLabel;
        /// <summary>
        /// Holds the strings "," and "." as items. Only the selected index leaves the dialog, both
        /// into the saved settings and into the CSV exporter's Export call.
        /// </summary>
        private ComboBox DecimalBox;
        private Label DecimalLabel;
        /// <summary>
        /// Column include checkboxes for the CSV tab. Each pairs with a TextBox of the same stem,
        /// for example ProductPublishCheck with ProductPublishBox.
        /// ToggleControlsAccordingCheckboxes enables the box from it, and Export copies its Checked
        /// value into the matching ...Enabled flag of the CSV exporter.
        /// </summary>
        private CheckBox ProductPublishCheck;
        private CheckBox AttributeValuesCheck;
        private CheckBox AttributesCheck;
        private CheckBox ChildOptionsCheck;
        private CheckBox LVolumeCheck;
        private CheckBox LCurrencyCheck;
        private CheckBox MainIDCheck;
        private CheckBox ParentArticleCheck;
        private CheckBox ArticleCheck;
        private CheckBox StockCheck;
        private CheckBox PriceCheck;
        private CheckBox ProductNameCheck;
        private CheckBox BrendCheck;
        private CheckBox CategoryCheck;
        /// <summary>
        /// Free-text value border setting. Its Text, not a selected index, is restored, saved and
        /// handed to the CSV exporter, so any string typed here survives the round trip unchanged.
        /// </summary>
        private ComboBox ValueBordersBox;
        private Label ValueBordersLabel;
        /// <summary>
        /// Value separator setting, treated like ValueBordersBox: its Text is restored, saved and
        /// handed to the CSV exporter as ValueSeparatorString. The XLS exporter receives no
        /// separator.
        /// </summary>
        private ComboBox SeparatorBox;
        private Label SeparatorLabel;
        private Label ParametersLabel;
        private Label OrderLabel;
        private CheckBox PictureCheck;
        /// <summary>
        /// Header name boxes for the CSV tab. Export copies each box's Text into the CSV exporter
        /// property with the same stem and a String suffix, for example ArticleBox into
        /// ArticleString.
        /// </summary>
        private TextBox ArticleBox;
        private TextBox StockBox;
        private TextBox PriceBox;
        private TextBox ProductNameBox;
        private TextBox BrendBox;
        private TextBox CategoryBox;
        /// <summary>
        /// A TextBox despite its name. Inside this class the name refers to this field, not to the
        /// WinForms PictureBox type. It holds the CSV picture column header, and neither
        /// InitializeSettingsInterface nor SaveSettings touches it, so its text starts as
        /// InitializeComponent sets it each time the dialog opens.
        /// </summary>
        private TextBox PictureBox;
        private TextBox ProductPublishBox;
        private TextBox AttributeValuesBox;
        private TextBox AttributesBox;
        private TextBox ChildOptionsBox;
        private TextBox LVolumeBox;
        private TextBox LCurrencyBox;
        private TextBox MainIDBox;
        private TextBox ParentArticleBox;
        private Button XLSDestinationButton;
        /// <summary>
        /// XLS output path. It is stored under its own key, CatalogExportXLSDestination, so it
        /// never shares a value with the CSV path even though most XLS header boxes share keys with
        /// their CSV counterparts.
        /// </summary>
        private TextBox XLSDestinationBox;
        private Label XLSDestinationLabel;
        private Label XLSOrderLabel;
        private GroupBox AdditionalGroup;
        private CheckBox AutoopenCheck;
        /// <summary>
        /// Its Checked value is copied into CatalogExportSettings.UserchangedOnly, which both the
        /// CSV and the XLS job receive. It is persisted as CatalogExportUserChangedOnly.
        /// </summary>
        private CheckBox UserchangedOnly;
        /// <summary>
        /// XLS counterpart of PictureBox and also a TextBox. The XLS header boxes from here on feed
        /// only the XLS exporter. Like PictureBox, this one is neither restored nor saved with the
        /// settings.
        /// </summary>
        private TextBox XLSPictureBox;
        private TextBox XLSProductPublishBox;
        private TextBox XLSAttributeValuesBox;
        private TextBox XLSAttributesBox;
        private TextBox XLSChildOptionsBox;
        private TextBox XLSLVolumeBox;
        private TextBox XLSLCurrencyBox;
        private TextBox XLSMainIDBox;
        private TextBox XLSParentArticleBox;
        private CheckBox XLSPictureCheck;
        private TextBox XLSArticleBox;
        private TextBox XLSStockBox;
        private TextBox XLSPriceBox;
        private TextBox XLSProductNameBox;
        private TextBox XLSBrendBox;
        private TextBox XLSCategoryBox;
        private CheckBox XLSProductPublishCheck;
        private CheckBox XLSAttributeValuesCheck;
        private CheckBox XLSAttributesCheck;
        private CheckBox XLSChildOptionsCheck;
        private CheckBox XLSLVolumeCheck;
        private CheckBox XLSLCurrencyCheck;
        private CheckBox XLSMainIDCheck;
        private CheckBox XLSParentArticleCheck;
        private CheckBox XLSArticleCheck;
        private CheckBox XLSStockCheck;
        private CheckBox XLSPriceCheck;
        private CheckBox XLSProductNameCheck;
        private CheckBox XLSBrendCheck;
        private CheckBox XLSCategoryCheck;
        /// <summary>
        /// The status strip, its label and its progress bar are handed to
        /// BackgroundProcessManager.RunProcess for both the CSV and the XLS job, so the two jobs
        /// report through the same label and progress bar.
        /// </summary>
        private StatusStrip ExportStatus;
        private ToolStripStatusLabel ExportStatusLabel;
        private ToolStripProgressBar ExportProgress;
        /// <summary>
        /// The CSV header boxes declared from SpeedIndexBox through DescriptionBox are restored and
        /// saved with the settings. Each shares its key with the XLS box of the same stem. The
        /// checkboxes among them are not stored.
        /// </summary>
        private TextBox SpeedIndexBox;
        private TextBox LoadTranscript2Box;
        private TextBox LoadIndex2Box;
        private TextBox LoadTranscript1Box;
        private TextBox RadialBox;
        private TextBox ModelBox;
        private CheckBox SpeedIndexCheck;
        private CheckBox LoadTranscript2Check;
        private CheckBox LoadIndex2Check;
        private CheckBox LoadTranscript1Check;
        private CheckBox RadialCheck;
        private CheckBox ModelCheck;
        private TextBox CurrencyBox;
        private TextBox LoadIndex1Box;
        private TextBox DistributorBox;
        private TextBox SeasonWordBox;
        private TextBox CountryBox;
        private TextBox WarehouseBox;
        private CheckBox CurrencyCheck;
        private CheckBox LoadIndex1Check;
        private CheckBox DistributorCheck;
        private CheckBox SeasonWordCheck;
        private CheckBox CountryCheck;
        private CheckBox WarehouseCheck;
        private TextBox LhwBox;
        private TextBox Stock2Box;
        private CheckBox LhwCheck;
        private CheckBox Stock2Check;
        private TextBox ObsoleteBox;
        private TextBox Price2Box;
        private TextBox SpikesBox;
        private TextBox ModificatorTranscriptBox;
        private TextBox ModificatorBox;
        private TextBox SpeedTranscriptBox;
        private CheckBox ObsoleteCheck;
        private CheckBox Price2Check;
        private CheckBox SpikesCheck;
        private CheckBox ModificatorTranscriptCheck;
        private CheckBox ModificatorCheck;
        private CheckBox SpeedTranscriptCheck;
        private TextBox PictureSmallBox;
        private TextBox DiameterBox;
        private TextBox HeightBox;
        private TextBox WidthBox;
        private TextBox SeasonBox;
        private TextBox DescriptionBox;
        private CheckBox PictureSmallCheck;
        private CheckBox DiameterCheck;
        private CheckBox HeightCheck;
        private CheckBox WidthCheck;
        private CheckBox SeasonCheck;
        private CheckBox DescriptionCheck;
        private TextBox XLSLhwBox;
        private TextBox XLSStock2Box;
        private TextBox XLSObsoleteBox;
        private TextBox XLSPrice2Box;
        private CheckBox XLSLhwCheck;
        private CheckBox XLSStock2Check;
        private CheckBox XLSObsoleteCheck;
        private CheckBox XLSPrice2Check;
        private TextBox XLSLoadIndex2Box;
        private TextBox XLSLoadTranscript1Box;
        private TextBox XLSRadialBox;
        private TextBox XLSModelBox;
        private CheckBox XLSLoadIndex2Check;
        private CheckBox XLSLoadTranscript1Check;
        private CheckBox XLSRadialCheck;
        private CheckBox XLSModelCheck;
        private TextBox XLSSpikesBox;
        private TextBox XLSModificatorTranscriptBox;
        private TextBox XLSModificatorBox;
        private TextBox XLSSpeedTranscriptBox;
        private TextBox XLSSpeedIndexBox;
        private TextBox XLSLoadTranscript2Box;
        private CheckBox XLSSpikesCheck;
        private CheckBox XLSModificatorTranscriptCheck;
        private CheckBox XLSModificatorCheck;
        private CheckBox XLSSpeedTranscriptCheck;
        private CheckBox XLSSpeedIndexCheck;
        private CheckBox XLSLoadTranscript2Check;
        private TextBox XLSCurrencyBox;
        private TextBox XLSLoadIndex1Box;
        private TextBox XLSDistributorBox;
        private TextBox XLSSeasonWordBox;
        private TextBox XLSCountryBox;
        private TextBox XLSWarehouseBox;
        private CheckBox XLSCurrencyCheck;
        private CheckBox XLSLoadIndex1Check;
        private CheckBox XLSDistributorCheck;
        private CheckBox XLSSeasonWordCheck;
        private CheckBox XLSCountryCheck;
        private CheckBox XLSWarehouseCheck;
        private TextBox XLSPictureSmallBox;
        private TextBox XLSDiameterBox;
        private TextBox XLSHeightBox;
        private TextBox XLSWidthBox;
        private TextBox XLSSeasonBox;
        private TextBox XLSDescriptionBox;
        private CheckBox XLSPictureSmallCheck;
        private CheckBox XLSDiameterCheck;
        private CheckBox XLSHeightCheck;
        private CheckBox XLSWidthCheck;
        private CheckBox XLSSeasonCheck;
        private CheckBox XLSDescriptionCheck;
        /// <summary>
        /// The CSV controls declared from here through Warehouse5NameCheck, covering bus, wheel,
        /// picture, distributor, warehouse and identifier columns, are neither restored nor saved.
        /// Their header text and checkbox states start as InitializeComponent leaves them each time
        /// the dialog opens.
        /// </summary>
        private TextBox BusCategoryBox;
        private CheckBox BusCategoryCheck;
        private TextBox NomenclatureBox;
        private CheckBox NomenclatureCheck;
        private TextBox CodeBox;
        private CheckBox CodeCheck;
        private TextBox MountingHolesCountBox;
        private CheckBox MountingHolesCountCheck;
        private TextBox CommentBox;
        private CheckBox CommentCheck;
        private TextBox WheelTypeBox;
        private CheckBox WheelTypeCheck;
        private TextBox MaterialBox;
        private CheckBox MaterialCheck;
        private TextBox ProductionTypeBox;
        private CheckBox ProductionTypeCheck;
        private TextBox ColorBox;
        private CheckBox ColorCheck;
        private TextBox CentralHoleDiameterBox;
        private CheckBox CentralHoleDiameterCheck;
        private TextBox BoomBox;
        private CheckBox BoomCheck;
        private TextBox PictureSmall2Box;
        private CheckBox PictureSmall2Check;
        private TextBox PictureBig2Box;
        private CheckBox PictureBig2Check;
        private TextBox PictureBigBox;
        private CheckBox PictureBigCheck;
        private TextBox Radius2Box;
        private CheckBox Radius2Check;
        private TextBox RadiusBox;
        private CheckBox RadiusCheck;
        private TextBox HolesCount2Box;
        private CheckBox HolesCount2Check;
        private TextBox HolesCountBox;
        private CheckBox HolesCountCheck;
        private TextBox SpeedBox;
        private CheckBox SpeedCheck;
        private TextBox LoadBox;
        private CheckBox LoadCheck;
        private TextBox CoverBox;
        private CheckBox CoverCheck;
        private TextBox BusClassBox;
        private CheckBox BusClassCheck;
        private TextBox DistributorStockBox;
        private CheckBox DistributorStockCheck;
        private TextBox DistributorPriceBox;
        private CheckBox DistributorPriceCheck;
        private TextBox Warehouse4StockBox;
        private CheckBox Warehouse4StockCheck;
        private TextBox Warehouse4NameBox;
        private CheckBox Warehouse4NameCheck;
        private TextBox Warehouse3StockBox;
        private CheckBox Warehouse3StockCheck;
        private TextBox Warehouse3NameBox;
        private CheckBox Warehouse3NameCheck;
        private TextBox Warehouse2StockBox;
        private CheckBox Warehouse2StockCheck;
        private TextBox Warehouse2NameBox;
        private CheckBox Warehouse2NameCheck;
        private TextBox Warehouse1StockBox;
        private CheckBox Warehouse1StockCheck;
        private TextBox Warehouse1NameBox;
        private CheckBox Warehouse1NameCheck;
        private TextBox DistributorProductNameBox;
        private CheckBox DistributorProductNameCheck;
        private TextBox DistributorNomenclatureIdentifierBox;
        private CheckBox DistributorNomenclatureIdentifierCheck;
        private TextBox ManufacturerIdentifierBox;
        private CheckBox ManufacturerIdentifierCheck;
        private TextBox DistributorIdentifierBox;
        private CheckBox DistributorIdentifierCheck;
        private TextBox IdentifierBox;
        private CheckBox IdentifierCheck;
        private TextBox WeightBox;
        private CheckBox WeightCheck;
        private TextBox VolumeBox;
        private CheckBox VolumeCheck;
        private TextBox ProductionStateBox;
        private CheckBox ProductionStateCheck;
        private TextBox WheelDiskTypeBox;
        private CheckBox WheelDiskTypeCheck;
        private TextBox BoomETBox;
        private CheckBox BoomETCheck;
        private TextBox CentralMountingHoleDiameter2Box;
        private CheckBox CentralMountingHoleDiameter2Check;
        private TextBox CentralMountingHoleDiameterBox;
        private CheckBox CentralMountingHoleDiameterCheck;
        private TextBox CentralHoleDiameterDIABox;
        private CheckBox CentralHoleDiameterDIACheck;
        private TextBox Warehouse5StockBox;
        private CheckBox Warehouse5StockCheck;
        private TextBox Warehouse5NameBox;
        private CheckBox Warehouse5NameCheck;
        /// <summary>
        /// The XLS controls declared from here through XLSCodeCheck mirror the CSV ones above.
        /// Their checkboxes drive XLSToggleControlsAccordingCheckboxes and the XLS job, and none of
        /// them is restored or saved with the settings.
        /// </summary>
        private TextBox XLSWarehouse5StockBox;
        private TextBox XLSWarehouse5NameBox;
        private CheckBox XLSWarehouse5StockCheck;
        private CheckBox XLSWarehouse5NameCheck;
        private TextBox XLSWarehouse4StockBox;
        private TextBox XLSWarehouse4NameBox;
        private CheckBox XLSWarehouse4StockCheck;
        private CheckBox XLSWarehouse4NameCheck;
        private TextBox XLSWarehouse3StockBox;
        private TextBox XLSWarehouse3NameBox;
        private CheckBox XLSWarehouse3StockCheck;
        private CheckBox XLSWarehouse3NameCheck;
        private TextBox XLSWarehouse2StockBox;
        private TextBox XLSWarehouse2NameBox;
        private CheckBox XLSWarehouse2StockCheck;
        private CheckBox XLSWarehouse2NameCheck;
        private TextBox XLSWarehouse1StockBox;
        private TextBox XLSWarehouse1NameBox;
        private TextBox XLSDistributorProductNameBox;
        private CheckBox XLSWarehouse1StockCheck;
        private CheckBox XLSWarehouse1NameCheck;
        private CheckBox XLSDistributorProductNameCheck;
        private TextBox XLSDistributorNomenclatureIdentifierBox;
        private TextBox XLSManufacturerIdentifierBox;
        private CheckBox XLSDistributorNomenclatureIdentifierCheck;
        private CheckBox XLSManufacturerIdentifierCheck;
        private TextBox XLSWheelDiskTypeBox;
        private CheckBox XLSWheelDiskTypeCheck;
        private TextBox XLSDistributorIdentifierBox;
        private TextBox XLSIdentifierBox;
        private TextBox XLSWeightBox;
        private TextBox XLSVolumeBox;
        private TextBox XLSProductionStateBox;
        private CheckBox XLSDistributorIdentifierCheck;
        private CheckBox XLSIdentifierCheck;
        private CheckBox XLSWeightCheck;
        private CheckBox XLSVolumeCheck;
        private CheckBox XLSProductionStateCheck;
        private TextBox XLSBoomETBox;
        private TextBox XLSCentralMountingHoleDiameter2Box;
        private CheckBox XLSBoomETCheck;
        private CheckBox XLSCentralMountingHoleDiameter2Check;
        private TextBox XLSCentralMountingHoleDiameterBox;
        private TextBox XLSCentralHoleDiameterDIABox;
        private CheckBox XLSCentralMountingHoleDiameterCheck;
        private CheckBox XLSCentralHoleDiameterDIACheck;
        private TextBox XLSMountingHolesCountBox;
        private TextBox XLSCommentBox;
        private CheckBox XLSMountingHolesCountCheck;
        private CheckBox XLSCommentCheck;
        private TextBox XLSWheelTypeBox;
        private TextBox XLSMaterialBox;
        private CheckBox XLSWheelTypeCheck;
        private CheckBox XLSMaterialCheck;
        private TextBox XLSProductionTypeBox;
        private TextBox XLSColorBox;
        private TextBox XLSCentralHoleDiameterBox;
        private CheckBox XLSProductionTypeCheck;
        private CheckBox XLSColorCheck;
        private CheckBox XLSCentralHoleDiameterCheck;
        private TextBox XLSBoomBox;
        private TextBox XLSLoadBox;
        private TextBox XLSPictureSmall2Box;
        private CheckBox XLSBoomCheck;
        private CheckBox XLSLoadCheck;
        private CheckBox XLSPictureSmall2Check;
        private TextBox XLSHolesCountBox;
        private TextBox XLSSpeedBox;
        private CheckBox XLSHolesCountCheck;
        private CheckBox XLSSpeedCheck;
        private TextBox XLSPictureBig2Box;
        private TextBox XLSPictureBigBox;
        private TextBox XLSRadius2Box;
        private TextBox XLSRadiusBox;
        private TextBox XLSHolesCount2Box;
        private CheckBox XLSPictureBig2Check;
        private CheckBox XLSPictureBigCheck;
        private CheckBox XLSRadius2Check;
        private CheckBox XLSRadiusCheck;
        private CheckBox XLSHolesCount2Check;
        private TextBox XLSCoverBox;
        private TextBox XLSBusClassBox;
        private CheckBox XLSCoverCheck;
        private CheckBox XLSBusClassCheck;
        private TextBox XLSDistributorStockBox;
        private TextBox XLSDistributorPriceBox;
        private CheckBox XLSDistributorStockCheck;
        private CheckBox XLSDistributorPriceCheck;
        private TextBox XLSBusCategoryBox;
        private TextBox XLSNomenclatureBox;
        private TextBox XLSCodeBox;
        private CheckBox XLSBusCategoryCheck;
        private CheckBox XLSNomenclatureCheck;
        private CheckBox XLSCodeCheck;
        /// <summary>
        /// Declared among the CSV controls but read for both exporters. Export passes its Checked
        /// value to both as NotNullPriceAndStockOnly, and it is persisted as
        /// CatalogExportNotNullPriceAndStockOnly.
        /// </summary>
        private CheckBox NotNullPriceAndStockOnlyCheck;
        /// <summary>
        /// Feeds the OneColumns property of both exporters. It is persisted under the plural key
        /// CatalogExportOneColumns.
        /// </summary>
        private CheckBox OneColumnCheck;
        /// <summary>
        /// Upload type buttons. Export maps them to CatalogUploadType with All first, then
        /// OnlyChild, then OnlyParent as the fallback. Example: All clear and OnlyChild checked
        /// gives OnlyChild; all three clear gives OnlyParent. Each button has its own saved flag.
        /// </summary>
        private RadioButton OnlyParentRadioButton;
        private RadioButton AllRadioButton;
        private RadioButton OnlyChildRadioButton;
        /// <summary>
        /// Chooses the CSV exporter class. Checked builds CSVCatalogImportExport, and unchecked
        /// builds CSVWithoutHeaderCatalogImportExport. It has no effect on the XLS exporter, which
        /// is always XLSCatalogImportExport.
        /// </summary>
        private CheckBox WithHeadersCheckBox;
        private GroupBox UploadGroupBox;
        /// <summary>
        /// Flat and hierarchy choice. Only FlatRadioButton is saved, as CatalogExportFlat, and only
        /// HierRadioButton is read by Export, as UploadHierarchic.
        /// </summary>
        private RadioButton FlatRadioButton;
        private RadioButton HierRadioButton;
        /// <summary>
        /// Include flag for the CSV retail price column. Its text box is saved as
        /// CatalogExportRetailPrices, but the checkbox state is not. The XLS job sets no retail
        /// price property.
        /// </summary>
        private CheckBox RetailPricesCheckBox;
        private TextBox RetailPricesTextBox;
        /// <summary>
        /// Parent name header for the CSV exporter. Export gives the XLS exporter no parent name
        /// header or flag, so this column can only appear in the CSV output.
        /// </summary>
        private TextBox ParentNameTextBox;
        private CheckBox ParentNameCheckBox;
        /// <summary>
        /// Links column header. The CSV and XLS tabs each have a box, and both are saved to
        /// CatalogExportLinksExist. The XLS box is written second, so its text is the one stored.
        /// </summary>
        private TextBox LinksExistBox;
        private CheckBox LinksExistCheck;
        private TextBox XLSLinksExistBox;
        private CheckBox XLSLinksExistCheck;
        #endregion
     
        #region Form Initialization
        /// <summary>
        /// Fills the controls from the saved user settings. Call this once the designer controls
        /// exist. OnLoad calls it before base.OnLoad.
        /// </summary>
        void InitializeSettingsInterface()
        {
            // Text boxes take the saved strings as they are. Assigning null to a TextBox's Text
            // leaves it empty, so an unset string setting shows as an empty box rather than
            // failing.
            DestinationBox.Text = Settings.Default.CatalogExportDestination;
            // Clearing first keeps the list at exactly four items if this method runs again on the
            // same form. The saved index maps onto those four positions.
            EncodingBox.Items.Clear();
            // The item order fixes the meaning of the saved CatalogExportEncoding index: 0 is
            // Unicode, 1 is UTF-8, 2 is ASCII, 3 is the system default. Reordering these items
            // changes which encoding old settings select.
            EncodingBox.Items.Add(System.Text.Encoding.Unicode);
            // Encoding.Unicode, added just above, is UTF-16 little-endian. Encoding.Default, added
            // last, depends on the runtime and the machine, so index 3 can produce different bytes
            // on different systems.
            EncodingBox.Items.Add(System.Text.Encoding.UTF8);
            EncodingBox.Items.Add(System.Text.Encoding.ASCII);
            EncodingBox.Items.Add(System.Text.Encoding.Default);
            // The saved index must lie in the range 0–3. Setting SelectedIndex outside the item
            // range throws, and -1 leaves nothing selected.
            EncodingBox.SelectedIndex = Settings.Default.CatalogExportEncoding;
            // Cleared for the same reason as the encoding list. With two items, the saved
            // separator index must be 0 or 1 to select anything.
            DecimalBox.Items.Clear();
            // Index 0 is a comma and 1 is a dot. The saved index and the value passed to Export
            // both rely on this order.
            DecimalBox.Items.Add(",");
            // Worked example: a saved CatalogExportDecimalSeparator of 1 selects ".", and Export
            // later passes the number 1, not the string, to the CSV exporter.
            DecimalBox.Items.Add(".");
            DecimalBox.SelectedIndex = Settings.Default.CatalogExportDecimalSeparator;
            // Both combos are restored through Text rather than SelectedIndex, matching
            // SaveSettings, which stores their Text. A hand-typed border or separator string
            // therefore comes back exactly as typed.
            ValueBordersBox.Text = Settings.Default.CatalogExportValueBorders;
            SeparatorBox.Text = Settings.Default.CatalogExportValueSeparator;
            MainIDBox.Text = Settings.Default.CatalogExportMainID;
            // Setting key names follow the control stems with a CatalogExport prefix, except that
            // LCurrencyBox and LVolumeBox use LocalCurrency and LocalVolume. SaveSettings writes
            // back to the same keys.
            LCurrencyBox.Text = Settings.Default.CatalogExportLocalCurrency;
            LVolumeBox.Text = Settings.Default.CatalogExportLocalVolume;
            ChildOptionsBox.Text = Settings.Default.CatalogExportChildOptions;
            AttributesBox.Text = Settings.Default.CatalogExportAttributes;
            AttributeValuesBox.Text = Settings.Default.CatalogExportAttributeValues;
            ParentArticleBox.Text = Settings.Default.CatalogExportParentArticle;
            ArticleBox.Text = Settings.Default.CatalogExportArticle;
            StockBox.Text = Settings.Default.CatalogExportStock;
            ModelBox.Text = Settings.Default.CatalogExportModel;
            RadialBox.Text = Settings.Default.CatalogExportRadial;
            SpeedIndexBox.Text = Settings.Default.CatalogExportSpeedIndex;
            LoadTranscript2Box.Text = Settings.Default.CatalogExportLoadTranscript2;
            LoadIndex2Box.Text = Settings.Default.CatalogExportLoadIndex2;
            LoadTranscript1Box.Text = Settings.Default.CatalogExportLoadTranscript1;
            CurrencyBox.Text = Settings.Default.CatalogExportCurrency;
            LoadIndex1Box.Text = Settings.Default.CatalogExportLoadIndex1;
            DistributorBox.Text = Settings.Default.CatalogExportDistributor;
            SeasonWordBox.Text = Settings.Default.CatalogExportSeasonWord;
            CountryBox.Text = Settings.Default.CatalogExportCountry;
            WarehouseBox.Text = Settings.Default.CatalogExportWarehouse;
            LhwBox.Text = Settings.Default.CatalogExportLhw;
            Stock2Box.Text = Settings.Default.CatalogExportStock2;
            ObsoleteBox.Text = Settings.Default.CatalogExportObsolete;
            Price2Box.Text = Settings.Default.CatalogExportPrice2;
            SpikesBox.Text = Settings.Default.CatalogExportSpikes;
            ModificatorTranscriptBox.Text = Settings.Default.CatalogExportModificatorTranscript;
            ModificatorBox.Text = Settings.Default.CatalogExportModificator;
            SpeedTranscriptBox.Text = Settings.Default.CatalogExportSpeedTranscript;
            PictureSmallBox.Text = Settings.Default.CatalogExportPictureSmall;
            DiameterBox.Text = Settings.Default.CatalogExportDiameter;
            HeightBox.Text = Settings.Default.CatalogExportHeight;
            WidthBox.Text = Settings.Default.CatalogExportWidth;
            SeasonBox.Text = Settings.Default.CatalogExportSeason;
            DescriptionBox.Text = Settings.Default.CatalogExportDescription;
            // Besides the strings, the only booleans restored are this one,
            // NotNullPriceAndStockOnly, WithHeaders, AutoOpen, Flat, UserChangedOnly and the three
            // upload type flags. No column include checkbox is restored, so each starts as
            // InitializeComponent left it.
            OneColumnCheck.Checked = Settings.Default.CatalogExportOneColumns;
            LinksExistBox.Text = Settings.Default.CatalogExportLinksExist;
            // Only the CSV tab has a retail prices box, so nothing on the XLS tab reads this key.
            RetailPricesTextBox.Text = Settings.Default.CatalogExportRetailPrices;
            NotNullPriceAndStockOnlyCheck.Checked = Settings.Default.CatalogExportNotNullPriceAndStockOnly;
            // The parent name key likewise has only a CSV box. SaveSettings writes it from that
            // box alone, so it is not overwritten by an XLS value.
            ParentNameTextBox.Text = Settings.Default.CatalogExportParentName;


            // The XLS boxes read the same setting keys as the CSV boxes. Both tabs therefore open
            // with identical header names.
            XLSDestinationBox.Text = Settings.Default.CatalogExportXLSDestination;
            // Apart from the destination just above, which has its own key, each XLS line reuses
            // its CSV counterpart's key. For example, XLSMainIDBox and MainIDBox both read
            // CatalogExportMainID.
            XLSMainIDBox.Text = Settings.Default.CatalogExportMainID;
            XLSLCurrencyBox.Text = Settings.Default.CatalogExportLocalCurrency;
            XLSLVolumeBox.Text = Settings.Default.CatalogExportLocalVolume;
            XLSChildOptionsBox.Text = Settings.Default.CatalogExportChildOptions;
            XLSAttributesBox.Text = Settings.Default.CatalogExportAttributes;
            XLSAttributeValuesBox.Text = Settings.Default.CatalogExportAttributeValues;
            XLSParentArticleBox.Text = Settings.Default.CatalogExportParentArticle;
            XLSArticleBox.Text = Settings.Default.CatalogExportArticle;
            XLSStockBox.Text = Settings.Default.CatalogExportStock;
            XLSModelBox.Text = Settings.Default.CatalogExportModel;
            XLSRadialBox.Text = Settings.Default.CatalogExportRadial;
            XLSSpeedIndexBox.Text = Settings.Default.CatalogExportSpeedIndex;
            XLSLoadTranscript2Box.Text = Settings.Default.CatalogExportLoadTranscript2;
            XLSLoadIndex2Box.Text = Settings.Default.CatalogExportLoadIndex2;
            XLSLoadTranscript1Box.Text = Settings.Default.CatalogExportLoadTranscript1;
            XLSCurrencyBox.Text = Settings.Default.CatalogExportCurrency;
            XLSLoadIndex1Box.Text = Settings.Default.CatalogExportLoadIndex1;
            XLSDistributorBox.Text = Settings.Default.CatalogExportDistributor;
            XLSSeasonWordBox.Text = Settings.Default.CatalogExportSeasonWord;
            XLSCountryBox.Text = Settings.Default.CatalogExportCountry;
            XLSWarehouseBox.Text = Settings.Default.CatalogExportWarehouse;
            XLSLhwBox.Text = Settings.Default.CatalogExportLhw;
            XLSStock2Box.Text = Settings.Default.CatalogExportStock2;
            XLSObsoleteBox.Text = Settings.Default.CatalogExportObsolete;
            XLSPrice2Box.Text = Settings.Default.CatalogExportPrice2;
            XLSSpikesBox.Text = Settings.Default.CatalogExportSpikes;
            XLSModificatorTranscriptBox.Text = Settings.Default.CatalogExportModificatorTranscript;
            XLSModificatorBox.Text = Settings.Default.CatalogExportModificator;
            XLSSpeedTranscriptBox.Text = Settings.Default.CatalogExportSpeedTranscript;
            XLSPictureSmallBox.Text = Settings.Default.CatalogExportPictureSmall;
            XLSDiameterBox.Text = Settings.Default.CatalogExportDiameter;
            XLSHeightBox.Text = Settings.Default.CatalogExportHeight;
            XLSWidthBox.Text = Settings.Default.CatalogExportWidth;
            XLSSeasonBox.Text = Settings.Default.CatalogExportSeason;
            XLSDescriptionBox.Text = Settings.Default.CatalogExportDescription;
            // The XLS tab has no boxes for the encoding, decimal separator, value borders, value
            // separator, retail prices or parent name keys. Those settings exist only on the CSV
            // side.
            XLSLinksExistBox.Text = Settings.Default.CatalogExportLinksExist;

            // These flags each have a single control, so they are restored once.
            // WithHeadersCheckBox affects only which CSV exporter class Export builds.
            WithHeadersCheckBox.Checked = Settings.Default.CatalogExportWithHeaders;
            AutoopenCheck.Checked = Settings.Default.CatalogExportAutoOpen;
            // FlatRadioButton gets the saved flag here and HierRadioButton its inverse just below.
            // After both lines exactly one of the pair is checked, whatever the saved value.
            FlatRadioButton.Checked = Settings.Default.CatalogExportFlat;
            // Restored into the checkbox whose value Export copies into
            // CatalogExportSettings.UserchangedOnly for both jobs.
            UserchangedOnly.Checked = Settings.Default.CatalogExportUserChangedOnly;
 
            // Only one of the flat and hierarchy options is stored. The hierarchy button always
            // gets the inverse of the flat flag.
            HierRadioButton.Checked = !Settings.Default.CatalogExportFlat;
            // The three upload type flags are stored separately. If none of them is saved as true,
            // none of the buttons is checked, and Export then treats the choice as OnlyParent.
            AllRadioButton.Checked = Settings.Default.CatalogExportTypeAll;
            // Each of the three upload type flags is stored separately, so the settings can hold
            // any mix of them. Export resolves whatever combination the buttons end up in by its
            // All, then OnlyChild, then OnlyParent order.
            OnlyChildRadioButton.Checked = Settings.Default.CatalogExportTypeOnlyChild;
            OnlyParentRadioButton.Checked = Settings.Default.CatalogExportTypeOnlyParent;
        }
        #endregion
        #region Loading, Saving And Restoring Settings
        /// <summary>
        /// Writes the control values back to the user settings. It runs on every close, whether the
        /// dialog ends with OK or Cancel.
        /// </summary>
        void SaveSettings()
        {
            // Every value is copied unconditionally, including from disabled boxes. A header name
            // typed before its column was switched off is still saved.
            Settings.Default.CatalogExportDestination = DestinationBox.Text;
            // Stored as indexes, not values. They must stay consistent with the item order built
            // in InitializeSettingsInterface.
            Settings.Default.CatalogExportEncoding = EncodingBox.SelectedIndex;
            Settings.Default.CatalogExportDecimalSeparator = DecimalBox.SelectedIndex;
            // Text is saved for both free-text combos, mirroring how InitializeSettingsInterface
            // restores them.
            Settings.Default.CatalogExportValueBorders = ValueBordersBox.Text;
            Settings.Default.CatalogExportValueSeparator = SeparatorBox.Text;
            // Example of the overwrite the XLS block below causes: if MainIDBox reads A and
            // XLSMainIDBox reads B, this line stores A and the XLS line later stores B. On the
            // next open, both tabs show B.
            Settings.Default.CatalogExportMainID = MainIDBox.Text;
            // LCurrencyBox and LVolumeBox are saved under LocalCurrency and LocalVolume, the same
            // key names InitializeSettingsInterface reads.
            Settings.Default.CatalogExportLocalCurrency = LCurrencyBox.Text;
            Settings.Default.CatalogExportLocalVolume = LVolumeBox.Text;
            Settings.Default.CatalogExportChildOptions = ChildOptionsBox.Text;
            Settings.Default.CatalogExportAttributes = AttributesBox.Text;
            Settings.Default.CatalogExportAttributeValues = AttributeValuesBox.Text;
            Settings.Default.CatalogExportParentArticle = ParentArticleBox.Text;
            Settings.Default.CatalogExportArticle = ArticleBox.Text;
            Settings.Default.CatalogExportStock = StockBox.Text;
            Settings.Default.CatalogExportModel = ModelBox.Text;
            Settings.Default.CatalogExportRadial = RadialBox.Text;
            Settings.Default.CatalogExportSpeedIndex = SpeedIndexBox.Text;
            Settings.Default.CatalogExportLoadTranscript2 = LoadTranscript2Box.Text;
            Settings.Default.CatalogExportLoadIndex2 = LoadIndex2Box.Text;
            Settings.Default.CatalogExportLoadTranscript1 = LoadTranscript1Box.Text;
            Settings.Default.CatalogExportCurrency = CurrencyBox.Text;
            Settings.Default.CatalogExportLoadIndex1 = LoadIndex1Box.Text;
            Settings.Default.CatalogExportDistributor = DistributorBox.Text;
            Settings.Default.CatalogExportSeasonWord = SeasonWordBox.Text;
            Settings.Default.CatalogExportCountry = CountryBox.Text;
            Settings.Default.CatalogExportWarehouse = WarehouseBox.Text;
            Settings.Default.CatalogExportLhw = LhwBox.Text;
            Settings.Default.CatalogExportStock2 = Stock2Box.Text;
            Settings.Default.CatalogExportObsolete = ObsoleteBox.Text;
            Settings.Default.CatalogExportPrice2 = Price2Box.Text;
            Settings.Default.CatalogExportSpikes = SpikesBox.Text;
            Settings.Default.CatalogExportModificatorTranscript = ModificatorTranscriptBox.Text;
            Settings.Default.CatalogExportModificator = ModificatorBox.Text;
            Settings.Default.CatalogExportSpeedTranscript = SpeedTranscriptBox.Text;
            Settings.Default.CatalogExportPictureSmall = PictureSmallBox.Text;
            Settings.Default.CatalogExportDiameter = DiameterBox.Text;
            Settings.Default.CatalogExportHeight = HeightBox.Text;
            Settings.Default.CatalogExportWidth = WidthBox.Text;
            Settings.Default.CatalogExportSeason = SeasonBox.Text;
            Settings.Default.CatalogExportDescription = DescriptionBox.Text;
            Settings.Default.CatalogExportOneColumns = OneColumnCheck.Checked;
            Settings.Default.CatalogExportLinksExist = LinksExistBox.Text;
            // RetailPrices and ParentName have no XLS counterpart. For these keys the CSV box
            // values are the ones that persist, unlike the shared header keys.
            Settings.Default.CatalogExportRetailPrices = RetailPricesTextBox.Text;
            Settings.Default.CatalogExportNotNullPriceAndStockOnly = NotNullPriceAndStockOnlyCheck.Checked;
            Settings.Default.CatalogExportParentName = ParentNameTextBox.Text;

            // The XLS boxes write to the same keys as the CSV boxes above. Because they are
            // written last, the XLS tab's header names are the ones that persist and that both
            // tabs load next time.
            Settings.Default.CatalogExportXLSDestination = XLSDestinationBox.Text;
            // The XLS destination just above has its own key, so this block never overwrites the
            // CSV path. From this line on, each assignment replaces a value written in the CSV
            // block.
            Settings.Default.CatalogExportMainID = XLSMainIDBox.Text;
            Settings.Default.CatalogExportLocalCurrency = XLSLCurrencyBox.Text;
            Settings.Default.CatalogExportLocalVolume = XLSLVolumeBox.Text;
            Settings.Default.CatalogExportChildOptions = XLSChildOptionsBox.Text;
            Settings.Default.CatalogExportAttributes = XLSAttributesBox.Text;
            Settings.Default.CatalogExportAttributeValues = XLSAttributeValuesBox.Text;
            Settings.Default.CatalogExportParentArticle = XLSParentArticleBox.Text;
            Settings.Default.CatalogExportArticle = XLSArticleBox.Text;
            Settings.Default.CatalogExportStock = XLSStockBox.Text;
            Settings.Default.CatalogExportModel = XLSModelBox.Text;
            Settings.Default.CatalogExportRadial = XLSRadialBox.Text;
            Settings.Default.CatalogExportSpeedIndex = XLSSpeedIndexBox.Text;
            Settings.Default.CatalogExportLoadTranscript2 = XLSLoadTranscript2Box.Text;
            Settings.Default.CatalogExportLoadIndex2 = XLSLoadIndex2Box.Text;
            Settings.Default.CatalogExportLoadTranscript1 = XLSLoadTranscript1Box.Text;
            Settings.Default.CatalogExportCurrency = XLSCurrencyBox.Text;
            Settings.Default.CatalogExportLoadIndex1 = XLSLoadIndex1Box.Text;
            Settings.Default.CatalogExportDistributor = XLSDistributorBox.Text;
            Settings.Default.CatalogExportSeasonWord = XLSSeasonWordBox.Text;
            Settings.Default.CatalogExportCountry = XLSCountryBox.Text;
            Settings.Default.CatalogExportWarehouse = XLSWarehouseBox.Text;
            Settings.Default.CatalogExportLhw = XLSLhwBox.Text;
            Settings.Default.CatalogExportStock2 = XLSStock2Box.Text;
            Settings.Default.CatalogExportObsolete = XLSObsoleteBox.Text;
            Settings.Default.CatalogExportPrice2 = XLSPrice2Box.Text;
            Settings.Default.CatalogExportSpikes = XLSSpikesBox.Text;
            Settings.Default.CatalogExportModificatorTranscript = XLSModificatorTranscriptBox.Text;
            Settings.Default.CatalogExportModificator = XLSModificatorBox.Text;
            Settings.Default.CatalogExportSpeedTranscript = XLSSpeedTranscriptBox.Text;
            Settings.Default.CatalogExportPictureSmall = XLSPictureSmallBox.Text;
            Settings.Default.CatalogExportDiameter = XLSDiameterBox.Text;
            Settings.Default.CatalogExportHeight = XLSHeightBox.Text;
            Settings.Default.CatalogExportWidth = XLSWidthBox.Text;
            Settings.Default.CatalogExportSeason = XLSSeasonBox.Text;
            Settings.Default.CatalogExportDescription = XLSDescriptionBox.Text;
            // LinksExist follows the same rule: the XLS box value replaces the CSV one written a
            // few lines above.
            Settings.Default.CatalogExportLinksExist = XLSLinksExistBox.Text;

            // These flags have one control each, so the order of writes does not change what is
            // stored.
            Settings.Default.CatalogExportWithHeaders = WithHeadersCheckBox.Checked;
            Settings.Default.CatalogExportAutoOpen = AutoopenCheck.Checked;
            // Only the flat flag is saved. The hierarchy option is rebuilt as its inverse on load.
            Settings.Default.CatalogExportFlat = FlatRadioButton.Checked;
            Settings.Default.CatalogExportUserChangedOnly = UserchangedOnly.Checked;

            // Each upload type button is saved separately from its current Checked state. The next
            // load restores each flag as stored, and Export then decides among them by its All,
            // OnlyChild, OnlyParent order.
            Settings.Default.CatalogExportTypeAll = AllRadioButton.Checked;
            Settings.Default.CatalogExportTypeOnlyChild = OnlyChildRadioButton.Checked;
            Settings.Default.CatalogExportTypeOnlyParent = OnlyParentRadioButton.Checked;
        }
        #endregion
        #region Constructor and form openning and closing acts
        /// <summary>
        /// The project must not be null. The point-of-sale hierarchy is stored as given and later
        /// passed to the exporters.
        /// </summary>
        public CatalogExportDialog(Project project, INamedHierarchy<PointOfSale> pointOfSales)
        {
            // The null check runs before InitializeComponent, so a call with no project fails
            // without building any controls.
            if (project == null)
                throw new ArgumentNullException("project");
            // Controls must exist before anything touches them. The settings themselves are only
            // loaded in OnLoad.
            InitializeComponent();


            // Both fields are read only later, by the two toggle methods and by Export, all of
            // which run after construction.
            _project = project;
            // No null check is made on the hierarchy. Whatever is passed, null included, reaches
            // both exporters' Export calls unchanged.
            _pointsOfSales = pointOfSales;
        }
        /// <summary>
        /// Runs when the form is first shown, after the constructor, so every control that
        /// InitializeSettingsInterface fills already exists.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Settings are applied before base.OnLoad, so Load event handlers already see the
            // restored values.
            InitializeSettingsInterface();
            base.OnLoad(e);
        }
        /// <summary>
        /// The values saved are those in the controls at the moment of closing, including anything
        /// changed after an export has run.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Settings are saved before base.OnClosing. They are saved even if a handler then
            // cancels the close.
            SaveSettings();
            base.OnClosing(e);
        }
        #endregion
        #region Controls logic
        #region CSV Tab
        /// <summary>
        /// Syncs the CSV tab: each header name box is enabled only while its column checkbox is
        /// ticked. The distributor and warehouse columns are also locked when the project has no
        /// such data.
        /// </summary>
        void ToggleControlsAccordingCheckboxes()
        {
            // Distributor columns are available when either the distributor stock or the
            // distributor price exists in the project parameters.
            if (_project.Parameters.DistributorStockExists || _project.Parameters.DistributorPriceExists)
            {
                // In this branch the box follows its checkbox, but the checkbox's own Enabled
                // state is left alone. Nothing in this method sets a checkbox's Enabled back to
                // true.
                DistributorStockBox.Enabled = DistributorStockCheck.Checked;
                DistributorPriceBox.Enabled = DistributorPriceCheck.Checked;
            }
            else
            {
                // With no distributor data, the checkboxes themselves are disabled too, so the
                // user cannot turn those columns on. Their Checked state is left as it was.
                DistributorStockBox.Enabled = false;
                DistributorStockCheck.Enabled = false;
                DistributorPriceBox.Enabled = false;
                DistributorPriceCheck.Enabled = false;
            }

            // Availability of all five warehouses depends only on the parameters for warehouse 1.
            if (_project.Parameters.Warehouse1NameExists || _project.Parameters.Warehouse1StockExists)
            {
                // Example: with Warehouse1StockExists true and Warehouse1NameExists false, all ten
                // warehouse boxes, including those for warehouses 2 to 5, follow their checkboxes.
                Warehouse1NameBox.Enabled = Warehouse1NameCheck.Checked;
                Warehouse1StockBox.Enabled = Warehouse1StockCheck.Checked;

                Warehouse2NameBox.Enabled = Warehouse2NameCheck.Checked;
                Warehouse2StockBox.Enabled = Warehouse2StockCheck.Checked;

                Warehouse3NameBox.Enabled = Warehouse3NameCheck.Checked;
                Warehouse3StockBox.Enabled = Warehouse3StockCheck.Checked;

                Warehouse4NameBox.Enabled = Warehouse4NameCheck.Checked;
                Warehouse4StockBox.Enabled = Warehouse4StockCheck.Checked;

                Warehouse5NameBox.Enabled = Warehouse5NameCheck.Checked;
                Warehouse5StockBox.Enabled = Warehouse5StockCheck.Checked;
            }
            else
            {
                // Disabling the checkboxes blocks user changes but does not clear Checked. Export
                // still reads the Checked values.
                Warehouse1NameCheck.Enabled = false;
                Warehouse1NameBox.Enabled = false;
                Warehouse1StockCheck.Enabled = false;
                Warehouse1StockBox.Enabled = false;

                Warehouse2NameCheck.Enabled = false;
                Warehouse2NameBox.Enabled = false;
                Warehouse2StockCheck.Enabled = false;
                Warehouse2StockBox.Enabled = false;

                Warehouse3NameCheck.Enabled = false;
                Warehouse3NameBox.Enabled = false;
                Warehouse3StockCheck.Enabled = false;
                Warehouse3StockBox.Enabled = false;

                Warehouse4NameCheck.Enabled = false;
                Warehouse4NameBox.Enabled = false;
                Warehouse4StockCheck.Enabled = false;
                Warehouse4StockBox.Enabled = false;

                Warehouse5NameCheck.Enabled = false;
                Warehouse5NameBox.Enabled = false;
                Warehouse5StockCheck.Enabled = false;
                Warehouse5StockBox.Enabled = false;
            }

            

            // From here on, each listed box mirrors its checkbox regardless of project data:
            // Checked true enables the box and false disables it.
            BrendBox.Enabled = BrendCheck.Checked;
            BusCategoryBox.Enabled = BusCategoryCheck.Checked;
            BusClassBox.Enabled = BusClassCheck.Checked;
            CategoryBox.Enabled = CategoryCheck.Checked;
            ChildOptionsBox.Enabled = ChildOptionsCheck.Checked;
            CoverBox.Enabled = CoverCheck.Checked;
            CurrencyBox.Enabled = CurrencyCheck.Checked;
            LCurrencyBox.Enabled = LCurrencyCheck.Checked;
            LhwBox.Enabled = LhwCheck.Checked;
            LoadBox.Enabled = LoadCheck.Checked;
            LoadIndex1Box.Enabled = LoadIndex1Check.Checked;
            LoadIndex2Box.Enabled = LoadIndex2Check.Checked;
            LoadTranscript1Box.Enabled = LoadTranscript1Check.Checked;
            LoadTranscript2Box.Enabled = LoadTranscript2Check.Checked;
            ModelBox.Enabled = ModelCheck.Checked;
            ModificatorBox.Enabled = ModificatorCheck.Checked;
            ModificatorTranscriptBox.Enabled = ModificatorTranscriptCheck.Checked;
            ObsoleteBox.Enabled = ObsoleteCheck.Checked;
            PictureBig2Box.Enabled = PictureBig2Check.Checked;
            PictureBigBox.Enabled = PictureBigCheck.Checked;
            PictureSmall2Box.Enabled = PictureSmall2Check.Checked;
            PictureSmallBox.Enabled = PictureSmallCheck.Checked;
            PriceBox.Enabled = PriceCheck.Checked;
            Price2Box.Enabled = Price2Check.Checked;
            ProductNameBox.Enabled = ProductNameCheck.Checked;
            LVolumeBox.Enabled = LVolumeCheck.Checked;
            Radius2Box.Enabled = Radius2Check.Checked;
            RadialBox.Enabled = RadialCheck.Checked;
            RadiusBox.Enabled = RadiusCheck.Checked;
            // The retail price and parent name controls follow the same rule, although their names
            // end in TextBox and CheckBox rather than Box and Check.
            RetailPricesTextBox.Enabled = RetailPricesCheckBox.Checked;
            
                                  
            HolesCount2Box.Enabled = HolesCount2Check.Checked;
            HolesCountBox.Enabled = HolesCountCheck.Checked;
            SeasonWordBox.Enabled = SeasonWordCheck.Checked;
            
            
            HeightBox.Enabled = HeightCheck.Checked;
            IdentifierBox.Enabled = IdentifierCheck.Checked;
            LinksExistBox.Enabled = LinksExistCheck.Checked;
            ManufacturerIdentifierBox.Enabled = ManufacturerIdentifierCheck.Checked;
            ParentArticleBox.Enabled = ParentArticleCheck.Checked;
            ParentNameTextBox.Enabled = ParentNameCheckBox.Checked;
            ProductionStateBox.Enabled = ProductionStateCheck.Checked;
            ProductPublishBox.Enabled = ProductPublishCheck.Checked;
            StockBox.Enabled = StockCheck.Checked;
            Stock2Box.Enabled = Stock2Check.Checked;
            SpeedIndexBox.Enabled = SpeedIndexCheck.Checked;
            SpeedTranscriptBox.Enabled = SpeedTranscriptCheck.Checked;
            SpikesBox.Enabled = SpikesCheck.Checked;
            SeasonBox.Enabled = SeasonCheck.Checked;
            VolumeBox.Enabled = VolumeCheck.Checked;
            WeightBox.Enabled = WeightCheck.Checked;
            WheelDiskTypeBox.Enabled = WheelDiskTypeCheck.Checked;
            WidthBox.Enabled = WidthCheck.Checked;
            
            AttributesBox.Enabled = AttributesCheck.Checked;
            AttributeValuesBox.Enabled = AttributeValuesCheck.Checked;
            ArticleBox.Enabled = ArticleCheck.Checked;
            CountryBox.Enabled = CountryCheck.Checked;
            DiameterBox.Enabled = DiameterCheck.Checked;
            DistributorProductNameBox.Enabled = DistributorProductNameCheck.Checked;
            DistributorBox.Enabled = DistributorCheck.Checked;
            DistributorIdentifierBox.Enabled = DistributorIdentifierCheck.Checked;
            DistributorNomenclatureIdentifierBox.Enabled = DistributorNomenclatureIdentifierCheck.Checked;
            BoomBox.Enabled = BoomCheck.Checked;
            BoomETBox.Enabled = BoomETCheck.Checked;
            CentralHoleDiameterDIABox.Enabled = CentralHoleDiameterDIACheck.Checked;
            CentralHoleDiameterBox.Enabled = CentralHoleDiameterCheck.Checked;
            CentralMountingHoleDiameterBox.Enabled = CentralMountingHoleDiameterCheck.Checked;
            CentralMountingHoleDiameter2Box.Enabled = CentralMountingHoleDiameter2Check.Checked;
            CodeBox.Enabled = CodeCheck.Checked;
            ColorBox.Enabled = ColorCheck.Checked;
            CommentBox.Enabled = CommentCheck.Checked;
            DescriptionBox.Enabled = DescriptionCheck.Checked;
            MainIDBox.Enabled = MainIDCheck.Checked;
            ManufacturerIdentifierBox.Enabled = ManufacturerIdentifierCheck.Checked;
            MaterialBox.Enabled = MaterialCheck.Checked;
            ModelBox.Enabled = ModelCheck.Checked;
            MountingHolesCountBox.Enabled = MountingHolesCountCheck.Checked;
            NomenclatureBox.Enabled = NomenclatureCheck.Checked;
            ProductionTypeBox.Enabled = ProductionTypeCheck.Checked;
            // Warehouses 1–4 are set again here from their checkboxes, after the branch above.
            // This also applies when the project has no warehouse data.
            Warehouse1NameBox.Enabled = Warehouse1NameCheck.Checked;
            Warehouse1StockBox.Enabled = Warehouse1StockCheck.Checked;
            Warehouse2NameBox.Enabled = Warehouse2NameCheck.Checked;
            Warehouse2StockBox.Enabled = Warehouse2StockCheck.Checked;
            Warehouse3NameBox.Enabled = Warehouse3NameCheck.Checked;
            Warehouse3StockBox.Enabled = Warehouse3StockCheck.Checked;
            Warehouse4NameBox.Enabled = Warehouse4NameCheck.Checked;
            // After this last pair, Warehouse5NameBox and Warehouse5StockBox still hold what the
            // branch above gave them. Example: with no warehouse data and both Warehouse2NameCheck
            // and Warehouse5NameCheck ticked, Warehouse2NameBox ends enabled and Warehouse5NameBox
            // disabled.
            Warehouse4StockBox.Enabled = Warehouse4StockCheck.Checked;
            

        }
        #endregion
        #region XLS Tab
        /// <summary>
        /// The XLS tab counterpart of ToggleControlsAccordingCheckboxes. It follows the same rules
        /// for the XLS controls.
        /// </summary>
        void XLSToggleControlsAccordingCheckboxes()
        {
            // Reads the same project parameters as the CSV method, so both tabs lock their
            // distributor and warehouse columns under the same conditions.
            if (_project.Parameters.DistributorStockExists || _project.Parameters.DistributorPriceExists)
            {                
                XLSDistributorStockBox.Enabled = XLSDistributorStockCheck.Checked;
                XLSDistributorPriceBox.Enabled = XLSDistributorPriceCheck.Checked;

            }
            else
            {
                XLSDistributorStockCheck.Enabled = false;
                XLSDistributorStockBox.Enabled = false;

                XLSDistributorPriceCheck.Enabled = false;
                XLSDistributorPriceBox.Enabled = false;
            }

            if (_project.Parameters.Warehouse1NameExists || _project.Parameters.Warehouse1StockExists)
            {                
                XLSWarehouse1NameBox.Enabled = XLSWarehouse1NameCheck.Checked;
                XLSWarehouse1StockBox.Enabled = XLSWarehouse1StockCheck.Checked;       

                XLSWarehouse2NameBox.Enabled = XLSWarehouse2NameCheck.Checked;
                XLSWarehouse2StockBox.Enabled = XLSWarehouse2StockCheck.Checked;              

                XLSWarehouse3NameBox.Enabled = XLSWarehouse3NameCheck.Checked;
                XLSWarehouse3StockBox.Enabled = XLSWarehouse3StockCheck.Checked;        
                
                XLSWarehouse4NameBox.Enabled = XLSWarehouse4NameCheck.Checked;
                XLSWarehouse4StockBox.Enabled = XLSWarehouse4StockCheck.Checked;

                XLSWarehouse5NameBox.Enabled = XLSWarehouse5NameCheck.Checked;
                XLSWarehouse5StockBox.Enabled = XLSWarehouse5StockCheck.Checked;
            }
            else
            {
                // As on the CSV tab, disabling these checkboxes keeps their Checked value. The XLS
                // job later reads that value into the matching Warehouse...Enabled flag.
                XLSWarehouse1NameCheck.Enabled = false;
                XLSWarehouse1NameBox.Enabled = false;       
                XLSWarehouse1StockCheck.Enabled = false;
                XLSWarehouse1StockBox.Enabled = false;                

                XLSWarehouse2NameCheck.Enabled = false;
                XLSWarehouse2NameBox.Enabled = false;               
                XLSWarehouse2StockCheck.Enabled = false;
                XLSWarehouse2StockBox.Enabled = false;              

                XLSWarehouse3NameCheck.Enabled = false;
                XLSWarehouse3NameBox.Enabled = false;             
                XLSWarehouse3StockCheck.Enabled = false;
                XLSWarehouse3StockBox.Enabled = false;               

                XLSWarehouse4NameCheck.Enabled = false;
                XLSWarehouse4NameBox.Enabled = false;              
                XLSWarehouse4StockCheck.Enabled = false;
                XLSWarehouse4StockBox.Enabled = false;             

                XLSWarehouse5NameCheck.Enabled = false;
                XLSWarehouse5NameBox.Enabled = false;
                XLSWarehouse5StockCheck.Enabled = false;
                XLSWarehouse5StockBox.Enabled = false;
                
            }

            // Each remaining XLS box mirrors its own XLS checkbox. The XLS tab's enabled state
            // never depends on the CSV tab's checkboxes.
            XLSBrendBox.Enabled = XLSBrendCheck.Checked;
            XLSBusCategoryBox.Enabled = XLSBusCategoryCheck.Checked;
            XLSBusClassBox.Enabled = XLSBusClassCheck.Checked;
            XLSCategoryBox.Enabled = XLSCategoryCheck.Checked;
            XLSChildOptionsBox.Enabled = XLSChildOptionsCheck.Checked;
            XLSCoverBox.Enabled = XLSCoverCheck.Checked;
            XLSCurrencyBox.Enabled = XLSCurrencyCheck.Checked;
            XLSLCurrencyBox.Enabled = XLSLCurrencyCheck.Checked;
            XLSLhwBox.Enabled = XLSLhwCheck.Checked;
            XLSLoadBox.Enabled = XLSLoadCheck.Checked;
            XLSLoadIndex1Box.Enabled = XLSLoadIndex1Check.Checked;
            XLSLoadIndex2Box.Enabled = XLSLoadIndex2Check.Checked;
            XLSLoadTranscript1Box.Enabled = XLSLoadTranscript1Check.Checked;
            XLSLoadTranscript2Box.Enabled = XLSLoadTranscript2Check.Checked;
            XLSModelBox.Enabled = XLSModelCheck.Checked;
            XLSModificatorBox.Enabled = XLSModificatorCheck.Checked;
            XLSModificatorTranscriptBox.Enabled = XLSModificatorTranscriptCheck.Checked;
            XLSObsoleteBox.Enabled = XLSObsoleteCheck.Checked;
            XLSPictureBig2Box.Enabled = XLSPictureBig2Check.Checked;
            XLSPictureBigBox.Enabled = XLSPictureBigCheck.Checked;
            XLSPictureSmall2Box.Enabled = XLSPictureSmall2Check.Checked;
            XLSPictureSmallBox.Enabled = XLSPictureSmallCheck.Checked;
            XLSPriceBox.Enabled = XLSPriceCheck.Checked;
            XLSPrice2Box.Enabled = XLSPrice2Check.Checked;
            XLSProductNameBox.Enabled = XLSProductNameCheck.Checked;
            XLSLVolumeBox.Enabled = XLSLVolumeCheck.Checked;
            XLSRadius2Box.Enabled = XLSRadius2Check.Checked;
            XLSRadialBox.Enabled = XLSRadialCheck.Checked;
            XLSRadiusBox.Enabled = XLSRadiusCheck.Checked;

            XLSHolesCount2Box.Enabled = XLSHolesCount2Check.Checked;
            XLSHolesCountBox.Enabled = XLSHolesCountCheck.Checked;
            XLSSeasonBox.Enabled = XLSSeasonCheck.Checked;
            XLSSeasonWordBox.Enabled = XLSSeasonWordCheck.Checked;
            XLSSpeedBox.Enabled = XLSSpeedCheck.Checked;
            XLSHeightBox.Enabled = XLSHeightCheck.Checked;
            // XLSLinksExistBox follows XLSLinksExistCheck, whose state becomes the XLS exporter's
            // LinksExistEnabled.
            XLSLinksExistBox.Enabled = XLSLinksExistCheck.Checked;
            XLSManufacturerIdentifierBox.Enabled = XLSManufacturerIdentifierCheck.Checked;
            XLSParentArticleBox.Enabled = XLSParentArticleCheck.Checked;
            XLSProductionStateBox.Enabled = XLSProductionStateCheck.Checked;
            XLSProductPublishBox.Enabled = XLSProductPublishCheck.Checked;
            XLSStockBox.Enabled = XLSStockCheck.Checked;
            XLSStock2Box.Enabled = XLSStock2Check.Checked;
            XLSSpeedIndexBox.Enabled = XLSSpeedIndexCheck.Checked;
            XLSSpeedTranscriptBox.Enabled = XLSSpeedTranscriptCheck.Checked;
            XLSSpikesBox.Enabled = XLSSpikesCheck.Checked;
            XLSSeasonBox.Enabled = XLSSeasonCheck.Checked;
            XLSVolumeBox.Enabled = XLSVolumeCheck.Checked;
            XLSWeightBox.Enabled = XLSWeightCheck.Checked;
            XLSWheelDiskTypeBox.Enabled = XLSWheelDiskTypeCheck.Checked;
            XLSWidthBox.Enabled = XLSWidthCheck.Checked;
            
            XLSAttributesBox.Enabled = XLSAttributesCheck.Checked;
            XLSAttributeValuesBox.Enabled = XLSAttributeValuesCheck.Checked;
            XLSArticleBox.Enabled = XLSArticleCheck.Checked;
            XLSCountryBox.Enabled = XLSCountryCheck.Checked;
            XLSDiameterBox.Enabled = XLSDiameterCheck.Checked;
            XLSDistributorProductNameBox.Enabled = XLSDistributorProductNameCheck.Checked;
            XLSDistributorBox.Enabled = XLSDistributorCheck.Checked;
            XLSDistributorIdentifierBox.Enabled = XLSDistributorIdentifierCheck.Checked;
            XLSDistributorNomenclatureIdentifierBox.Enabled = XLSDistributorNomenclatureIdentifierCheck.Checked;
            XLSBoomBox.Enabled = XLSBoomCheck.Checked;
            XLSBoomETBox.Enabled = XLSBoomETCheck.Checked;
            XLSCentralHoleDiameterDIABox.Enabled = XLSCentralHoleDiameterDIACheck.Checked;
            XLSCentralHoleDiameterBox.Enabled = XLSCentralHoleDiameterCheck.Checked;
            XLSCentralMountingHoleDiameterBox.Enabled = XLSCentralMountingHoleDiameterCheck.Checked;
            XLSCentralMountingHoleDiameter2Box.Enabled = XLSCentralMountingHoleDiameter2Check.Checked;
            XLSCodeBox.Enabled = XLSCodeCheck.Checked;
            XLSColorBox.Enabled = XLSColorCheck.Checked;
            XLSCommentBox.Enabled = XLSCommentCheck.Checked;
            XLSDescriptionBox.Enabled = XLSDescriptionCheck.Checked;
            XLSMainIDBox.Enabled = XLSMainIDCheck.Checked;
            XLSManufacturerIdentifierBox.Enabled = XLSManufacturerIdentifierCheck.Checked;
            XLSMaterialBox.Enabled = XLSMaterialCheck.Checked;
            XLSModelBox.Enabled = XLSModelCheck.Checked;
            XLSMountingHolesCountBox.Enabled = XLSMountingHolesCountCheck.Checked;
            XLSNomenclatureBox.Enabled = XLSNomenclatureCheck.Checked;
            XLSProductionTypeBox.Enabled = XLSProductionTypeCheck.Checked;
            // All five XLS warehouse boxes are set again from their checkboxes after the branch
            // above, whatever the project parameters are.
            XLSWarehouse1NameBox.Enabled = XLSWarehouse1NameCheck.Checked;
            XLSWarehouse1StockBox.Enabled = XLSWarehouse1StockCheck.Checked;
            XLSWarehouse2NameBox.Enabled = XLSWarehouse2NameCheck.Checked;
            XLSWarehouse2StockBox.Enabled = XLSWarehouse2StockCheck.Checked;
            XLSWarehouse3NameBox.Enabled = XLSWarehouse3NameCheck.Checked;
            XLSWarehouse3StockBox.Enabled = XLSWarehouse3StockCheck.Checked;
            XLSWarehouse4NameBox.Enabled = XLSWarehouse4NameCheck.Checked;
            XLSWarehouse4StockBox.Enabled = XLSWarehouse4StockCheck.Checked;
            XLSWarehouse5NameBox.Enabled = XLSWarehouse5NameCheck.Checked;
            // Unlike the CSV method, warehouse 5 is included here. With no warehouse data, all
            // five XLS name and stock boxes end up following their checkboxes while the checkboxes
            // stay disabled; for example, a ticked XLSWarehouse5StockCheck leaves an enabled box
            // beside a disabled checkbox.
            XLSWarehouse5StockBox.Enabled = XLSWarehouse5StockCheck.Checked;
        }
        #endregion
        #endregion
        #region Export process management
        /// <summary>
        /// Runs the export to CSV, to XLS, or to both, depending on which destination paths are
        /// filled in. Overwriting an existing file is confirmed with the user first. Any failure is
        /// shown in a message box and is not rethrown.
        /// </summary>
        void Export()
        {
            // Both streams are declared outside the try block, so the finally block can close
            // whichever ones were opened.
            Stream catalogStream = null;
            // Each stream stays null when its destination box is empty. That null later decides
            // whether the matching background job is started and whether the finally block closes
            // anything.
            FileStream xlsStream = null;
            // The single try covers everything from opening the transaction to starting the jobs,
            // so an exception from any of these steps reaches the one catch block below.
            try
            {
                // The transaction is opened before any check or prompt. Every exit path, including
                // the early returns after a declined overwrite, passes through the finally block,
                // which closes it again. A commit happens only inside the CSV background job, and
                // only when the export action is not empty.
                _project.TransactionOpen("Экспорт каталога");

                // Export proceeds when at least one destination is filled in. When both paths are
                // empty, the else branch shows a message and nothing is written.
                if ((!string.IsNullOrEmpty(DestinationBox.Text)) || (!string.IsNullOrEmpty(XLSDestinationBox.Text)))
                {
                    // The steps run in this order: check and open the CSV file, check and open the
                    // XLS file, configure the CSV exporter, then start the jobs. Example: with the
                    // CSV path empty and the XLS path set, only xlsStream is opened and only the
                    // XLS job runs.
                    if (!string.IsNullOrEmpty(DestinationBox.Text))
                    {
                        // File.Exists returns false when it cannot check a path, for example an
                        // invalid name. The FileStream constructor below then raises the error,
                        // which the catch block shows.
                        if (File.Exists(DestinationBox.Text))
                        {
                            // If the user declines to overwrite, the method returns at once. The
                            // finally block still closes the transaction and any stream already
                            // opened. For the XLS prompt, that includes a CSV file which
                            // FileMode.Create has already truncated.
                            if (MessageBox.Show("Файл \"{0}\" уже существует.\nПерезаписать файл?".Формат(DestinationBox.Text), "Подтверждение перезаписи файла", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return;
                        }
                        // FileMode.Create truncates an existing file or creates a new one. By this
                        // point the user has agreed to overwrite or the file did not exist.
                        catalogStream = new FileStream(DestinationBox.Text, FileMode.Create);
                    }
                    
                    // If both boxes name the same file, the CSV FileStream is already open when
                    // this one is created. That stream allows others only to read, so opening it
                    // again for writing throws, and the catch block reports it.
                    if (!string.IsNullOrEmpty(XLSDestinationBox.Text))
                    {
                        if (File.Exists(XLSDestinationBox.Text))
                        {
                            if (MessageBox.Show("Файл \"{0}\" уже существует.\nПерезаписать файл?".Формат(XLSDestinationBox.Text), "Подтверждение перезаписи файла", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return;
                        }
                        // This stream is handed to the XLS exporter inside the background job. It
                        // is closed in the finally block of this method.
                        xlsStream = new FileStream(XLSDestinationBox.Text, FileMode.Create);
                    }
                    
                    // The header checkbox picks the concrete CSV exporter class. Every column
                    // setting below is then applied the same way to either one.
                    if (!WithHeadersCheckBox.Checked)
                        _exporter = new CSVWithoutHeaderCatalogImportExport();
                    else
                        _exporter = new CSVCatalogImportExport();
                    // The value border and separator strings are passed exactly as typed. An empty
                    // box gives an empty string, not a default.
                    _exporter.ValueBordersString = ValueBordersBox.Text;
                    _exporter.ValueSeparatorString = SeparatorBox.Text;
                    // The links and retail price strings are taken raw, like the borders and
                    // separator above. Only the CSV exporter receives RetailPricesString.
                    _exporter.LinksExistString = LinksExistBox.Text;
                    _exporter.RetailPricesString = RetailPricesTextBox.Text;

                    // Each column has two parts: a header name, taken from the text box, and an
                    // include flag, taken from the matching checkbox, set further down. Disabling
                    // a text box does not clear its text, so the name is still passed even when
                    // the column is off.
                    _exporter.BrendString = BrendBox.Text;
                    _exporter.ProductNameString = ProductNameBox.Text;
                    _exporter.PriceString = PriceBox.Text;
                    _exporter.CategoryString = CategoryBox.Text;
                    _exporter.ProductPublishString = ProductPublishBox.Text;
                    _exporter.PictureString = PictureBox.Text;
                    _exporter.MainIDString = MainIDBox.Text;
                    _exporter.LocalCurrencyString = LCurrencyBox.Text;
                    _exporter.LocalVolumeString = LVolumeBox.Text;
                    _exporter.ChildOptionsString = ChildOptionsBox.Text;
                    _exporter.AttributesString = AttributesBox.Text;
                    _exporter.AttributeValuesString = AttributeValuesBox.Text;
                    _exporter.ParentArticleString = ParentArticleBox.Text;
                    _exporter.ParentNameString = ParentNameTextBox.Text;
                    _exporter.ArticleString = ArticleBox.Text;
                    _exporter.StockString = StockBox.Text;
                    _exporter.ModelString = ModelBox.Text;
                    _exporter.RadialString = RadialBox.Text;
                    _exporter.SpeedIndexString = SpeedIndexBox.Text;
                    _exporter.LoadTranscript2String = LoadTranscript2Box.Text;
                    _exporter.LoadIndex2String = LoadIndex2Box.Text;
                    _exporter.LoadTranscript1String = LoadTranscript1Box.Text;
                    _exporter.CurrencyString = CurrencyBox.Text;
                    _exporter.LoadIndex1String = LoadIndex1Box.Text;
                    _exporter.DistributorString = DistributorBox.Text;
                    // The distributor stock and price headers are passed even when a toggle method
                    // has locked those controls because the project lacks distributor data.
                    _exporter.DistributorStockString = DistributorStockBox.Text;
                    _exporter.DistributorPriceString = DistributorPriceBox.Text;
                    _exporter.SeasonWordString = SeasonWordBox.Text;
                    _exporter.CountryString = CountryBox.Text;

                    // WarehouseString is a single header, separate from the five numbered
                    // warehouse name and stock headers set below.
                    _exporter.WarehouseString = WarehouseBox.Text;
                    _exporter.LhwString = LhwBox.Text;
                    _exporter.Stock2String = Stock2Box.Text;
                    _exporter.ObsoleteString = ObsoleteBox.Text;
                    _exporter.Price2String = Price2Box.Text;
                    _exporter.SpikesString = SpikesBox.Text;
                    _exporter.ModificatorTranscriptString = ModificatorTranscriptBox.Text;
                    _exporter.ModificatorString = ModificatorBox.Text;
                    _exporter.SpeedTranscriptString = SpeedTranscriptBox.Text;
                    _exporter.PictureSmallString = PictureSmallBox.Text;
                    _exporter.DiameterString = DiameterBox.Text;
                    _exporter.HeightString = HeightBox.Text;
                    _exporter.WidthString = WidthBox.Text;
                    _exporter.SeasonString = SeasonBox.Text;
                    _exporter.DescriptionString = DescriptionBox.Text;

                    // The five warehouse name headers, then the five stock headers, are passed
                    // whatever the project's warehouse parameters say.
                    _exporter.Warehouse1NameString = Warehouse1NameBox.Text;
                    _exporter.Warehouse2NameString = Warehouse2NameBox.Text;
                    _exporter.Warehouse3NameString = Warehouse3NameBox.Text;
                    _exporter.Warehouse4NameString = Warehouse4NameBox.Text;
                    _exporter.Warehouse5NameString = Warehouse5NameBox.Text;

                    _exporter.Warehouse1StockString = Warehouse1StockBox.Text;
                    _exporter.Warehouse2StockString = Warehouse2StockBox.Text;
                    _exporter.Warehouse3StockString = Warehouse3StockBox.Text;
                    _exporter.Warehouse4StockString = Warehouse4StockBox.Text;
                    _exporter.Warehouse5StockString = Warehouse5StockBox.Text;

                    _exporter.DistributorProductNameString = DistributorProductNameBox.Text;
                    _exporter.DistributorNomenclatureIdentifierString = DistributorNomenclatureIdentifierBox.Text;
                    _exporter.ManufacturerIdentifierString = ManufacturerIdentifierBox.Text;
                    _exporter.DistributorIdentifierString = DistributorIdentifierBox.Text;
                    _exporter.IdentifierString = IdentifierBox.Text;
                    _exporter.WeightString = WeightBox.Text;
                    _exporter.VolumeString = VolumeBox.Text;
                    _exporter.ProductionStateString = ProductionStateBox.Text;
                    _exporter.WheelDiskTypeString = WheelDiskTypeBox.Text;
                    _exporter.BoomString = BoomBox.Text;
                    _exporter.BoomETString = BoomETBox.Text;
                    _exporter.CentralMountingHoleDiameter2String = CentralMountingHoleDiameter2Box.Text;
                    _exporter.CentralMountingHoleDiameterString = CentralMountingHoleDiameterBox.Text;
                    _exporter.CentralHoleDiameterDIAString = CentralHoleDiameterDIABox.Text;
                    _exporter.CentralHoleDiameterString = CentralHoleDiameterBox.Text;
                    _exporter.MountingHolesCountString = MountingHolesCountBox.Text;
                    _exporter.CommentString = CommentBox.Text;
                    _exporter.WheelTypeString = WheelTypeBox.Text;
                    _exporter.MaterialString = MaterialBox.Text;
                    _exporter.ProductionTypeString = ProductionTypeBox.Text;
                    _exporter.ColorString = ColorBox.Text;
                    _exporter.BusCategoryString = BusCategoryBox.Text;
                    _exporter.NomenclatureString = NomenclatureBox.Text;
                    _exporter.CodeString = CodeBox.Text;
                    _exporter.CoverString = CoverBox.Text;
                    _exporter.BusClassString = BusClassBox.Text;
                    _exporter.LoadString = LoadBox.Text;
                    _exporter.SpeedString = SpeedBox.Text;
                    _exporter.HolesCountString = HolesCountBox.Text;
                    _exporter.HolesCount2String = HolesCount2Box.Text;
                    _exporter.RadiusString = RadiusBox.Text;
                    _exporter.Radius2String = Radius2Box.Text;
                    _exporter.PictureBigString = PictureBigBox.Text;
                    _exporter.PictureBig2String = PictureBig2Box.Text;
                    _exporter.PictureSmall2String = PictureSmall2Box.Text;

                    // The one-column and non-zero price/stock options are read from the CSV tab.
                    // The XLS exporter reuses the same two checkboxes.
                    _exporter.OneColumns = OneColumnCheck.Checked;
                    _exporter.NotNullPriceAndStockOnly = NotNullPriceAndStockOnlyCheck.Checked;

                    // These include flags come straight from the checkboxes. A checkbox that
                    // ToggleControlsAccordingCheckboxes disabled keeps whatever Checked value it
                    // had.
                    _exporter.BrendEnabled = BrendCheck.Checked;
                    _exporter.ProductNameEnabled = ProductNameCheck.Checked;
                    _exporter.PriceEnabled = PriceCheck.Checked;
                    _exporter.CategoryEnabled = CategoryCheck.Checked;
                    _exporter.ProductPublishEnabled = ProductPublishCheck.Checked;
                    _exporter.PictureEnabled = PictureCheck.Checked;
                    _exporter.MainIDEnabled = MainIDCheck.Checked;
                    _exporter.LocalCurrencyEnabled = LCurrencyCheck.Checked;
                    _exporter.LocalVolumeEnabled = LVolumeCheck.Checked;
                    _exporter.ChildOptionsEnabled = ChildOptionsCheck.Checked;
                    _exporter.AttributesEnabled = AttributesCheck.Checked;
                    _exporter.AttributeValuesEnabled = AttributeValuesCheck.Checked;
                    _exporter.LinksExistEnabled = LinksExistCheck.Checked;
                    _exporter.ParentArticleEnabled = ParentArticleCheck.Checked;
                    _exporter.ParentNameEnabled = ParentNameCheckBox.Checked;
                    _exporter.ArticleEnabled = ArticleCheck.Checked;
                    _exporter.StockEnabled = StockCheck.Checked;
                    _exporter.ModelEnabled = ModelCheck.Checked;
                    _exporter.RadialEnabled = RadialCheck.Checked;
                    _exporter.SpeedIndexEnabled = SpeedIndexCheck.Checked;
                    _exporter.CurrencyEnabled = CurrencyCheck.Checked;
                    _exporter.LoadIndex1Enabled = LoadIndex1Check.Checked;
                    _exporter.LoadIndex2Enabled = LoadIndex2Check.Checked;
                    _exporter.LoadTranscript1Enabled = LoadTranscript1Check.Checked;
                    _exporter.LoadTranscript2Enabled = LoadTranscript2Check.Checked;
                    _exporter.DistributorEnabled = DistributorCheck.Checked;
                    // Example: in a project with neither distributor stock nor price,
                    // DistributorStockCheck is disabled by the toggle method. If it was ticked
                    // when disabled, DistributorStockEnabled still becomes true here.
                    _exporter.DistributorStockEnabled = DistributorStockCheck.Checked;
                    _exporter.DistributorPriceEnabled = DistributorPriceCheck.Checked;
                    _exporter.SeasonWordEnabled = SeasonWordCheck.Checked;
                    _exporter.CountryEnabled = CountryCheck.Checked;

                    _exporter.WarehouseEnabled = WarehouseCheck.Checked;
                    _exporter.LhwEnabled = LhwCheck.Checked;
                    _exporter.Stock2Enabled = Stock2Check.Checked;
                    _exporter.ObsoleteEnabled = ObsoleteCheck.Checked;
                    _exporter.Price2Enabled = Price2Check.Checked;
                    _exporter.SpikesEnabled = SpikesCheck.Checked;
                    _exporter.ModificatorTranscriptEnabled = ModificatorTranscriptCheck.Checked;
                    _exporter.ModificatorEnabled = ModificatorCheck.Checked;
                    _exporter.SpeedTranscriptEnabled = SpeedTranscriptCheck.Checked;
                    _exporter.PictureSmallEnabled = PictureSmallCheck.Checked;
                    _exporter.DiameterEnabled = DiameterCheck.Checked;
                    _exporter.HeightEnabled = HeightCheck.Checked;
                    _exporter.WidthEnabled = WidthCheck.Checked;
                    _exporter.SeasonEnabled = SeasonCheck.Checked;
                    _exporter.DescriptionEnabled = DescriptionCheck.Checked;

                    _exporter.Warehouse1NameEnabled = Warehouse1NameCheck.Checked;
                    _exporter.Warehouse2NameEnabled = Warehouse2NameCheck.Checked;
                    _exporter.Warehouse3NameEnabled = Warehouse3NameCheck.Checked;
                    _exporter.Warehouse4NameEnabled = Warehouse4NameCheck.Checked;
                    _exporter.Warehouse5NameEnabled = Warehouse5NameCheck.Checked;

                    _exporter.Warehouse1StockEnabled = Warehouse1StockCheck.Checked;
                    _exporter.Warehouse2StockEnabled = Warehouse2StockCheck.Checked;
                    _exporter.Warehouse3StockEnabled = Warehouse3StockCheck.Checked;
                    _exporter.Warehouse4StockEnabled = Warehouse4StockCheck.Checked;
                    _exporter.Warehouse5StockEnabled = Warehouse5StockCheck.Checked;

                    _exporter.DistributorProductNameEnabled = DistributorProductNameCheck.Checked;
                    _exporter.DistributorNomenclatureIdentifierEnabled = DistributorNomenclatureIdentifierCheck.Checked;
                    _exporter.ManufacturerIdentifierEnabled = ManufacturerIdentifierCheck.Checked;
                    _exporter.DistributorIdentifierEnabled = DistributorIdentifierCheck.Checked;
                    _exporter.IdentifierEnabled = IdentifierCheck.Checked;
                    _exporter.WeightEnabled = WeightCheck.Checked;
                    _exporter.VolumeEnabled = VolumeCheck.Checked;
                    _exporter.ProductionStateEnabled = ProductionStateCheck.Checked;
                    _exporter.WheelDiskTypeEnabled = WheelDiskTypeCheck.Checked;
                    _exporter.BoomEnabled = BoomCheck.Checked;
                    _exporter.BoomETEnabled = BoomETCheck.Checked;
                    _exporter.CentralMountingHoleDiameter2Enabled = CentralMountingHoleDiameter2Check.Checked;
                    _exporter.CentralMountingHoleDiameterEnabled = CentralMountingHoleDiameterCheck.Checked;
                    _exporter.CentralHoleDiameterDIAEnabled = CentralHoleDiameterDIACheck.Checked;
                    _exporter.CentralHoleDiameterEnabled = CentralHoleDiameterCheck.Checked;
                    _exporter.MountingHolesCountEnabled = MountingHolesCountCheck.Checked;
                    _exporter.CommentEnabled = CommentCheck.Checked;
                    _exporter.WheelTypeEnabled = WheelTypeCheck.Checked;
                    _exporter.MaterialEnabled = MaterialCheck.Checked;
                    _exporter.ProductionTypeEnabled = ProductionTypeCheck.Checked;
                    _exporter.ColorEnabled = ColorCheck.Checked;
                    _exporter.BusCategoryEnabled = BusCategoryCheck.Checked;
                    _exporter.NomenclatureEnabled = NomenclatureCheck.Checked;
                    _exporter.CodeEnabled = CodeCheck.Checked;
                    _exporter.CoverEnabled = CoverCheck.Checked;
                    _exporter.BusClassEnabled = BusClassCheck.Checked;
                    _exporter.LoadEnabled = LoadCheck.Checked;
                    _exporter.SpeedEnabled = SpeedCheck.Checked;
                    _exporter.HolesCountEnabled = HolesCountCheck.Checked;
                    _exporter.HolesCount2Enabled = HolesCount2Check.Checked;
                    _exporter.RadiusEnabled = RadiusCheck.Checked;
                    _exporter.Radius2Enabled = Radius2Check.Checked;
                    _exporter.PictureBigEnabled = PictureBigCheck.Checked;
                    _exporter.PictureBig2Enabled = PictureBig2Check.Checked;
                    _exporter.PictureSmall2Enabled = PictureSmall2Check.Checked;
                    _exporter.RetailPricesEnabled=RetailPricesCheckBox.Checked;

                    // One settings object is shared by the CSV and XLS jobs. Hierarchic upload is
                    // on exactly when the hierarchy radio button is checked. Upload type falls
                    // back to OnlyParent when neither All nor OnlyChild is checked.
                    var settings = new CatalogExportSettings
                    {
                        ExportIdentifier = new PointOfSaleEntityIdentifier { IdentifierType = PointOfSaleEntityType.PointOfSale, Identifier = _project.PointOfSale.Id },
                        UploadHierarchic = HierRadioButton.Checked,
                        UploadType = AllRadioButton.Checked ? PriceMatcher.Core.Editing.CatalogUploadType.All : (OnlyChildRadioButton.Checked ? PriceMatcher.Core.Editing.CatalogUploadType.OnlyChild : PriceMatcher.Core.Editing.CatalogUploadType.OnlyParent),
                        UserchangedOnly = UserchangedOnly.Checked
                        
                    };

                    // The settings object identifies the export by the project's own point of
                    // sale. If _project.PointOfSale is null, reading its Id throws and the catch
                    // block shows the message before any job starts. The CSV exporter configured
                    // above runs only when this check passes, so with only an XLS path it is
                    // configured but never called.
                    if (catalogStream != null)
                    {
                        // RunProcess reports progress through the status strip controls given to
                        // it. The lambda captures _exporter and settings as they stand now.
                        BackgroundProcessManager.RunProcess(ExportProgress, ExportStatusLabel, "Экспорт каталога в CSV", () =>
                        {
                            // If no encoding is selected, or the selected item is not an Encoding,
                            // the system default encoding is used. The decimal separator is passed
                            // as its combo index: 0 is ",", 1 is ".", matching the item order set
                            // in InitializeSettingsInterface.
                            var action = _exporter.Export(_project.Catalog, _pointsOfSales, settings, EncodingBox.SelectedItem as System.Text.Encoding ?? System.Text.Encoding.Default, DecimalBox.SelectedIndex, catalogStream);
                            // The catalog is saved with the action the export returned, before any
                            // commit.
                            _project.CatalogStorage.Save(_project.Catalog, _project.Parameters, action);
                            // Commit only when the export produced changes. Otherwise the
                            // transaction is just closed in the finally block.
                            if (!action.IsEmpty) _project.TransactionCommit();
                        });
                    }
                    // The XLS job gets the same settings object, hierarchy and catalog as the CSV
                    // job. It neither saves the catalog nor commits the transaction, so an
                    // XLS-only export leaves the transaction to be closed uncommitted.
                    if (xlsStream != null)
                    {

                        BackgroundProcessManager.RunProcess(ExportProgress, ExportStatusLabel, "Экспорт каталога в EXCEL", () =>
                        {
                            // A fresh XLS exporter is built inside the job, and its settings are
                            // read from the XLS tab controls. Like the CSV exporter, it receives
                            // the output stream.
                            var XLSExporter = new XLSCatalogImportExport();
                            // Unlike the CSV exporter, this one gets no value border, separator,
                            // retail price, encoding or decimal separator setting.
                            XLSExporter.LinksExistString = XLSLinksExistBox.Text;

                            XLSExporter.BrendString = XLSBrendBox.Text;
                            XLSExporter.ProductNameString = XLSProductNameBox.Text;
                            XLSExporter.PriceString = XLSPriceBox.Text;
                            XLSExporter.CategoryString = XLSCategoryBox.Text;
                            XLSExporter.ProductPublishString = XLSProductPublishBox.Text;
                            XLSExporter.PictureString = XLSPictureBox.Text;
                            XLSExporter.MainIDString = XLSMainIDBox.Text;
                            XLSExporter.LocalCurrencyString = XLSLCurrencyBox.Text;
                            XLSExporter.LocalVolumeString = XLSLVolumeBox.Text;
                            XLSExporter.ChildOptionsString = XLSChildOptionsBox.Text;
                            XLSExporter.AttributesString = XLSAttributesBox.Text;
                            XLSExporter.AttributeValuesString = XLSAttributeValuesBox.Text;
                            XLSExporter.ParentArticleString = XLSParentArticleBox.Text;
                            // The XLS exporter gets no ParentNameString, so the parent article
                            // header is its only parent-related header.
                            XLSExporter.ArticleString = XLSArticleBox.Text;
                            XLSExporter.StockString = XLSStockBox.Text;
                            XLSExporter.ModelString = XLSModelBox.Text;
                            XLSExporter.RadialString = XLSRadialBox.Text;
                            XLSExporter.SpeedIndexString = XLSSpeedIndexBox.Text;
                            XLSExporter.LoadTranscript2String = XLSLoadTranscript2Box.Text;
                            XLSExporter.LoadIndex2String = XLSLoadIndex2Box.Text;
                            XLSExporter.LoadTranscript1String = XLSLoadTranscript1Box.Text;
                            XLSExporter.CurrencyString = XLSCurrencyBox.Text;
                            XLSExporter.LoadIndex1String = XLSLoadIndex1Box.Text;
                            XLSExporter.DistributorString = XLSDistributorBox.Text;
                            // As on the CSV side, the distributor headers are passed whether or
                            // not XLSToggleControlsAccordingCheckboxes locked their controls.
                            XLSExporter.DistributorStockString = XLSDistributorStockBox.Text;
                            XLSExporter.DistributorPriceString = XLSDistributorPriceBox.Text;
                            XLSExporter.SeasonWordString = XLSSeasonWordBox.Text;
                            XLSExporter.CountryString = XLSCountryBox.Text;

                            XLSExporter.WarehouseString = XLSWarehouseBox.Text;
                            XLSExporter.LhwString = XLSLhwBox.Text;
                            XLSExporter.Stock2String = XLSStock2Box.Text;
                            XLSExporter.ObsoleteString = XLSObsoleteBox.Text;
                            XLSExporter.Price2String = XLSPrice2Box.Text;
                            XLSExporter.SpikesString = XLSSpikesBox.Text;
                            XLSExporter.ModificatorTranscriptString = XLSModificatorTranscriptBox.Text;
                            XLSExporter.ModificatorString = XLSModificatorBox.Text;
                            XLSExporter.SpeedTranscriptString = XLSSpeedTranscriptBox.Text;
                            XLSExporter.PictureSmallString = XLSPictureSmallBox.Text;
                            XLSExporter.DiameterString = XLSDiameterBox.Text;
                            XLSExporter.HeightString = XLSHeightBox.Text;
                            XLSExporter.WidthString = XLSWidthBox.Text;
                            XLSExporter.SeasonString = XLSSeasonBox.Text;
                            XLSExporter.DescriptionString = XLSDescriptionBox.Text;

                            XLSExporter.Warehouse1NameString = XLSWarehouse1NameBox.Text;
                            XLSExporter.Warehouse2NameString = XLSWarehouse2NameBox.Text;
                            XLSExporter.Warehouse3NameString = XLSWarehouse3NameBox.Text;
                            XLSExporter.Warehouse4NameString = XLSWarehouse4NameBox.Text;
                            XLSExporter.Warehouse5NameString = XLSWarehouse5NameBox.Text;

                            XLSExporter.Warehouse1StockString = XLSWarehouse1StockBox.Text;
                            XLSExporter.Warehouse2StockString = XLSWarehouse2StockBox.Text;
                            XLSExporter.Warehouse3StockString = XLSWarehouse3StockBox.Text;
                            XLSExporter.Warehouse4StockString = XLSWarehouse4StockBox.Text;
                            XLSExporter.Warehouse5StockString = XLSWarehouse5StockBox.Text;

                            XLSExporter.DistributorProductNameString = XLSDistributorProductNameBox.Text;
                            XLSExporter.DistributorNomenclatureIdentifierString = XLSDistributorNomenclatureIdentifierBox.Text;
                            XLSExporter.ManufacturerIdentifierString = XLSManufacturerIdentifierBox.Text;
                            XLSExporter.DistributorIdentifierString = XLSDistributorIdentifierBox.Text;
                            XLSExporter.IdentifierString = XLSIdentifierBox.Text;
                            XLSExporter.WeightString = XLSWeightBox.Text;
                            XLSExporter.VolumeString = XLSVolumeBox.Text;
                            XLSExporter.ProductionStateString = XLSProductionStateBox.Text;
                            XLSExporter.WheelDiskTypeString = XLSWheelDiskTypeBox.Text;
                            XLSExporter.BoomString = XLSBoomBox.Text;
                            XLSExporter.BoomETString = XLSBoomETBox.Text;
                            XLSExporter.CentralMountingHoleDiameter2String = XLSCentralMountingHoleDiameter2Box.Text;
                            XLSExporter.CentralMountingHoleDiameterString = XLSCentralMountingHoleDiameterBox.Text;
                            XLSExporter.CentralHoleDiameterDIAString = XLSCentralHoleDiameterDIABox.Text;
                            XLSExporter.CentralHoleDiameterString = XLSCentralHoleDiameterBox.Text;
                            XLSExporter.MountingHolesCountString = XLSMountingHolesCountBox.Text;
                            XLSExporter.CommentString = XLSCommentBox.Text;
                            XLSExporter.WheelTypeString = XLSWheelTypeBox.Text;
                            XLSExporter.MaterialString = XLSMaterialBox.Text;
                            XLSExporter.ProductionTypeString = XLSProductionTypeBox.Text;
                            XLSExporter.ColorString = XLSColorBox.Text;
                            XLSExporter.BusCategoryString = XLSBusCategoryBox.Text;
                            XLSExporter.NomenclatureString = XLSNomenclatureBox.Text;
                            XLSExporter.CodeString = XLSCodeBox.Text;
                            XLSExporter.CoverString = XLSCoverBox.Text;
                            XLSExporter.BusClassString = XLSBusClassBox.Text;
                            XLSExporter.LoadString = XLSLoadBox.Text;
                            XLSExporter.SpeedString = XLSSpeedBox.Text;
                            XLSExporter.HolesCountString = XLSHolesCountBox.Text;
                            XLSExporter.HolesCount2String = XLSHolesCount2Box.Text;
                            XLSExporter.RadiusString = XLSRadiusBox.Text;
                            XLSExporter.Radius2String = XLSRadius2Box.Text;
                            XLSExporter.PictureBigString = XLSPictureBigBox.Text;
                            XLSExporter.PictureBig2String = XLSPictureBig2Box.Text;
                            XLSExporter.PictureSmall2String = XLSPictureSmall2Box.Text;

                            // These two options deliberately use the CSV tab checkboxes, since the
                            // XLS tab has no controls of its own for them.
                            XLSExporter.OneColumns = OneColumnCheck.Checked;
                            XLSExporter.NotNullPriceAndStockOnly = NotNullPriceAndStockOnlyCheck.Checked;

                            // From here on, each include flag comes from the XLS tab's own
                            // checkbox, so a column can be on in one format and off in the other.
                            // Example: PriceCheck ticked and XLSPriceCheck clear sets PriceEnabled
                            // true for CSV and false for XLS.
                            XLSExporter.BrendEnabled = XLSBrendCheck.Checked;
                            XLSExporter.ProductNameEnabled = XLSProductNameCheck.Checked;
                            XLSExporter.PriceEnabled = XLSPriceCheck.Checked;
                            XLSExporter.CategoryEnabled = XLSCategoryCheck.Checked;
                            XLSExporter.ProductPublishEnabled = XLSProductPublishCheck.Checked;
                            XLSExporter.PictureEnabled = XLSPictureCheck.Checked;
                            XLSExporter.MainIDEnabled = XLSMainIDCheck.Checked;
                            XLSExporter.LocalCurrencyEnabled = XLSLCurrencyCheck.Checked;
                            XLSExporter.LocalVolumeEnabled = XLSLVolumeCheck.Checked;
                            XLSExporter.ChildOptionsEnabled = XLSChildOptionsCheck.Checked;
                            XLSExporter.AttributesEnabled = XLSAttributesCheck.Checked;
                            XLSExporter.AttributeValuesEnabled = XLSAttributeValuesCheck.Checked;
                            XLSExporter.LinksExistEnabled = XLSLinksExistCheck.Checked;
                            XLSExporter.ParentArticleEnabled = XLSParentArticleCheck.Checked;
                            XLSExporter.ArticleEnabled = XLSArticleCheck.Checked;
                            XLSExporter.StockEnabled = XLSStockCheck.Checked;
                            XLSExporter.ModelEnabled = XLSModelCheck.Checked;
                            XLSExporter.RadialEnabled = XLSRadialCheck.Checked;
                            XLSExporter.SpeedIndexEnabled = XLSSpeedIndexCheck.Checked;
                            XLSExporter.CurrencyEnabled = XLSCurrencyCheck.Checked;
                            XLSExporter.LoadIndex1Enabled = XLSLoadIndex1Check.Checked;
                            XLSExporter.LoadIndex2Enabled = XLSLoadIndex2Check.Checked;
                            XLSExporter.LoadTranscript1Enabled = XLSLoadTranscript1Check.Checked;
                            XLSExporter.LoadTranscript2Enabled = XLSLoadTranscript2Check.Checked;
                            XLSExporter.DistributorEnabled = XLSDistributorCheck.Checked;
                            // XLSDistributorStockCheck may have been disabled by the XLS toggle
                            // method yet still carry a Checked value, and that value is what gets
                            // passed here.
                            XLSExporter.DistributorStockEnabled = XLSDistributorStockCheck.Checked;
                            XLSExporter.DistributorPriceEnabled = XLSDistributorPriceCheck.Checked;
                            XLSExporter.SeasonWordEnabled = XLSSeasonWordCheck.Checked;
                            XLSExporter.CountryEnabled = XLSCountryCheck.Checked;

                            XLSExporter.WarehouseEnabled = XLSWarehouseCheck.Checked;
                            XLSExporter.LhwEnabled = XLSLhwCheck.Checked;
                            XLSExporter.Stock2Enabled = XLSStock2Check.Checked;
                            XLSExporter.ObsoleteEnabled = XLSObsoleteCheck.Checked;
                            XLSExporter.Price2Enabled = XLSPrice2Check.Checked;
                            XLSExporter.SpikesEnabled = XLSSpikesCheck.Checked;
                            XLSExporter.ModificatorTranscriptEnabled = XLSModificatorTranscriptCheck.Checked;
                            XLSExporter.ModificatorEnabled = XLSModificatorCheck.Checked;
                            XLSExporter.SpeedTranscriptEnabled = XLSSpeedTranscriptCheck.Checked;
                            XLSExporter.PictureSmallEnabled = XLSPictureSmallCheck.Checked;
                            XLSExporter.DiameterEnabled = XLSDiameterCheck.Checked;
                            XLSExporter.HeightEnabled = XLSHeightCheck.Checked;
                            XLSExporter.WidthEnabled = XLSWidthCheck.Checked;
                            XLSExporter.SeasonEnabled = XLSSeasonCheck.Checked;
                            XLSExporter.DescriptionEnabled = XLSDescriptionCheck.Checked;

                            XLSExporter.Warehouse1NameEnabled = XLSWarehouse1NameCheck.Checked;
                            XLSExporter.Warehouse2NameEnabled = XLSWarehouse2NameCheck.Checked;
                            XLSExporter.Warehouse3NameEnabled = XLSWarehouse3NameCheck.Checked;
                            XLSExporter.Warehouse4NameEnabled = XLSWarehouse4NameCheck.Checked;
                            XLSExporter.Warehouse5NameEnabled = XLSWarehouse5NameCheck.Checked;

                            XLSExporter.Warehouse1StockEnabled = XLSWarehouse1StockCheck.Checked;
                            XLSExporter.Warehouse2StockEnabled = XLSWarehouse2StockCheck.Checked;
                            XLSExporter.Warehouse3StockEnabled = XLSWarehouse3StockCheck.Checked;
                            XLSExporter.Warehouse4StockEnabled = XLSWarehouse4StockCheck.Checked;
                            XLSExporter.Warehouse5StockEnabled = XLSWarehouse5StockCheck.Checked;

                            XLSExporter.DistributorProductNameEnabled = XLSDistributorProductNameCheck.Checked;
                            XLSExporter.DistributorNomenclatureIdentifierEnabled = XLSDistributorNomenclatureIdentifierCheck.Checked;
                            XLSExporter.ManufacturerIdentifierEnabled = XLSManufacturerIdentifierCheck.Checked;
                            XLSExporter.DistributorIdentifierEnabled = XLSDistributorIdentifierCheck.Checked;
                            XLSExporter.IdentifierEnabled = XLSIdentifierCheck.Checked;
                            XLSExporter.WeightEnabled = XLSWeightCheck.Checked;
                            XLSExporter.VolumeEnabled = XLSVolumeCheck.Checked;
                            XLSExporter.ProductionStateEnabled = XLSProductionStateCheck.Checked;
                            XLSExporter.WheelDiskTypeEnabled = XLSWheelDiskTypeCheck.Checked;
                            XLSExporter.BoomEnabled = XLSBoomCheck.Checked;
                            XLSExporter.BoomETEnabled = XLSBoomETCheck.Checked;
                            XLSExporter.CentralMountingHoleDiameter2Enabled = XLSCentralMountingHoleDiameter2Check.Checked;
                            XLSExporter.CentralMountingHoleDiameterEnabled = XLSCentralMountingHoleDiameterCheck.Checked;
                            XLSExporter.CentralHoleDiameterDIAEnabled = XLSCentralHoleDiameterDIACheck.Checked;
                            XLSExporter.CentralHoleDiameterEnabled = XLSCentralHoleDiameterCheck.Checked;
                            XLSExporter.MountingHolesCountEnabled = XLSMountingHolesCountCheck.Checked;
                            XLSExporter.CommentEnabled = XLSCommentCheck.Checked;
                            XLSExporter.WheelTypeEnabled = XLSWheelTypeCheck.Checked;
                            XLSExporter.MaterialEnabled = XLSMaterialCheck.Checked;
                            XLSExporter.ProductionTypeEnabled = XLSProductionTypeCheck.Checked;
                            XLSExporter.ColorEnabled = XLSColorCheck.Checked;
                            XLSExporter.BusCategoryEnabled = XLSBusCategoryCheck.Checked;
                            XLSExporter.NomenclatureEnabled = XLSNomenclatureCheck.Checked;
                            XLSExporter.CodeEnabled = XLSCodeCheck.Checked;
                            XLSExporter.CoverEnabled = XLSCoverCheck.Checked;
                            XLSExporter.BusClassEnabled = XLSBusClassCheck.Checked;
                            XLSExporter.LoadEnabled = XLSLoadCheck.Checked;
                            XLSExporter.SpeedEnabled = XLSSpeedCheck.Checked;
                            XLSExporter.HolesCountEnabled = XLSHolesCountCheck.Checked;
                            XLSExporter.HolesCount2Enabled = XLSHolesCount2Check.Checked;
                            XLSExporter.RadiusEnabled = XLSRadiusCheck.Checked;
                            XLSExporter.Radius2Enabled = XLSRadius2Check.Checked;
                            XLSExporter.PictureBigEnabled = XLSPictureBigCheck.Checked;
                            XLSExporter.PictureBig2Enabled = XLSPictureBig2Check.Checked;
                            XLSExporter.PictureSmall2Enabled = XLSPictureSmall2Check.Checked;

                            // Writes into xlsStream's file; the exporter closes the stream before
                            // Excel saves the book there.
                            XLSExporter.Export(_project.Catalog, _pointsOfSales, settings, xlsStream);
                        });
                    }
                }
                else
                {
                    // Reached only when both destination boxes are empty.
                    MessageBox.Show("Не указан путь экспорта каталога", "Ошибка выполнения операции", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // This return still runs the finally block, which closes the transaction
                    // opened at the start. No stream was opened in this branch.
                    return;
                }
            }
            catch (Exception exp)
            {
                // Any exception is shown by its message only. No rethrow happens, and the
                // transaction is closed, not committed, unless the commit already ran.
                MessageBox.Show("{0}".Формат(exp.Message), "Ошибка выполнения операции", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The finally block still runs after this return. Any file already opened with
                // FileMode.Create has lost its old contents by now, even though the export failed.
                return;
            }
            finally
            {
                // This runs on every exit, including the early returns after declined overwrites,
                // the missing-path message, and the catch block.
                _project.TransactionClose();
                // Each stream is closed when its variable is not null, that is, whenever its file
                // was opened, whether or not its job was started.
                if (catalogStream != null)
                    catalogStream.Close();
                if (xlsStream != null)
                    xlsStream.Close();
            }
        }
        #endregion
    }
}

using System;
using System.Windows.Forms;

using FENVINEX.Basement;

namespace PriceMatcher
{
    public partial class CatalogExportDialog : RestorableForm
    {
        #region Designer

        /// <summary>
        /// Creates the controls and lays them out; the layout is split over InitializeComponentPart1..Part5.
        /// </summary>
        private void InitializeComponent()
        {
            this.CSVSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelExportButton = new System.Windows.Forms.Button();
            this.SettingsTabs = new System.Windows.Forms.TabControl();
            this.CSVSettingsTab = new System.Windows.Forms.TabPage();
            this.XLSSettingsTab = new System.Windows.Forms.TabPage();
            this.XLSSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.DestinationButton = new System.Windows.Forms.Button();
            this.DestinationBox = new System.Windows.Forms.TextBox();
            this.DestinationLabel = new System.Windows.Forms.Label();
            this.EncodingBox = new System.Windows.Forms.ComboBox();
            this.EncodingLabel = new System.Windows.Forms.Label();
            this.DecimalBox = new System.Windows.Forms.ComboBox();
            this.DecimalLabel = new System.Windows.Forms.Label();
            this.ProductPublishCheck = new System.Windows.Forms.CheckBox();
            this.AttributeValuesCheck = new System.Windows.Forms.CheckBox();
            this.AttributesCheck = new System.Windows.Forms.CheckBox();
            this.ChildOptionsCheck = new System.Windows.Forms.CheckBox();
            this.LVolumeCheck = new System.Windows.Forms.CheckBox();
            this.LCurrencyCheck = new System.Windows.Forms.CheckBox();
            this.MainIDCheck = new System.Windows.Forms.CheckBox();
            this.ParentArticleCheck = new System.Windows.Forms.CheckBox();
            this.ArticleCheck = new System.Windows.Forms.CheckBox();
            this.StockCheck = new System.Windows.Forms.CheckBox();
            this.PriceCheck = new System.Windows.Forms.CheckBox();
            this.ProductNameCheck = new System.Windows.Forms.CheckBox();
            this.BrendCheck = new System.Windows.Forms.CheckBox();
            this.CategoryCheck = new System.Windows.Forms.CheckBox();
            this.ValueBordersBox = new System.Windows.Forms.ComboBox();
            this.ValueBordersLabel = new System.Windows.Forms.Label();
            this.SeparatorBox = new System.Windows.Forms.ComboBox();
            this.SeparatorLabel = new System.Windows.Forms.Label();
            this.ParametersLabel = new System.Windows.Forms.Label();
            this.OrderLabel = new System.Windows.Forms.Label();
            this.PictureCheck = new System.Windows.Forms.CheckBox();
            this.ArticleBox = new System.Windows.Forms.TextBox();
            this.StockBox = new System.Windows.Forms.TextBox();
            this.PriceBox = new System.Windows.Forms.TextBox();
            this.ProductNameBox = new System.Windows.Forms.TextBox();
            this.BrendBox = new System.Windows.Forms.TextBox();
            this.CategoryBox = new System.Windows.Forms.TextBox();
            this.PictureBox = new System.Windows.Forms.TextBox();
            this.ProductPublishBox = new System.Windows.Forms.TextBox();
            this.AttributeValuesBox = new System.Windows.Forms.TextBox();
            this.AttributesBox = new System.Windows.Forms.TextBox();
            this.ChildOptionsBox = new System.Windows.Forms.TextBox();
            this.LVolumeBox = new System.Windows.Forms.TextBox();
            this.LCurrencyBox = new System.Windows.Forms.TextBox();
            this.MainIDBox = new System.Windows.Forms.TextBox();
            this.ParentArticleBox = new System.Windows.Forms.TextBox();
            this.XLSDestinationButton = new System.Windows.Forms.Button();
            this.XLSDestinationBox = new System.Windows.Forms.TextBox();
            this.XLSDestinationLabel = new System.Windows.Forms.Label();
            this.XLSOrderLabel = new System.Windows.Forms.Label();
            this.AdditionalGroup = new System.Windows.Forms.GroupBox();
            this.AutoopenCheck = new System.Windows.Forms.CheckBox();
            this.UserchangedOnly = new System.Windows.Forms.CheckBox();
            this.XLSPictureBox = new System.Windows.Forms.TextBox();
            this.XLSProductPublishBox = new System.Windows.Forms.TextBox();
            this.XLSAttributeValuesBox = new System.Windows.Forms.TextBox();
            this.XLSAttributesBox = new System.Windows.Forms.TextBox();
            this.XLSChildOptionsBox = new System.Windows.Forms.TextBox();
            this.XLSLVolumeBox = new System.Windows.Forms.TextBox();
            this.XLSLCurrencyBox = new System.Windows.Forms.TextBox();
            this.XLSMainIDBox = new System.Windows.Forms.TextBox();
            this.XLSParentArticleBox = new System.Windows.Forms.TextBox();
            this.XLSPictureCheck = new System.Windows.Forms.CheckBox();
            this.XLSArticleBox = new System.Windows.Forms.TextBox();
            this.XLSStockBox = new System.Windows.Forms.TextBox();
            this.XLSPriceBox = new System.Windows.Forms.TextBox();
            this.XLSProductNameBox = new System.Windows.Forms.TextBox();
            this.XLSBrendBox = new System.Windows.Forms.TextBox();
            this.XLSCategoryBox = new System.Windows.Forms.TextBox();
            this.XLSProductPublishCheck = new System.Windows.Forms.CheckBox();
            this.XLSAttributeValuesCheck = new System.Windows.Forms.CheckBox();
            this.XLSAttributesCheck = new System.Windows.Forms.CheckBox();
            this.XLSChildOptionsCheck = new System.Windows.Forms.CheckBox();
            this.XLSLVolumeCheck = new System.Windows.Forms.CheckBox();
            this.XLSLCurrencyCheck = new System.Windows.Forms.CheckBox();
            this.XLSMainIDCheck = new System.Windows.Forms.CheckBox();
            this.XLSParentArticleCheck = new System.Windows.Forms.CheckBox();
            this.XLSArticleCheck = new System.Windows.Forms.CheckBox();
            this.XLSStockCheck = new System.Windows.Forms.CheckBox();
            this.XLSPriceCheck = new System.Windows.Forms.CheckBox();
            this.XLSProductNameCheck = new System.Windows.Forms.CheckBox();
            this.XLSBrendCheck = new System.Windows.Forms.CheckBox();
            this.XLSCategoryCheck = new System.Windows.Forms.CheckBox();
            this.ExportStatus = new System.Windows.Forms.StatusStrip();
            this.ExportStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ExportProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.SpeedIndexBox = new System.Windows.Forms.TextBox();
            this.LoadTranscript2Box = new System.Windows.Forms.TextBox();
            this.LoadIndex2Box = new System.Windows.Forms.TextBox();
            this.LoadTranscript1Box = new System.Windows.Forms.TextBox();
            this.RadialBox = new System.Windows.Forms.TextBox();
            this.ModelBox = new System.Windows.Forms.TextBox();
            this.SpeedIndexCheck = new System.Windows.Forms.CheckBox();
            this.LoadTranscript2Check = new System.Windows.Forms.CheckBox();
            this.LoadIndex2Check = new System.Windows.Forms.CheckBox();
            this.LoadTranscript1Check = new System.Windows.Forms.CheckBox();
            this.RadialCheck = new System.Windows.Forms.CheckBox();
            this.ModelCheck = new System.Windows.Forms.CheckBox();
            this.CurrencyBox = new System.Windows.Forms.TextBox();
            this.LoadIndex1Box = new System.Windows.Forms.TextBox();
            this.DistributorBox = new System.Windows.Forms.TextBox();
            this.SeasonWordBox = new System.Windows.Forms.TextBox();
            this.CountryBox = new System.Windows.Forms.TextBox();
            this.WarehouseBox = new System.Windows.Forms.TextBox();
            this.CurrencyCheck = new System.Windows.Forms.CheckBox();
            this.LoadIndex1Check = new System.Windows.Forms.CheckBox();
            this.DistributorCheck = new System.Windows.Forms.CheckBox();
            this.SeasonWordCheck = new System.Windows.Forms.CheckBox();
            this.CountryCheck = new System.Windows.Forms.CheckBox();
            this.WarehouseCheck = new System.Windows.Forms.CheckBox();
            this.LhwBox = new System.Windows.Forms.TextBox();
            this.Stock2Box = new System.Windows.Forms.TextBox();
            this.LhwCheck = new System.Windows.Forms.CheckBox();
            this.Stock2Check = new System.Windows.Forms.CheckBox();
            this.ObsoleteBox = new System.Windows.Forms.TextBox();
            this.Price2Box = new System.Windows.Forms.TextBox();
            this.SpikesBox = new System.Windows.Forms.TextBox();
            this.ModificatorTranscriptBox = new System.Windows.Forms.TextBox();
            this.ModificatorBox = new System.Windows.Forms.TextBox();
            this.SpeedTranscriptBox = new System.Windows.Forms.TextBox();
            this.ObsoleteCheck = new System.Windows.Forms.CheckBox();
            this.Price2Check = new System.Windows.Forms.CheckBox();
            this.SpikesCheck = new System.Windows.Forms.CheckBox();
            this.ModificatorTranscriptCheck = new System.Windows.Forms.CheckBox();
            this.ModificatorCheck = new System.Windows.Forms.CheckBox();
            this.SpeedTranscriptCheck = new System.Windows.Forms.CheckBox();
            this.PictureSmallBox = new System.Windows.Forms.TextBox();
            this.DiameterBox = new System.Windows.Forms.TextBox();
            this.HeightBox = new System.Windows.Forms.TextBox();
            this.WidthBox = new System.Windows.Forms.TextBox();
            this.SeasonBox = new System.Windows.Forms.TextBox();
            this.DescriptionBox = new System.Windows.Forms.TextBox();
            this.PictureSmallCheck = new System.Windows.Forms.CheckBox();
            this.DiameterCheck = new System.Windows.Forms.CheckBox();
            this.HeightCheck = new System.Windows.Forms.CheckBox();
            this.WidthCheck = new System.Windows.Forms.CheckBox();
            this.SeasonCheck = new System.Windows.Forms.CheckBox();
            this.DescriptionCheck = new System.Windows.Forms.CheckBox();
            this.XLSLhwBox = new System.Windows.Forms.TextBox();
            this.XLSStock2Box = new System.Windows.Forms.TextBox();
            this.XLSObsoleteBox = new System.Windows.Forms.TextBox();
            this.XLSPrice2Box = new System.Windows.Forms.TextBox();
            this.XLSLhwCheck = new System.Windows.Forms.CheckBox();
            this.XLSStock2Check = new System.Windows.Forms.CheckBox();
            this.XLSObsoleteCheck = new System.Windows.Forms.CheckBox();
            this.XLSPrice2Check = new System.Windows.Forms.CheckBox();
            this.XLSLoadIndex2Box = new System.Windows.Forms.TextBox();
            this.XLSLoadTranscript1Box = new System.Windows.Forms.TextBox();
            this.XLSRadialBox = new System.Windows.Forms.TextBox();
            this.XLSModelBox = new System.Windows.Forms.TextBox();
            this.XLSLoadIndex2Check = new System.Windows.Forms.CheckBox();
            this.XLSLoadTranscript1Check = new System.Windows.Forms.CheckBox();
            this.XLSRadialCheck = new System.Windows.Forms.CheckBox();
            this.XLSModelCheck = new System.Windows.Forms.CheckBox();
            this.XLSSpikesBox = new System.Windows.Forms.TextBox();
            this.XLSModificatorTranscriptBox = new System.Windows.Forms.TextBox();
            this.XLSModificatorBox = new System.Windows.Forms.TextBox();
            this.XLSSpeedTranscriptBox = new System.Windows.Forms.TextBox();
            this.XLSSpeedIndexBox = new System.Windows.Forms.TextBox();
            this.XLSLoadTranscript2Box = new System.Windows.Forms.TextBox();
            this.XLSSpikesCheck = new System.Windows.Forms.CheckBox();
            this.XLSModificatorTranscriptCheck = new System.Windows.Forms.CheckBox();
            this.XLSModificatorCheck = new System.Windows.Forms.CheckBox();
            this.XLSSpeedTranscriptCheck = new System.Windows.Forms.CheckBox();
            this.XLSSpeedIndexCheck = new System.Windows.Forms.CheckBox();
            this.XLSLoadTranscript2Check = new System.Windows.Forms.CheckBox();
            this.XLSCurrencyBox = new System.Windows.Forms.TextBox();
            this.XLSLoadIndex1Box = new System.Windows.Forms.TextBox();
            this.XLSDistributorBox = new System.Windows.Forms.TextBox();
            this.XLSSeasonWordBox = new System.Windows.Forms.TextBox();
            this.XLSCountryBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouseBox = new System.Windows.Forms.TextBox();
            this.XLSCurrencyCheck = new System.Windows.Forms.CheckBox();
            this.XLSLoadIndex1Check = new System.Windows.Forms.CheckBox();
            this.XLSDistributorCheck = new System.Windows.Forms.CheckBox();
            this.XLSSeasonWordCheck = new System.Windows.Forms.CheckBox();
            this.XLSCountryCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouseCheck = new System.Windows.Forms.CheckBox();
            this.XLSPictureSmallBox = new System.Windows.Forms.TextBox();
            this.XLSDiameterBox = new System.Windows.Forms.TextBox();
            this.XLSHeightBox = new System.Windows.Forms.TextBox();
            this.XLSWidthBox = new System.Windows.Forms.TextBox();
            this.XLSSeasonBox = new System.Windows.Forms.TextBox();
            this.XLSDescriptionBox = new System.Windows.Forms.TextBox();
            this.XLSPictureSmallCheck = new System.Windows.Forms.CheckBox();
            this.XLSDiameterCheck = new System.Windows.Forms.CheckBox();
            this.XLSHeightCheck = new System.Windows.Forms.CheckBox();
            this.XLSWidthCheck = new System.Windows.Forms.CheckBox();
            this.XLSSeasonCheck = new System.Windows.Forms.CheckBox();
            this.XLSDescriptionCheck = new System.Windows.Forms.CheckBox();
            this.BusCategoryBox = new System.Windows.Forms.TextBox();
            this.BusCategoryCheck = new System.Windows.Forms.CheckBox();
            this.NomenclatureBox = new System.Windows.Forms.TextBox();
            this.NomenclatureCheck = new System.Windows.Forms.CheckBox();
            this.CodeBox = new System.Windows.Forms.TextBox();
            this.CodeCheck = new System.Windows.Forms.CheckBox();
            this.MountingHolesCountBox = new System.Windows.Forms.TextBox();
            this.MountingHolesCountCheck = new System.Windows.Forms.CheckBox();
            this.CommentBox = new System.Windows.Forms.TextBox();
            this.CommentCheck = new System.Windows.Forms.CheckBox();
            this.WheelTypeBox = new System.Windows.Forms.TextBox();
            this.WheelTypeCheck = new System.Windows.Forms.CheckBox();
            this.MaterialBox = new System.Windows.Forms.TextBox();
            this.MaterialCheck = new System.Windows.Forms.CheckBox();
            this.ProductionTypeBox = new System.Windows.Forms.TextBox();
            this.ProductionTypeCheck = new System.Windows.Forms.CheckBox();
            this.ColorBox = new System.Windows.Forms.TextBox();
            this.ColorCheck = new System.Windows.Forms.CheckBox();
            this.CentralHoleDiameterBox = new System.Windows.Forms.TextBox();
            this.CentralHoleDiameterCheck = new System.Windows.Forms.CheckBox();
            this.BoomBox = new System.Windows.Forms.TextBox();
            this.BoomCheck = new System.Windows.Forms.CheckBox();
            this.PictureSmall2Box = new System.Windows.Forms.TextBox();
            this.PictureSmall2Check = new System.Windows.Forms.CheckBox();
            this.PictureBig2Box = new System.Windows.Forms.TextBox();
            this.PictureBig2Check = new System.Windows.Forms.CheckBox();
            this.PictureBigBox = new System.Windows.Forms.TextBox();
            this.PictureBigCheck = new System.Windows.Forms.CheckBox();
            this.Radius2Box = new System.Windows.Forms.TextBox();
            this.Radius2Check = new System.Windows.Forms.CheckBox();
            this.RadiusBox = new System.Windows.Forms.TextBox();
            this.RadiusCheck = new System.Windows.Forms.CheckBox();
            this.HolesCount2Box = new System.Windows.Forms.TextBox();
            this.HolesCount2Check = new System.Windows.Forms.CheckBox();
            this.HolesCountBox = new System.Windows.Forms.TextBox();
            this.HolesCountCheck = new System.Windows.Forms.CheckBox();
            this.SpeedBox = new System.Windows.Forms.TextBox();
            this.SpeedCheck = new System.Windows.Forms.CheckBox();
            this.LoadBox = new System.Windows.Forms.TextBox();
            this.LoadCheck = new System.Windows.Forms.CheckBox();
            this.CoverBox = new System.Windows.Forms.TextBox();
            this.CoverCheck = new System.Windows.Forms.CheckBox();
            this.BusClassBox = new System.Windows.Forms.TextBox();
            this.BusClassCheck = new System.Windows.Forms.CheckBox();
            this.DistributorStockBox = new System.Windows.Forms.TextBox();
            this.DistributorStockCheck = new System.Windows.Forms.CheckBox();
            this.DistributorPriceBox = new System.Windows.Forms.TextBox();
            this.DistributorPriceCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse4StockBox = new System.Windows.Forms.TextBox();
            this.Warehouse4StockCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse4NameBox = new System.Windows.Forms.TextBox();
            this.Warehouse4NameCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse3StockBox = new System.Windows.Forms.TextBox();
            this.Warehouse3StockCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse3NameBox = new System.Windows.Forms.TextBox();
            this.Warehouse3NameCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse2StockBox = new System.Windows.Forms.TextBox();
            this.Warehouse2StockCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse2NameBox = new System.Windows.Forms.TextBox();
            this.Warehouse2NameCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse1StockBox = new System.Windows.Forms.TextBox();
            this.Warehouse1StockCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse1NameBox = new System.Windows.Forms.TextBox();
            this.Warehouse1NameCheck = new System.Windows.Forms.CheckBox();
            this.DistributorProductNameBox = new System.Windows.Forms.TextBox();
            this.DistributorProductNameCheck = new System.Windows.Forms.CheckBox();
            this.DistributorNomenclatureIdentifierBox = new System.Windows.Forms.TextBox();
            this.DistributorNomenclatureIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.ManufacturerIdentifierBox = new System.Windows.Forms.TextBox();
            this.ManufacturerIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.DistributorIdentifierBox = new System.Windows.Forms.TextBox();
            this.DistributorIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.IdentifierBox = new System.Windows.Forms.TextBox();
            this.IdentifierCheck = new System.Windows.Forms.CheckBox();
            this.WeightBox = new System.Windows.Forms.TextBox();
            this.WeightCheck = new System.Windows.Forms.CheckBox();
            this.VolumeBox = new System.Windows.Forms.TextBox();
            this.VolumeCheck = new System.Windows.Forms.CheckBox();
            this.ProductionStateBox = new System.Windows.Forms.TextBox();
            this.ProductionStateCheck = new System.Windows.Forms.CheckBox();
            this.WheelDiskTypeBox = new System.Windows.Forms.TextBox();
            this.WheelDiskTypeCheck = new System.Windows.Forms.CheckBox();
            this.BoomETBox = new System.Windows.Forms.TextBox();
            this.BoomETCheck = new System.Windows.Forms.CheckBox();
            this.CentralMountingHoleDiameter2Box = new System.Windows.Forms.TextBox();
            this.CentralMountingHoleDiameter2Check = new System.Windows.Forms.CheckBox();
            this.CentralMountingHoleDiameterBox = new System.Windows.Forms.TextBox();
            this.CentralMountingHoleDiameterCheck = new System.Windows.Forms.CheckBox();
            this.CentralHoleDiameterDIABox = new System.Windows.Forms.TextBox();
            this.CentralHoleDiameterDIACheck = new System.Windows.Forms.CheckBox();
            this.Warehouse5StockBox = new System.Windows.Forms.TextBox();
            this.Warehouse5StockCheck = new System.Windows.Forms.CheckBox();
            this.Warehouse5NameBox = new System.Windows.Forms.TextBox();
            this.Warehouse5NameCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse5StockBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse5NameBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse5StockCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse5NameCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse4StockBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse4NameBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse4StockCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse4NameCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse3StockBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse3NameBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse3StockCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse3NameCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse2StockBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse2NameBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse2StockCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse2NameCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse1StockBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse1NameBox = new System.Windows.Forms.TextBox();
            this.XLSDistributorProductNameBox = new System.Windows.Forms.TextBox();
            this.XLSWarehouse1StockCheck = new System.Windows.Forms.CheckBox();
            this.XLSWarehouse1NameCheck = new System.Windows.Forms.CheckBox();
            this.XLSDistributorProductNameCheck = new System.Windows.Forms.CheckBox();
            this.XLSDistributorNomenclatureIdentifierBox = new System.Windows.Forms.TextBox();
            this.XLSManufacturerIdentifierBox = new System.Windows.Forms.TextBox();
            this.XLSDistributorNomenclatureIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.XLSManufacturerIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.XLSWheelDiskTypeBox = new System.Windows.Forms.TextBox();
            this.XLSWheelDiskTypeCheck = new System.Windows.Forms.CheckBox();
            this.XLSDistributorIdentifierBox = new System.Windows.Forms.TextBox();
            this.XLSIdentifierBox = new System.Windows.Forms.TextBox();
            this.XLSWeightBox = new System.Windows.Forms.TextBox();
            this.XLSVolumeBox = new System.Windows.Forms.TextBox();
            this.XLSProductionStateBox = new System.Windows.Forms.TextBox();
            this.XLSDistributorIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.XLSIdentifierCheck = new System.Windows.Forms.CheckBox();
            this.XLSWeightCheck = new System.Windows.Forms.CheckBox();
            this.XLSVolumeCheck = new System.Windows.Forms.CheckBox();
            this.XLSProductionStateCheck = new System.Windows.Forms.CheckBox();
            this.XLSBoomETBox = new System.Windows.Forms.TextBox();
            this.XLSCentralMountingHoleDiameter2Box = new System.Windows.Forms.TextBox();
            this.XLSBoomETCheck = new System.Windows.Forms.CheckBox();
            this.XLSCentralMountingHoleDiameter2Check = new System.Windows.Forms.CheckBox();
            this.XLSCentralMountingHoleDiameterBox = new System.Windows.Forms.TextBox();
            this.XLSCentralHoleDiameterDIABox = new System.Windows.Forms.TextBox();
            this.XLSCentralMountingHoleDiameterCheck = new System.Windows.Forms.CheckBox();
            this.XLSCentralHoleDiameterDIACheck = new System.Windows.Forms.CheckBox();
            this.XLSMountingHolesCountBox = new System.Windows.Forms.TextBox();
            this.XLSCommentBox = new System.Windows.Forms.TextBox();
            this.XLSMountingHolesCountCheck = new System.Windows.Forms.CheckBox();
            this.XLSCommentCheck = new System.Windows.Forms.CheckBox();
            this.XLSWheelTypeBox = new System.Windows.Forms.TextBox();
            this.XLSMaterialBox = new System.Windows.Forms.TextBox();
            this.XLSWheelTypeCheck = new System.Windows.Forms.CheckBox();
            this.XLSMaterialCheck = new System.Windows.Forms.CheckBox();
            this.XLSProductionTypeBox = new System.Windows.Forms.TextBox();
            this.XLSColorBox = new System.Windows.Forms.TextBox();
            this.XLSCentralHoleDiameterBox = new System.Windows.Forms.TextBox();
            this.XLSProductionTypeCheck = new System.Windows.Forms.CheckBox();
            this.XLSColorCheck = new System.Windows.Forms.CheckBox();
            this.XLSCentralHoleDiameterCheck = new System.Windows.Forms.CheckBox();
            this.XLSBoomBox = new System.Windows.Forms.TextBox();
            this.XLSLoadBox = new System.Windows.Forms.TextBox();
            this.XLSPictureSmall2Box = new System.Windows.Forms.TextBox();
            this.XLSBoomCheck = new System.Windows.Forms.CheckBox();
            this.XLSLoadCheck = new System.Windows.Forms.CheckBox();
            this.XLSPictureSmall2Check = new System.Windows.Forms.CheckBox();
            this.XLSHolesCountBox = new System.Windows.Forms.TextBox();
            this.XLSSpeedBox = new System.Windows.Forms.TextBox();
            this.XLSHolesCountCheck = new System.Windows.Forms.CheckBox();
            this.XLSSpeedCheck = new System.Windows.Forms.CheckBox();
            this.XLSPictureBig2Box = new System.Windows.Forms.TextBox();
            this.XLSPictureBigBox = new System.Windows.Forms.TextBox();
            this.XLSRadius2Box = new System.Windows.Forms.TextBox();
            this.XLSRadiusBox = new System.Windows.Forms.TextBox();
            this.XLSHolesCount2Box = new System.Windows.Forms.TextBox();
            this.XLSPictureBig2Check = new System.Windows.Forms.CheckBox();
            this.XLSPictureBigCheck = new System.Windows.Forms.CheckBox();
            this.XLSRadius2Check = new System.Windows.Forms.CheckBox();
            this.XLSRadiusCheck = new System.Windows.Forms.CheckBox();
            this.XLSHolesCount2Check = new System.Windows.Forms.CheckBox();
            this.XLSCoverBox = new System.Windows.Forms.TextBox();
            this.XLSBusClassBox = new System.Windows.Forms.TextBox();
            this.XLSCoverCheck = new System.Windows.Forms.CheckBox();
            this.XLSBusClassCheck = new System.Windows.Forms.CheckBox();
            this.XLSDistributorStockBox = new System.Windows.Forms.TextBox();
            this.XLSDistributorPriceBox = new System.Windows.Forms.TextBox();
            this.XLSDistributorStockCheck = new System.Windows.Forms.CheckBox();
            this.XLSDistributorPriceCheck = new System.Windows.Forms.CheckBox();
            this.XLSBusCategoryBox = new System.Windows.Forms.TextBox();
            this.XLSNomenclatureBox = new System.Windows.Forms.TextBox();
            this.XLSCodeBox = new System.Windows.Forms.TextBox();
            this.XLSBusCategoryCheck = new System.Windows.Forms.CheckBox();
            this.XLSNomenclatureCheck = new System.Windows.Forms.CheckBox();
            this.XLSCodeCheck = new System.Windows.Forms.CheckBox();
            this.NotNullPriceAndStockOnlyCheck = new System.Windows.Forms.CheckBox();
            this.OneColumnCheck = new System.Windows.Forms.CheckBox();
            this.OnlyParentRadioButton = new System.Windows.Forms.RadioButton();
            this.AllRadioButton = new System.Windows.Forms.RadioButton();
            this.OnlyChildRadioButton = new System.Windows.Forms.RadioButton();
            this.WithHeadersCheckBox = new System.Windows.Forms.CheckBox();
            this.UploadGroupBox = new System.Windows.Forms.GroupBox();
            this.FlatRadioButton = new System.Windows.Forms.RadioButton();
            this.HierRadioButton = new System.Windows.Forms.RadioButton();
            this.RetailPricesCheckBox = new System.Windows.Forms.CheckBox();
            this.RetailPricesTextBox = new System.Windows.Forms.TextBox();
            this.ParentNameTextBox = new System.Windows.Forms.TextBox();
            this.ParentNameCheckBox = new System.Windows.Forms.CheckBox();
            this.LinksExistBox = new System.Windows.Forms.TextBox();
            this.LinksExistCheck = new System.Windows.Forms.CheckBox();
            this.XLSLinksExistBox = new System.Windows.Forms.TextBox();
            this.XLSLinksExistCheck = new System.Windows.Forms.CheckBox();
            this.SettingsTabs.SuspendLayout();
            this.CSVSettingsTab.SuspendLayout();
            this.XLSSettingsTab.SuspendLayout();
            this.UploadGroupBox.SuspendLayout();
            this.AdditionalGroup.SuspendLayout();
            this.ExportStatus.SuspendLayout();
            this.SuspendLayout();
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        /// <summary>
        /// Lays out the dialog buttons, the tabs, the CSV tab's container and the hidden warehouse and supplier columns.
        /// </summary>
        private void InitializeComponentPart1()
        {
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(857, 589);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "Выгрузить";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelExportButton
            // 
            this.CancelExportButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelExportButton.Location = new System.Drawing.Point(938, 589);
            this.CancelExportButton.Name = "CancelExportButton";
            this.CancelExportButton.Size = new System.Drawing.Size(75, 23);
            this.CancelExportButton.TabIndex = 10;
            this.CancelExportButton.Text = "Закрыть";
            this.CancelExportButton.UseVisualStyleBackColor = true;
            this.CancelExportButton.Click += new System.EventHandler(this.CancelExportButton_Click);
            // 
            // SettingsTabs
            // 
            this.SettingsTabs.Controls.Add(this.CSVSettingsTab);
            this.SettingsTabs.Controls.Add(this.XLSSettingsTab);
            this.SettingsTabs.Location = new System.Drawing.Point(8, 12);
            this.SettingsTabs.Name = "SettingsTabs";
            this.SettingsTabs.SelectedIndex = 0;
            this.SettingsTabs.Size = new System.Drawing.Size(1005, 499);
            this.SettingsTabs.TabIndex = 8;
            // 
            // CSVSettingsTab
            // 
            this.CSVSettingsTab.Controls.Add(this.ArticleBox);
            this.CSVSettingsTab.Controls.Add(this.ArticleCheck);
            this.CSVSettingsTab.Controls.Add(this.AttributeValuesBox);
            this.CSVSettingsTab.Controls.Add(this.AttributeValuesCheck);
            this.CSVSettingsTab.Controls.Add(this.AttributesBox);
            this.CSVSettingsTab.Controls.Add(this.AttributesCheck);
            this.CSVSettingsTab.Controls.Add(this.BoomBox);
            this.CSVSettingsTab.Controls.Add(this.BoomCheck);
            this.CSVSettingsTab.Controls.Add(this.BoomETBox);
            this.CSVSettingsTab.Controls.Add(this.BoomETCheck);
            this.CSVSettingsTab.Controls.Add(this.BrendBox);
            this.CSVSettingsTab.Controls.Add(this.BrendCheck);
            this.CSVSettingsTab.Controls.Add(this.BusCategoryBox);
            this.CSVSettingsTab.Controls.Add(this.BusCategoryCheck);
            this.CSVSettingsTab.Controls.Add(this.BusClassBox);
            this.CSVSettingsTab.Controls.Add(this.BusClassCheck);
            this.CSVSettingsTab.Controls.Add(this.CategoryBox);
            this.CSVSettingsTab.Controls.Add(this.CategoryCheck);
            this.CSVSettingsTab.Controls.Add(this.CentralHoleDiameterBox);
            this.CSVSettingsTab.Controls.Add(this.CentralHoleDiameterCheck);
            this.CSVSettingsTab.Controls.Add(this.CentralHoleDiameterDIABox);
            this.CSVSettingsTab.Controls.Add(this.CentralHoleDiameterDIACheck);
            this.CSVSettingsTab.Controls.Add(this.CentralMountingHoleDiameter2Box);
            this.CSVSettingsTab.Controls.Add(this.CentralMountingHoleDiameter2Check);
            this.CSVSettingsTab.Controls.Add(this.CentralMountingHoleDiameterBox);
            this.CSVSettingsTab.Controls.Add(this.CentralMountingHoleDiameterCheck);
            this.CSVSettingsTab.Controls.Add(this.ChildOptionsBox);
            this.CSVSettingsTab.Controls.Add(this.ChildOptionsCheck);
            this.CSVSettingsTab.Controls.Add(this.CodeBox);
            this.CSVSettingsTab.Controls.Add(this.CodeCheck);
            this.CSVSettingsTab.Controls.Add(this.ColorBox);
            this.CSVSettingsTab.Controls.Add(this.ColorCheck);
            this.CSVSettingsTab.Controls.Add(this.CommentBox);
            this.CSVSettingsTab.Controls.Add(this.CommentCheck);
            this.CSVSettingsTab.Controls.Add(this.CountryBox);
            this.CSVSettingsTab.Controls.Add(this.CountryCheck);
            this.CSVSettingsTab.Controls.Add(this.CoverBox);
            this.CSVSettingsTab.Controls.Add(this.CoverCheck);
            this.CSVSettingsTab.Controls.Add(this.CurrencyBox);
            this.CSVSettingsTab.Controls.Add(this.CurrencyCheck);
            this.CSVSettingsTab.Controls.Add(this.DecimalBox);
            this.CSVSettingsTab.Controls.Add(this.DecimalLabel);
            this.CSVSettingsTab.Controls.Add(this.DescriptionBox);
            this.CSVSettingsTab.Controls.Add(this.DescriptionCheck);
            this.CSVSettingsTab.Controls.Add(this.DestinationBox);
            this.CSVSettingsTab.Controls.Add(this.DestinationButton);
            this.CSVSettingsTab.Controls.Add(this.DestinationLabel);
            this.CSVSettingsTab.Controls.Add(this.DiameterBox);
            this.CSVSettingsTab.Controls.Add(this.DiameterCheck);
            this.CSVSettingsTab.Controls.Add(this.DistributorBox);
            this.CSVSettingsTab.Controls.Add(this.DistributorCheck);
            this.CSVSettingsTab.Controls.Add(this.DistributorIdentifierBox);
            this.CSVSettingsTab.Controls.Add(this.DistributorIdentifierCheck);
            this.CSVSettingsTab.Controls.Add(this.DistributorNomenclatureIdentifierBox);
            this.CSVSettingsTab.Controls.Add(this.DistributorNomenclatureIdentifierCheck);
            this.CSVSettingsTab.Controls.Add(this.DistributorPriceBox);
            this.CSVSettingsTab.Controls.Add(this.DistributorPriceCheck);
            this.CSVSettingsTab.Controls.Add(this.DistributorProductNameBox);
            this.CSVSettingsTab.Controls.Add(this.DistributorProductNameCheck);
            this.CSVSettingsTab.Controls.Add(this.DistributorStockBox);
            this.CSVSettingsTab.Controls.Add(this.DistributorStockCheck);
            this.CSVSettingsTab.Controls.Add(this.EncodingBox);
            this.CSVSettingsTab.Controls.Add(this.EncodingLabel);
            this.CSVSettingsTab.Controls.Add(this.HeightBox);
            this.CSVSettingsTab.Controls.Add(this.HeightCheck);
            this.CSVSettingsTab.Controls.Add(this.HolesCount2Box);
            this.CSVSettingsTab.Controls.Add(this.HolesCount2Check);
            this.CSVSettingsTab.Controls.Add(this.HolesCountBox);
            this.CSVSettingsTab.Controls.Add(this.HolesCountCheck);
            this.CSVSettingsTab.Controls.Add(this.IdentifierBox);
            this.CSVSettingsTab.Controls.Add(this.IdentifierCheck);
            this.CSVSettingsTab.Controls.Add(this.LCurrencyBox);
            this.CSVSettingsTab.Controls.Add(this.LCurrencyCheck);
            this.CSVSettingsTab.Controls.Add(this.LVolumeBox);
            this.CSVSettingsTab.Controls.Add(this.LVolumeCheck);
            this.CSVSettingsTab.Controls.Add(this.LhwBox);
            this.CSVSettingsTab.Controls.Add(this.LhwCheck);
            this.CSVSettingsTab.Controls.Add(this.LinksExistBox);
            this.CSVSettingsTab.Controls.Add(this.LinksExistCheck);
            this.CSVSettingsTab.Controls.Add(this.LoadBox);
            this.CSVSettingsTab.Controls.Add(this.LoadCheck);
            this.CSVSettingsTab.Controls.Add(this.LoadIndex1Box);
            this.CSVSettingsTab.Controls.Add(this.LoadIndex1Check);
            this.CSVSettingsTab.Controls.Add(this.LoadIndex2Box);
            this.CSVSettingsTab.Controls.Add(this.LoadIndex2Check);
            this.CSVSettingsTab.Controls.Add(this.LoadTranscript1Box);
            this.CSVSettingsTab.Controls.Add(this.LoadTranscript1Check);
            this.CSVSettingsTab.Controls.Add(this.LoadTranscript2Box);
            this.CSVSettingsTab.Controls.Add(this.LoadTranscript2Check);
            this.CSVSettingsTab.Controls.Add(this.MainIDBox);
            this.CSVSettingsTab.Controls.Add(this.MainIDCheck);
            this.CSVSettingsTab.Controls.Add(this.ManufacturerIdentifierBox);
            this.CSVSettingsTab.Controls.Add(this.ManufacturerIdentifierCheck);
            this.CSVSettingsTab.Controls.Add(this.MaterialBox);
            this.CSVSettingsTab.Controls.Add(this.MaterialCheck);
            this.CSVSettingsTab.Controls.Add(this.ModelBox);
            this.CSVSettingsTab.Controls.Add(this.ModelCheck);
            this.CSVSettingsTab.Controls.Add(this.ModificatorBox);
            this.CSVSettingsTab.Controls.Add(this.ModificatorCheck);
            this.CSVSettingsTab.Controls.Add(this.ModificatorTranscriptBox);
            this.CSVSettingsTab.Controls.Add(this.ModificatorTranscriptCheck);
            this.CSVSettingsTab.Controls.Add(this.MountingHolesCountBox);
            this.CSVSettingsTab.Controls.Add(this.MountingHolesCountCheck);
            this.CSVSettingsTab.Controls.Add(this.NomenclatureBox);
            this.CSVSettingsTab.Controls.Add(this.NomenclatureCheck);
            this.CSVSettingsTab.Controls.Add(this.ObsoleteBox);
            this.CSVSettingsTab.Controls.Add(this.ObsoleteCheck);
            this.CSVSettingsTab.Controls.Add(this.OrderLabel);
            this.CSVSettingsTab.Controls.Add(this.ParametersLabel);
            this.CSVSettingsTab.Controls.Add(this.ParentArticleBox);
            this.CSVSettingsTab.Controls.Add(this.ParentArticleCheck);
            this.CSVSettingsTab.Controls.Add(this.PictureBig2Box);
            this.CSVSettingsTab.Controls.Add(this.PictureBig2Check);
            this.CSVSettingsTab.Controls.Add(this.PictureBigBox);
            this.CSVSettingsTab.Controls.Add(this.PictureBigCheck);
            this.CSVSettingsTab.Controls.Add(this.PictureBox);
            this.CSVSettingsTab.Controls.Add(this.PictureCheck);
            this.CSVSettingsTab.Controls.Add(this.PictureSmall2Box);
            this.CSVSettingsTab.Controls.Add(this.PictureSmall2Check);
            this.CSVSettingsTab.Controls.Add(this.PictureSmallBox);
            this.CSVSettingsTab.Controls.Add(this.PictureSmallCheck);
            this.CSVSettingsTab.Controls.Add(this.Price2Box);
            this.CSVSettingsTab.Controls.Add(this.Price2Check);
            this.CSVSettingsTab.Controls.Add(this.PriceBox);
            this.CSVSettingsTab.Controls.Add(this.PriceCheck);
            this.CSVSettingsTab.Controls.Add(this.ProductNameBox);
            this.CSVSettingsTab.Controls.Add(this.ProductNameCheck);
            this.CSVSettingsTab.Controls.Add(this.ProductPublishBox);
            this.CSVSettingsTab.Controls.Add(this.ProductPublishCheck);
            this.CSVSettingsTab.Controls.Add(this.ProductionStateBox);
            this.CSVSettingsTab.Controls.Add(this.ProductionStateCheck);
            this.CSVSettingsTab.Controls.Add(this.ProductionTypeBox);
            this.CSVSettingsTab.Controls.Add(this.ProductionTypeCheck);
            this.CSVSettingsTab.Controls.Add(this.RadialBox);
            this.CSVSettingsTab.Controls.Add(this.RadialCheck);
            this.CSVSettingsTab.Controls.Add(this.Radius2Box);
            this.CSVSettingsTab.Controls.Add(this.Radius2Check);
            this.CSVSettingsTab.Controls.Add(this.RadiusBox);
            this.CSVSettingsTab.Controls.Add(this.RadiusCheck);
            this.CSVSettingsTab.Controls.Add(this.SeasonBox);
            this.CSVSettingsTab.Controls.Add(this.SeasonCheck);
            this.CSVSettingsTab.Controls.Add(this.SeasonWordBox);
            this.CSVSettingsTab.Controls.Add(this.SeasonWordCheck);
            this.CSVSettingsTab.Controls.Add(this.SeparatorBox);
            this.CSVSettingsTab.Controls.Add(this.SeparatorLabel);
            this.CSVSettingsTab.Controls.Add(this.SpeedBox);
            this.CSVSettingsTab.Controls.Add(this.SpeedCheck);
            this.CSVSettingsTab.Controls.Add(this.SpeedIndexBox);
            this.CSVSettingsTab.Controls.Add(this.SpeedIndexCheck);
            this.CSVSettingsTab.Controls.Add(this.SpeedTranscriptBox);
            this.CSVSettingsTab.Controls.Add(this.SpeedTranscriptCheck);
            this.CSVSettingsTab.Controls.Add(this.SpikesBox);
            this.CSVSettingsTab.Controls.Add(this.SpikesCheck);
            this.CSVSettingsTab.Controls.Add(this.Stock2Box);
            this.CSVSettingsTab.Controls.Add(this.Stock2Check);
            this.CSVSettingsTab.Controls.Add(this.StockBox);
            this.CSVSettingsTab.Controls.Add(this.StockCheck);
            this.CSVSettingsTab.Controls.Add(this.ValueBordersBox);
            this.CSVSettingsTab.Controls.Add(this.ValueBordersLabel);
            this.CSVSettingsTab.Controls.Add(this.VolumeBox);
            this.CSVSettingsTab.Controls.Add(this.VolumeCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse1NameBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse1NameCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse1StockBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse1StockCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse2NameBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse2NameCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse2StockBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse2StockCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse3NameBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse3NameCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse3StockBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse3StockCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse4NameBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse4NameCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse4StockBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse4StockCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse5NameBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse5NameCheck);
            this.CSVSettingsTab.Controls.Add(this.Warehouse5StockBox);
            this.CSVSettingsTab.Controls.Add(this.Warehouse5StockCheck);
            this.CSVSettingsTab.Controls.Add(this.WarehouseBox);
            this.CSVSettingsTab.Controls.Add(this.WarehouseCheck);
            this.CSVSettingsTab.Controls.Add(this.WeightBox);
            this.CSVSettingsTab.Controls.Add(this.WeightCheck);
            this.CSVSettingsTab.Controls.Add(this.WheelDiskTypeBox);
            this.CSVSettingsTab.Controls.Add(this.WheelDiskTypeCheck);
            this.CSVSettingsTab.Controls.Add(this.WheelTypeBox);
            this.CSVSettingsTab.Controls.Add(this.WheelTypeCheck);
            this.CSVSettingsTab.Controls.Add(this.WidthBox);
            this.CSVSettingsTab.Controls.Add(this.WidthCheck);
            this.CSVSettingsTab.Location = new System.Drawing.Point(4, 22);
            this.CSVSettingsTab.Name = "CSVSettingsTab";
            this.CSVSettingsTab.Padding = new System.Windows.Forms.Padding(3);
            this.CSVSettingsTab.Size = new System.Drawing.Size(997, 473);
            this.CSVSettingsTab.TabIndex = 0;
            this.CSVSettingsTab.Text = "Выгрузка в CSV";
            this.CSVSettingsTab.UseVisualStyleBackColor = true;
            // 
            // CSVSaveDialog
            // 
            this.CSVSaveDialog.DefaultExt = "*.csv";
            this.CSVSaveDialog.Filter = "Файлы CSV|*.csv";
            this.CSVSaveDialog.Title = "Выбор размещения файла CSV";
            // 
            // Warehouse5StockBox
            // 
            this.Warehouse5StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse5StockBox.Location = new System.Drawing.Point(900, 327);
            this.Warehouse5StockBox.Name = "Warehouse5StockBox";
            this.Warehouse5StockBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse5StockBox.TabIndex = 186;
            this.Warehouse5StockBox.Visible = false;
            // 
            // Warehouse5StockCheck
            // 
            this.Warehouse5StockCheck.AutoSize = true;
            this.Warehouse5StockCheck.Checked = true;
            this.Warehouse5StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse5StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse5StockCheck.Location = new System.Drawing.Point(823, 327);
            this.Warehouse5StockCheck.Name = "Warehouse5StockCheck";
            this.Warehouse5StockCheck.Size = new System.Drawing.Size(76, 14);
            this.Warehouse5StockCheck.TabIndex = 185;
            this.Warehouse5StockCheck.Text = "Склад 5 кол-во:";
            this.Warehouse5StockCheck.Visible = false;
            // 
            // Warehouse5NameBox
            // 
            this.Warehouse5NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse5NameBox.Location = new System.Drawing.Point(900, 311);
            this.Warehouse5NameBox.Name = "Warehouse5NameBox";
            this.Warehouse5NameBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse5NameBox.TabIndex = 184;
            this.Warehouse5NameBox.Visible = false;
            // 
            // Warehouse5NameCheck
            // 
            this.Warehouse5NameCheck.AutoSize = true;
            this.Warehouse5NameCheck.Checked = true;
            this.Warehouse5NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse5NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse5NameCheck.Location = new System.Drawing.Point(823, 311);
            this.Warehouse5NameCheck.Name = "Warehouse5NameCheck";
            this.Warehouse5NameCheck.Size = new System.Drawing.Size(72, 14);
            this.Warehouse5NameCheck.TabIndex = 183;
            this.Warehouse5NameCheck.Text = "Склад 5 назв.:";
            this.Warehouse5NameCheck.Visible = false;
            // 
            // Warehouse4StockBox
            // 
            this.Warehouse4StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse4StockBox.Location = new System.Drawing.Point(900, 295);
            this.Warehouse4StockBox.Name = "Warehouse4StockBox";
            this.Warehouse4StockBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse4StockBox.TabIndex = 182;
            this.Warehouse4StockBox.Visible = false;
            // 
            // Warehouse4StockCheck
            // 
            this.Warehouse4StockCheck.AutoSize = true;
            this.Warehouse4StockCheck.Checked = true;
            this.Warehouse4StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse4StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse4StockCheck.Location = new System.Drawing.Point(823, 295);
            this.Warehouse4StockCheck.Name = "Warehouse4StockCheck";
            this.Warehouse4StockCheck.Size = new System.Drawing.Size(76, 14);
            this.Warehouse4StockCheck.TabIndex = 181;
            this.Warehouse4StockCheck.Text = "Склад 4 кол-во:";
            this.Warehouse4StockCheck.Visible = false;
            // 
            // Warehouse4NameBox
            // 
            this.Warehouse4NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse4NameBox.Location = new System.Drawing.Point(900, 279);
            this.Warehouse4NameBox.Name = "Warehouse4NameBox";
            this.Warehouse4NameBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse4NameBox.TabIndex = 180;
            this.Warehouse4NameBox.Visible = false;
            // 
            // Warehouse4NameCheck
            // 
            this.Warehouse4NameCheck.AutoSize = true;
            this.Warehouse4NameCheck.Checked = true;
            this.Warehouse4NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse4NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse4NameCheck.Location = new System.Drawing.Point(823, 279);
            this.Warehouse4NameCheck.Name = "Warehouse4NameCheck";
            this.Warehouse4NameCheck.Size = new System.Drawing.Size(72, 14);
            this.Warehouse4NameCheck.TabIndex = 179;
            this.Warehouse4NameCheck.Text = "Склад 4 назв.:";
            this.Warehouse4NameCheck.Visible = false;
            // 
            // Warehouse3StockBox
            // 
            this.Warehouse3StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse3StockBox.Location = new System.Drawing.Point(900, 263);
            this.Warehouse3StockBox.Name = "Warehouse3StockBox";
            this.Warehouse3StockBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse3StockBox.TabIndex = 178;
            this.Warehouse3StockBox.Visible = false;
            // 
            // Warehouse3StockCheck
            // 
            this.Warehouse3StockCheck.AutoSize = true;
            this.Warehouse3StockCheck.Checked = true;
            this.Warehouse3StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse3StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse3StockCheck.Location = new System.Drawing.Point(823, 263);
            this.Warehouse3StockCheck.Name = "Warehouse3StockCheck";
            this.Warehouse3StockCheck.Size = new System.Drawing.Size(76, 14);
            this.Warehouse3StockCheck.TabIndex = 177;
            this.Warehouse3StockCheck.Text = "Склад 3 кол-во:";
            this.Warehouse3StockCheck.Visible = false;
            // 
            // Warehouse3NameBox
            // 
            this.Warehouse3NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse3NameBox.Location = new System.Drawing.Point(900, 247);
            this.Warehouse3NameBox.Name = "Warehouse3NameBox";
            this.Warehouse3NameBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse3NameBox.TabIndex = 176;
            this.Warehouse3NameBox.Visible = false;
            // 
            // Warehouse3NameCheck
            // 
            this.Warehouse3NameCheck.AutoSize = true;
            this.Warehouse3NameCheck.Checked = true;
            this.Warehouse3NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse3NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse3NameCheck.Location = new System.Drawing.Point(823, 247);
            this.Warehouse3NameCheck.Name = "Warehouse3NameCheck";
            this.Warehouse3NameCheck.Size = new System.Drawing.Size(72, 14);
            this.Warehouse3NameCheck.TabIndex = 175;
            this.Warehouse3NameCheck.Text = "Склад 3 назв.:";
            this.Warehouse3NameCheck.Visible = false;
            // 
            // Warehouse2StockBox
            // 
            this.Warehouse2StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse2StockBox.Location = new System.Drawing.Point(900, 230);
            this.Warehouse2StockBox.Name = "Warehouse2StockBox";
            this.Warehouse2StockBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse2StockBox.TabIndex = 174;
            this.Warehouse2StockBox.Visible = false;
            // 
            // Warehouse2StockCheck
            // 
            this.Warehouse2StockCheck.AutoSize = true;
            this.Warehouse2StockCheck.Checked = true;
            this.Warehouse2StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse2StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse2StockCheck.Location = new System.Drawing.Point(823, 230);
            this.Warehouse2StockCheck.Name = "Warehouse2StockCheck";
            this.Warehouse2StockCheck.Size = new System.Drawing.Size(76, 14);
            this.Warehouse2StockCheck.TabIndex = 173;
            this.Warehouse2StockCheck.Text = "Склад 2 кол-во:";
            this.Warehouse2StockCheck.Visible = false;
            // 
            // Warehouse2NameBox
            // 
            this.Warehouse2NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse2NameBox.Location = new System.Drawing.Point(900, 214);
            this.Warehouse2NameBox.Name = "Warehouse2NameBox";
            this.Warehouse2NameBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse2NameBox.TabIndex = 172;
            this.Warehouse2NameBox.Visible = false;
            // 
            // Warehouse2NameCheck
            // 
            this.Warehouse2NameCheck.AutoSize = true;
            this.Warehouse2NameCheck.Checked = true;
            this.Warehouse2NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse2NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse2NameCheck.Location = new System.Drawing.Point(823, 214);
            this.Warehouse2NameCheck.Name = "Warehouse2NameCheck";
            this.Warehouse2NameCheck.Size = new System.Drawing.Size(72, 14);
            this.Warehouse2NameCheck.TabIndex = 171;
            this.Warehouse2NameCheck.Text = "Склад 2 назв.:";
            this.Warehouse2NameCheck.Visible = false;
            // 
            // Warehouse1StockBox
            // 
            this.Warehouse1StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse1StockBox.Location = new System.Drawing.Point(900, 198);
            this.Warehouse1StockBox.Name = "Warehouse1StockBox";
            this.Warehouse1StockBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse1StockBox.TabIndex = 170;
            this.Warehouse1StockBox.Visible = false;
            // 
            // Warehouse1StockCheck
            // 
            this.Warehouse1StockCheck.AutoSize = true;
            this.Warehouse1StockCheck.Checked = true;
            this.Warehouse1StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse1StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse1StockCheck.Location = new System.Drawing.Point(823, 198);
            this.Warehouse1StockCheck.Name = "Warehouse1StockCheck";
            this.Warehouse1StockCheck.Size = new System.Drawing.Size(76, 14);
            this.Warehouse1StockCheck.TabIndex = 169;
            this.Warehouse1StockCheck.Text = "Склад 1 кол-во:";
            this.Warehouse1StockCheck.Visible = false;
            // 
            // Warehouse1NameBox
            // 
            this.Warehouse1NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse1NameBox.Location = new System.Drawing.Point(900, 182);
            this.Warehouse1NameBox.Name = "Warehouse1NameBox";
            this.Warehouse1NameBox.Size = new System.Drawing.Size(75, 15);
            this.Warehouse1NameBox.TabIndex = 168;
            this.Warehouse1NameBox.Visible = false;
            // 
            // Warehouse1NameCheck
            // 
            this.Warehouse1NameCheck.AutoSize = true;
            this.Warehouse1NameCheck.Checked = true;
            this.Warehouse1NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Warehouse1NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Warehouse1NameCheck.Location = new System.Drawing.Point(823, 182);
            this.Warehouse1NameCheck.Name = "Warehouse1NameCheck";
            this.Warehouse1NameCheck.Size = new System.Drawing.Size(72, 14);
            this.Warehouse1NameCheck.TabIndex = 167;
            this.Warehouse1NameCheck.Text = "Склад 1 назв.:";
            this.Warehouse1NameCheck.Visible = false;
            // 
            // DistributorProductNameBox
            // 
            this.DistributorProductNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DistributorProductNameBox.Location = new System.Drawing.Point(900, 166);
            this.DistributorProductNameBox.Name = "DistributorProductNameBox";
            this.DistributorProductNameBox.Size = new System.Drawing.Size(75, 15);
            this.DistributorProductNameBox.TabIndex = 166;
            this.DistributorProductNameBox.Visible = false;
            // 
            // DistributorProductNameCheck
            // 
            this.DistributorProductNameCheck.AutoSize = true;
            this.DistributorProductNameCheck.Checked = true;
            this.DistributorProductNameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DistributorProductNameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DistributorProductNameCheck.Location = new System.Drawing.Point(823, 166);
            this.DistributorProductNameCheck.Name = "DistributorProductNameCheck";
            this.DistributorProductNameCheck.Size = new System.Drawing.Size(75, 14);
            this.DistributorProductNameCheck.TabIndex = 165;
            this.DistributorProductNameCheck.Text = "Наим.тов.пост.:";
            this.DistributorProductNameCheck.Visible = false;
            // 
            // DistributorNomenclatureIdentifierBox
            // 
            this.DistributorNomenclatureIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DistributorNomenclatureIdentifierBox.Location = new System.Drawing.Point(900, 150);
            this.DistributorNomenclatureIdentifierBox.Name = "DistributorNomenclatureIdentifierBox";
            this.DistributorNomenclatureIdentifierBox.Size = new System.Drawing.Size(75, 15);
            this.DistributorNomenclatureIdentifierBox.TabIndex = 164;
            this.DistributorNomenclatureIdentifierBox.Visible = false;
            // 
            // DistributorNomenclatureIdentifierCheck
            // 
            this.DistributorNomenclatureIdentifierCheck.AutoSize = true;
            this.DistributorNomenclatureIdentifierCheck.Checked = true;
            this.DistributorNomenclatureIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DistributorNomenclatureIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DistributorNomenclatureIdentifierCheck.Location = new System.Drawing.Point(823, 150);
            this.DistributorNomenclatureIdentifierCheck.Name = "DistributorNomenclatureIdentifierCheck";
        }

        #endregion
    }
}

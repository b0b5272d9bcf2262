namespace PriceMatcher
{
	partial class CatalogExportDialog
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponentPart4()
		{
			//
			// XLSManufacturerIdentifierCheck
			//
			XLSManufacturerIdentifierCheck.Checked = true;
			XLSManufacturerIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSManufacturerIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSManufacturerIdentifierCheck.Location = new System.Drawing.Point(808, 144);
			XLSManufacturerIdentifierCheck.Name = "XLSManufacturerIdentifierCheck";
			XLSManufacturerIdentifierCheck.Size = new System.Drawing.Size(71, 14);
			XLSManufacturerIdentifierCheck.TabIndex = 197;
			XLSManufacturerIdentifierCheck.Text = "Идент-р пр-ля:";
			XLSManufacturerIdentifierCheck.Visible = false;
			//
			// XLSWheelDiskTypeBox
			//
			XLSWheelDiskTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSWheelDiskTypeBox.Location = new System.Drawing.Point(890, 48);
			XLSWheelDiskTypeBox.Name = "XLSWheelDiskTypeBox";
			XLSWheelDiskTypeBox.Size = new System.Drawing.Size(90, 15);
			XLSWheelDiskTypeBox.TabIndex = 186;
			XLSWheelDiskTypeBox.Visible = false;
			//
			// XLSWheelDiskTypeCheck
			//
			XLSWheelDiskTypeCheck.AutoSize = true;
			XLSWheelDiskTypeCheck.Checked = true;
			XLSWheelDiskTypeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSWheelDiskTypeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSWheelDiskTypeCheck.Location = new System.Drawing.Point(808, 48);
			XLSWheelDiskTypeCheck.Name = "XLSWheelDiskTypeCheck";
			XLSWheelDiskTypeCheck.Size = new System.Drawing.Size(73, 14);
			XLSWheelDiskTypeCheck.TabIndex = 185;
			XLSWheelDiskTypeCheck.Text = "Тип кол.диска:";
			XLSWheelDiskTypeCheck.Visible = false;
			//
			// XLSDistributorIdentifierBox
			//
			XLSDistributorIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSDistributorIdentifierBox.Location = new System.Drawing.Point(890, 128);
			XLSDistributorIdentifierBox.Name = "XLSDistributorIdentifierBox";
			XLSDistributorIdentifierBox.Size = new System.Drawing.Size(90, 15);
			XLSDistributorIdentifierBox.TabIndex = 196;
			XLSDistributorIdentifierBox.Visible = false;
			//
			// XLSIdentifierBox
			//
			XLSIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSIdentifierBox.Location = new System.Drawing.Point(890, 112);
			XLSIdentifierBox.Name = "XLSIdentifierBox";
			XLSIdentifierBox.Size = new System.Drawing.Size(90, 15);
			XLSIdentifierBox.TabIndex = 194;
			XLSIdentifierBox.Visible = false;
			//
			// XLSWeightBox
			//
			XLSWeightBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSWeightBox.Location = new System.Drawing.Point(890, 96);
			XLSWeightBox.Name = "XLSWeightBox";
			XLSWeightBox.Size = new System.Drawing.Size(90, 15);
			XLSWeightBox.TabIndex = 192;
			XLSWeightBox.Visible = false;
			//
			// XLSVolumeBox
			//
			XLSVolumeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSVolumeBox.Location = new System.Drawing.Point(890, 80);
			XLSVolumeBox.Name = "XLSVolumeBox";
			XLSVolumeBox.Size = new System.Drawing.Size(90, 15);
			XLSVolumeBox.TabIndex = 190;
			XLSVolumeBox.Visible = false;
			//
			// XLSProductionStateBox
			//
			XLSProductionStateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSProductionStateBox.Location = new System.Drawing.Point(890, 64);
			XLSProductionStateBox.Name = "XLSProductionStateBox";
			XLSProductionStateBox.Size = new System.Drawing.Size(90, 15);
			XLSProductionStateBox.TabIndex = 188;
			XLSProductionStateBox.Visible = false;
			//
			// XLSDistributorIdentifierCheck
			//
			XLSDistributorIdentifierCheck.AutoSize = true;
			XLSDistributorIdentifierCheck.Checked = true;
			XLSDistributorIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSDistributorIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSDistributorIdentifierCheck.Location = new System.Drawing.Point(808, 128);
			XLSDistributorIdentifierCheck.Name = "XLSDistributorIdentifierCheck";
			XLSDistributorIdentifierCheck.Size = new System.Drawing.Size(78, 14);
			XLSDistributorIdentifierCheck.TabIndex = 195;
			XLSDistributorIdentifierCheck.Text = "Идент-р пост-ка:";
			XLSDistributorIdentifierCheck.Visible = false;
			//
			// XLSIdentifierCheck
			//
			XLSIdentifierCheck.AutoSize = true;
			XLSIdentifierCheck.Checked = true;
			XLSIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSIdentifierCheck.Location = new System.Drawing.Point(808, 112);
			XLSIdentifierCheck.Name = "XLSIdentifierCheck";
			XLSIdentifierCheck.Size = new System.Drawing.Size(78, 14);
			XLSIdentifierCheck.TabIndex = 193;
			XLSIdentifierCheck.Text = "Идентификатор:";
			XLSIdentifierCheck.Visible = false;
			//
			// XLSWeightCheck
			//
			XLSWeightCheck.AutoSize = true;
			XLSWeightCheck.Checked = true;
			XLSWeightCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSWeightCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSWeightCheck.Location = new System.Drawing.Point(808, 96);
			XLSWeightCheck.Name = "XLSWeightCheck";
			XLSWeightCheck.Size = new System.Drawing.Size(38, 14);
			XLSWeightCheck.TabIndex = 191;
			XLSWeightCheck.Text = "Вес:";
			XLSWeightCheck.Visible = false;
			//
			// XLSVolumeCheck
			//
			XLSVolumeCheck.AutoSize = true;
			XLSVolumeCheck.Checked = true;
			XLSVolumeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSVolumeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSVolumeCheck.Location = new System.Drawing.Point(809, 80);
			XLSVolumeCheck.Name = "XLSVolumeCheck";
			XLSVolumeCheck.Size = new System.Drawing.Size(47, 14);
			XLSVolumeCheck.TabIndex = 189;
			XLSVolumeCheck.Text = "Объем:";
			XLSVolumeCheck.Visible = false;
			//
			// XLSProductionStateCheck
			//
			XLSProductionStateCheck.AutoSize = true;
			XLSProductionStateCheck.Checked = true;
			XLSProductionStateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSProductionStateCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSProductionStateCheck.Location = new System.Drawing.Point(809, 64);
			XLSProductionStateCheck.Name = "XLSProductionStateCheck";
			XLSProductionStateCheck.Size = new System.Drawing.Size(80, 14);
			XLSProductionStateCheck.TabIndex = 187;
			XLSProductionStateCheck.Text = "Статус произ-ва:";
			XLSProductionStateCheck.Visible = false;
			//
			// XLSBoomETBox
			//
			XLSBoomETBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBoomETBox.Location = new System.Drawing.Point(712, 337);
			XLSBoomETBox.Name = "XLSBoomETBox";
			XLSBoomETBox.Size = new System.Drawing.Size(90, 15);
			XLSBoomETBox.TabIndex = 184;
			XLSBoomETBox.Visible = false;
			//
			// XLSCentralMountingHoleDiameter2Box
			//
			XLSCentralMountingHoleDiameter2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralMountingHoleDiameter2Box.Location = new System.Drawing.Point(712, 321);
			XLSCentralMountingHoleDiameter2Box.Name = "XLSCentralMountingHoleDiameter2Box";
			XLSCentralMountingHoleDiameter2Box.Size = new System.Drawing.Size(90, 15);
			XLSCentralMountingHoleDiameter2Box.TabIndex = 182;
			XLSCentralMountingHoleDiameter2Box.Visible = false;
			//
			// XLSBoomETCheck
			//
			XLSBoomETCheck.AutoSize = true;
			XLSBoomETCheck.Checked = true;
			XLSBoomETCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSBoomETCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBoomETCheck.Location = new System.Drawing.Point(630, 337);
			XLSBoomETCheck.Name = "XLSBoomETCheck";
			XLSBoomETCheck.Size = new System.Drawing.Size(61, 14);
			XLSBoomETCheck.TabIndex = 183;
			XLSBoomETCheck.Text = "Вылет (ET):";
			XLSBoomETCheck.Visible = false;
			//
			// XLSCentralMountingHoleDiameter2Check
			//
			XLSCentralMountingHoleDiameter2Check.AutoSize = true;
			XLSCentralMountingHoleDiameter2Check.Checked = true;
			XLSCentralMountingHoleDiameter2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCentralMountingHoleDiameter2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralMountingHoleDiameter2Check.Location = new System.Drawing.Point(630, 321);
			XLSCentralMountingHoleDiameter2Check.Name = "XLSCentralMountingHoleDiameter2Check";
			XLSCentralMountingHoleDiameter2Check.Size = new System.Drawing.Size(78, 14);
			XLSCentralMountingHoleDiameter2Check.TabIndex = 181;
			XLSCentralMountingHoleDiameter2Check.Text = "Диам.ц.кр.отв.2:";
			XLSCentralMountingHoleDiameter2Check.Visible = false;
			//
			// XLSCentralMountingHoleDiameterBox
			//
			XLSCentralMountingHoleDiameterBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralMountingHoleDiameterBox.Location = new System.Drawing.Point(712, 305);
			XLSCentralMountingHoleDiameterBox.Name = "XLSCentralMountingHoleDiameterBox";
			XLSCentralMountingHoleDiameterBox.Size = new System.Drawing.Size(90, 15);
			XLSCentralMountingHoleDiameterBox.TabIndex = 180;
			XLSCentralMountingHoleDiameterBox.Visible = false;
			//
			// XLSCentralHoleDiameterDIABox
			//
			XLSCentralHoleDiameterDIABox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralHoleDiameterDIABox.Location = new System.Drawing.Point(712, 289);
			XLSCentralHoleDiameterDIABox.Name = "XLSCentralHoleDiameterDIABox";
			XLSCentralHoleDiameterDIABox.Size = new System.Drawing.Size(90, 15);
			XLSCentralHoleDiameterDIABox.TabIndex = 178;
			XLSCentralHoleDiameterDIABox.Visible = false;
			//
			// XLSCentralMountingHoleDiameterCheck
			//
			XLSCentralMountingHoleDiameterCheck.AutoSize = true;
			XLSCentralMountingHoleDiameterCheck.Checked = true;
			XLSCentralMountingHoleDiameterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCentralMountingHoleDiameterCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralMountingHoleDiameterCheck.Location = new System.Drawing.Point(630, 305);
			XLSCentralMountingHoleDiameterCheck.Name = "XLSCentralMountingHoleDiameterCheck";
			XLSCentralMountingHoleDiameterCheck.Size = new System.Drawing.Size(74, 14);
			XLSCentralMountingHoleDiameterCheck.TabIndex = 179;
			XLSCentralMountingHoleDiameterCheck.Text = "Диам.ц.кр.отв.:";
			XLSCentralMountingHoleDiameterCheck.Visible = false;
			//
			// XLSCentralHoleDiameterDIACheck
			//
			XLSCentralHoleDiameterDIACheck.AutoSize = true;
			XLSCentralHoleDiameterDIACheck.Checked = true;
			XLSCentralHoleDiameterDIACheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCentralHoleDiameterDIACheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralHoleDiameterDIACheck.Location = new System.Drawing.Point(630, 289);
			XLSCentralHoleDiameterDIACheck.Name = "XLSCentralHoleDiameterDIACheck";
			XLSCentralHoleDiameterDIACheck.Size = new System.Drawing.Size(37, 14);
			XLSCentralHoleDiameterDIACheck.TabIndex = 177;
			XLSCentralHoleDiameterDIACheck.Text = "DIA:";
			XLSCentralHoleDiameterDIACheck.Visible = false;
			//
			// XLSMountingHolesCountBox
			//
			XLSMountingHolesCountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSMountingHolesCountBox.Location = new System.Drawing.Point(712, 273);
			XLSMountingHolesCountBox.Name = "XLSMountingHolesCountBox";
			XLSMountingHolesCountBox.Size = new System.Drawing.Size(90, 15);
			XLSMountingHolesCountBox.TabIndex = 176;
			XLSMountingHolesCountBox.Visible = false;
			//
			// XLSCommentBox
			//
			XLSCommentBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCommentBox.Location = new System.Drawing.Point(712, 257);
			XLSCommentBox.Name = "XLSCommentBox";
			XLSCommentBox.Size = new System.Drawing.Size(90, 15);
			XLSCommentBox.TabIndex = 174;
			XLSCommentBox.Visible = false;
			//
			// XLSMountingHolesCountCheck
			//
			XLSMountingHolesCountCheck.AutoSize = true;
			XLSMountingHolesCountCheck.Checked = true;
			XLSMountingHolesCountCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSMountingHolesCountCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSMountingHolesCountCheck.Location = new System.Drawing.Point(630, 273);
			XLSMountingHolesCountCheck.Name = "XLSMountingHolesCountCheck";
			XLSMountingHolesCountCheck.Size = new System.Drawing.Size(77, 14);
			XLSMountingHolesCountCheck.TabIndex = 175;
			XLSMountingHolesCountCheck.Text = "Кол-во кр.отв-й:";
			XLSMountingHolesCountCheck.Visible = false;
			//
			// XLSCommentCheck
			//
			XLSCommentCheck.AutoSize = true;
			XLSCommentCheck.Checked = true;
			XLSCommentCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCommentCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCommentCheck.Location = new System.Drawing.Point(630, 257);
			XLSCommentCheck.Name = "XLSCommentCheck";
			XLSCommentCheck.Size = new System.Drawing.Size(71, 14);
			XLSCommentCheck.TabIndex = 173;
			XLSCommentCheck.Text = "Комментарий:";
			XLSCommentCheck.Visible = false;
			//
			// XLSWheelTypeBox
			//
			XLSWheelTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSWheelTypeBox.Location = new System.Drawing.Point(712, 240);
			XLSWheelTypeBox.Name = "XLSWheelTypeBox";
			XLSWheelTypeBox.Size = new System.Drawing.Size(90, 15);
			XLSWheelTypeBox.TabIndex = 172;
			XLSWheelTypeBox.Visible = false;
			//
			// XLSMaterialBox
			//
			XLSMaterialBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSMaterialBox.Location = new System.Drawing.Point(712, 224);
			XLSMaterialBox.Name = "XLSMaterialBox";
			XLSMaterialBox.Size = new System.Drawing.Size(90, 15);
			XLSMaterialBox.TabIndex = 170;
			XLSMaterialBox.Visible = false;
			//
			// XLSWheelTypeCheck
			//
			XLSWheelTypeCheck.AutoSize = true;
			XLSWheelTypeCheck.Checked = true;
			XLSWheelTypeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSWheelTypeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSWheelTypeCheck.Location = new System.Drawing.Point(630, 240);
			XLSWheelTypeCheck.Name = "XLSWheelTypeCheck";
			XLSWheelTypeCheck.Size = new System.Drawing.Size(63, 14);
			XLSWheelTypeCheck.TabIndex = 171;
			XLSWheelTypeCheck.Text = "Тип колеса:";
			XLSWheelTypeCheck.Visible = false;
			//
			// XLSMaterialCheck
			//
			XLSMaterialCheck.AutoSize = true;
			XLSMaterialCheck.Checked = true;
			XLSMaterialCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSMaterialCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSMaterialCheck.Location = new System.Drawing.Point(630, 224);
			XLSMaterialCheck.Name = "XLSMaterialCheck";
			XLSMaterialCheck.Size = new System.Drawing.Size(58, 14);
			XLSMaterialCheck.TabIndex = 169;
			XLSMaterialCheck.Text = "Материал:";
			XLSMaterialCheck.Visible = false;
			//
			// XLSProductionTypeBox
			//
			XLSProductionTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSProductionTypeBox.Location = new System.Drawing.Point(712, 208);
			XLSProductionTypeBox.Name = "XLSProductionTypeBox";
			XLSProductionTypeBox.Size = new System.Drawing.Size(90, 15);
			XLSProductionTypeBox.TabIndex = 168;
			XLSProductionTypeBox.Visible = false;
			//
			// XLSColorBox
			//
			XLSColorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSColorBox.Location = new System.Drawing.Point(712, 192);
			XLSColorBox.Name = "XLSColorBox";
			XLSColorBox.Size = new System.Drawing.Size(90, 15);
			XLSColorBox.TabIndex = 166;
			XLSColorBox.Visible = false;
			//
			// XLSCentralHoleDiameterBox
			//
			XLSCentralHoleDiameterBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralHoleDiameterBox.Location = new System.Drawing.Point(712, 176);
			XLSCentralHoleDiameterBox.Name = "XLSCentralHoleDiameterBox";
			XLSCentralHoleDiameterBox.Size = new System.Drawing.Size(90, 15);
			XLSCentralHoleDiameterBox.TabIndex = 164;
			XLSCentralHoleDiameterBox.Visible = false;
			//
			// XLSProductionTypeCheck
			//
			XLSProductionTypeCheck.AutoSize = true;
			XLSProductionTypeCheck.Checked = true;
			XLSProductionTypeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSProductionTypeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSProductionTypeCheck.Location = new System.Drawing.Point(630, 208);
			XLSProductionTypeCheck.Name = "XLSProductionTypeCheck";
			XLSProductionTypeCheck.Size = new System.Drawing.Size(69, 14);
			XLSProductionTypeCheck.TabIndex = 167;
			XLSProductionTypeCheck.Text = "Тп произв-ва:";
			XLSProductionTypeCheck.Visible = false;
			//
			// XLSColorCheck
			//
			XLSColorCheck.AutoSize = true;
			XLSColorCheck.Checked = true;
			XLSColorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSColorCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSColorCheck.Location = new System.Drawing.Point(630, 192);
			XLSColorCheck.Name = "XLSColorCheck";
			XLSColorCheck.Size = new System.Drawing.Size(41, 14);
			XLSColorCheck.TabIndex = 165;
			XLSColorCheck.Text = "Цвет:";
			XLSColorCheck.Visible = false;
			//
			// XLSCentralHoleDiameterCheck
			//
			XLSCentralHoleDiameterCheck.AutoSize = true;
			XLSCentralHoleDiameterCheck.Checked = true;
			XLSCentralHoleDiameterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCentralHoleDiameterCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCentralHoleDiameterCheck.Location = new System.Drawing.Point(630, 176);
			XLSCentralHoleDiameterCheck.Name = "XLSCentralHoleDiameterCheck";
			XLSCentralHoleDiameterCheck.Size = new System.Drawing.Size(66, 14);
			XLSCentralHoleDiameterCheck.TabIndex = 163;
			XLSCentralHoleDiameterCheck.Text = "Диаметр ЦО:";
			XLSCentralHoleDiameterCheck.Visible = false;
			//
			// XLSBoomBox
			//
			XLSBoomBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBoomBox.Location = new System.Drawing.Point(712, 160);
			XLSBoomBox.Name = "XLSBoomBox";
			XLSBoomBox.Size = new System.Drawing.Size(90, 15);
			XLSBoomBox.TabIndex = 162;
			XLSBoomBox.Visible = false;
			//
			// XLSLoadBox
			//
			XLSLoadBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadBox.Location = new System.Drawing.Point(535, 321);
			XLSLoadBox.Name = "XLSLoadBox";
			XLSLoadBox.Size = new System.Drawing.Size(90, 15);
			XLSLoadBox.TabIndex = 160;
			XLSLoadBox.Visible = false;
			//
			// XLSPictureSmall2Box
			//
			XLSPictureSmall2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPictureSmall2Box.Location = new System.Drawing.Point(712, 144);
			XLSPictureSmall2Box.Name = "XLSPictureSmall2Box";
			XLSPictureSmall2Box.Size = new System.Drawing.Size(90, 15);
			XLSPictureSmall2Box.TabIndex = 158;
			XLSPictureSmall2Box.Visible = false;
			//
			// XLSBoomCheck
			//
			XLSBoomCheck.AutoSize = true;
			XLSBoomCheck.Checked = true;
			XLSBoomCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSBoomCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBoomCheck.Location = new System.Drawing.Point(630, 160);
			XLSBoomCheck.Name = "XLSBoomCheck";
			XLSBoomCheck.Size = new System.Drawing.Size(46, 14);
			XLSBoomCheck.TabIndex = 161;
			XLSBoomCheck.Text = "Вылет:";
			XLSBoomCheck.Visible = false;
			//
			// XLSLoadCheck
			//
			XLSLoadCheck.AutoSize = true;
			XLSLoadCheck.Checked = true;
			XLSLoadCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSLoadCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadCheck.Location = new System.Drawing.Point(453, 321);
			XLSLoadCheck.Name = "XLSLoadCheck";
			XLSLoadCheck.Size = new System.Drawing.Size(57, 14);
			XLSLoadCheck.TabIndex = 159;
			XLSLoadCheck.Text = "Нагрузка:";
			XLSLoadCheck.Visible = false;
			//
			// XLSPictureSmall2Check
			//
			XLSPictureSmall2Check.AutoSize = true;
			XLSPictureSmall2Check.Checked = true;
			XLSPictureSmall2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSPictureSmall2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPictureSmall2Check.Location = new System.Drawing.Point(630, 144);
			XLSPictureSmall2Check.Name = "XLSPictureSmall2Check";
			XLSPictureSmall2Check.Size = new System.Drawing.Size(66, 14);
			XLSPictureSmall2Check.TabIndex = 157;
			XLSPictureSmall2Check.Text = "Фоты малое:";
			XLSPictureSmall2Check.Visible = false;
			//
			// XLSHolesCountBox
			//
			XLSHolesCountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSHolesCountBox.Location = new System.Drawing.Point(712, 48);
			XLSHolesCountBox.Name = "XLSHolesCountBox";
			XLSHolesCountBox.Size = new System.Drawing.Size(90, 15);
			XLSHolesCountBox.TabIndex = 146;
			XLSHolesCountBox.Visible = false;
			//
			// XLSSpeedBox
			//
			XLSSpeedBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSSpeedBox.Location = new System.Drawing.Point(535, 337);
			XLSSpeedBox.Name = "XLSSpeedBox";
			XLSSpeedBox.Size = new System.Drawing.Size(90, 15);
			XLSSpeedBox.TabIndex = 144;
			XLSSpeedBox.Visible = false;
			//
			// XLSHolesCountCheck
			//
			XLSHolesCountCheck.AutoSize = true;
			XLSHolesCountCheck.Checked = true;
			XLSHolesCountCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSHolesCountCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSHolesCountCheck.Location = new System.Drawing.Point(630, 48);
			XLSHolesCountCheck.Name = "XLSHolesCountCheck";
			XLSHolesCountCheck.Size = new System.Drawing.Size(75, 14);
			XLSHolesCountCheck.TabIndex = 145;
			XLSHolesCountCheck.Text = "Кол-во отвер-й:";
			XLSHolesCountCheck.Visible = false;
			//
			// XLSSpeedCheck
			//
			XLSSpeedCheck.AutoSize = true;
			XLSSpeedCheck.Checked = true;
			XLSSpeedCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSSpeedCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSSpeedCheck.Location = new System.Drawing.Point(453, 337);
			XLSSpeedCheck.Name = "XLSSpeedCheck";
			XLSSpeedCheck.Size = new System.Drawing.Size(57, 14);
			XLSSpeedCheck.TabIndex = 143;
			XLSSpeedCheck.Text = "Скорость:";
			XLSSpeedCheck.Visible = false;
			//
			// XLSPictureBig2Box
			//
			XLSPictureBig2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPictureBig2Box.Location = new System.Drawing.Point(712, 128);
			XLSPictureBig2Box.Name = "XLSPictureBig2Box";
			XLSPictureBig2Box.Size = new System.Drawing.Size(90, 15);
			XLSPictureBig2Box.TabIndex = 156;
			XLSPictureBig2Box.Visible = false;
			//
			// XLSPictureBigBox
			//
			XLSPictureBigBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPictureBigBox.Location = new System.Drawing.Point(712, 112);
			XLSPictureBigBox.Name = "XLSPictureBigBox";
			XLSPictureBigBox.Size = new System.Drawing.Size(90, 15);
			XLSPictureBigBox.TabIndex = 154;
			XLSPictureBigBox.Visible = false;
			//
			// XLSRadius2Box
			//
			XLSRadius2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSRadius2Box.Location = new System.Drawing.Point(712, 96);
			XLSRadius2Box.Name = "XLSRadius2Box";
			XLSRadius2Box.Size = new System.Drawing.Size(90, 15);
			XLSRadius2Box.TabIndex = 152;
			XLSRadius2Box.Visible = false;
			//
			// XLSRadiusBox
			//
			XLSRadiusBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSRadiusBox.Location = new System.Drawing.Point(712, 80);
			XLSRadiusBox.Name = "XLSRadiusBox";
			XLSRadiusBox.Size = new System.Drawing.Size(90, 15);
			XLSRadiusBox.TabIndex = 150;
			XLSRadiusBox.Visible = false;
			//
			// XLSHolesCount2Box
			//
			XLSHolesCount2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSHolesCount2Box.Location = new System.Drawing.Point(712, 64);
			XLSHolesCount2Box.Name = "XLSHolesCount2Box";
			XLSHolesCount2Box.Size = new System.Drawing.Size(90, 15);
			XLSHolesCount2Box.TabIndex = 148;
			XLSHolesCount2Box.Visible = false;
			//
			// XLSPictureBig2Check
			//
			XLSPictureBig2Check.AutoSize = true;
			XLSPictureBig2Check.Checked = true;
			XLSPictureBig2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSPictureBig2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPictureBig2Check.Location = new System.Drawing.Point(630, 128);
			XLSPictureBig2Check.Name = "XLSPictureBig2Check";
			XLSPictureBig2Check.Size = new System.Drawing.Size(74, 14);
			XLSPictureBig2Check.TabIndex = 155;
			XLSPictureBig2Check.Text = "Фото большое:";
			XLSPictureBig2Check.Visible = false;
			//
			// XLSPictureBigCheck
			//
			XLSPictureBigCheck.AutoSize = true;
			XLSPictureBigCheck.Checked = true;
			XLSPictureBigCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSPictureBigCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPictureBigCheck.Location = new System.Drawing.Point(630, 112);
			XLSPictureBigCheck.Name = "XLSPictureBigCheck";
			XLSPictureBigCheck.Size = new System.Drawing.Size(75, 14);
			XLSPictureBigCheck.TabIndex = 153;
			XLSPictureBigCheck.Text = "Фоты большая:";
			XLSPictureBigCheck.Visible = false;
			//
			// XLSRadius2Check
			//
			XLSRadius2Check.AutoSize = true;
			XLSRadius2Check.Checked = true;
			XLSRadius2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSRadius2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSRadius2Check.Location = new System.Drawing.Point(630, 96);
			XLSRadius2Check.Name = "XLSRadius2Check";
			XLSRadius2Check.Size = new System.Drawing.Size(56, 14);
			XLSRadius2Check.TabIndex = 151;
			XLSRadius2Check.Text = "Радиус 2:";
			XLSRadius2Check.Visible = false;
			//
			// XLSRadiusCheck
			//
			XLSRadiusCheck.AutoSize = true;
			XLSRadiusCheck.Checked = true;
			XLSRadiusCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSRadiusCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSRadiusCheck.Location = new System.Drawing.Point(631, 80);
			XLSRadiusCheck.Name = "XLSRadiusCheck";
			XLSRadiusCheck.Size = new System.Drawing.Size(50, 14);
			XLSRadiusCheck.TabIndex = 149;
			XLSRadiusCheck.Text = "Радиус:";
			XLSRadiusCheck.Visible = false;
			//
			// XLSHolesCount2Check
			//
			XLSHolesCount2Check.AutoSize = true;
			XLSHolesCount2Check.Checked = true;
			XLSHolesCount2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSHolesCount2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSHolesCount2Check.Location = new System.Drawing.Point(631, 64);
			XLSHolesCount2Check.Name = "XLSHolesCount2Check";
			XLSHolesCount2Check.Size = new System.Drawing.Size(79, 14);
			XLSHolesCount2Check.TabIndex = 147;
			XLSHolesCount2Check.Text = "Кол-во отвер-й2:";
			XLSHolesCount2Check.Visible = false;
			//
			// XLSCoverBox
			//
			XLSCoverBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCoverBox.Location = new System.Drawing.Point(535, 305);
			XLSCoverBox.Name = "XLSCoverBox";
			XLSCoverBox.Size = new System.Drawing.Size(90, 15);
			XLSCoverBox.TabIndex = 142;
			XLSCoverBox.Visible = false;
			//
			// XLSBusClassBox
			//
			XLSBusClassBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBusClassBox.Location = new System.Drawing.Point(535, 289);
			XLSBusClassBox.Name = "XLSBusClassBox";
			XLSBusClassBox.Size = new System.Drawing.Size(90, 15);
			XLSBusClassBox.TabIndex = 140;
			XLSBusClassBox.Visible = false;
			//
			// XLSCoverCheck
			//
			XLSCoverCheck.AutoSize = true;
			XLSCoverCheck.Checked = true;
			XLSCoverCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCoverCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCoverCheck.Location = new System.Drawing.Point(453, 305);
			XLSCoverCheck.Name = "XLSCoverCheck";
			XLSCoverCheck.Size = new System.Drawing.Size(58, 14);
			XLSCoverCheck.TabIndex = 141;
			XLSCoverCheck.Text = "Покрытие:";
			XLSCoverCheck.Visible = false;
			//
			// XLSBusClassCheck
			//
			XLSBusClassCheck.AutoSize = true;
			XLSBusClassCheck.Checked = true;
			XLSBusClassCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSBusClassCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBusClassCheck.Location = new System.Drawing.Point(453, 289);
			XLSBusClassCheck.Name = "XLSBusClassCheck";
			XLSBusClassCheck.Size = new System.Drawing.Size(67, 14);
			XLSBusClassCheck.TabIndex = 139;
			XLSBusClassCheck.Text = "Класс шины:";
			XLSBusClassCheck.Visible = false;
			//
			// XLSDistributorStockBox
			//
			XLSDistributorStockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSDistributorStockBox.Location = new System.Drawing.Point(535, 272);
			XLSDistributorStockBox.Name = "XLSDistributorStockBox";
			XLSDistributorStockBox.Size = new System.Drawing.Size(90, 15);
			XLSDistributorStockBox.TabIndex = 138;
			XLSDistributorStockBox.Visible = false;
			//
			// XLSDistributorPriceBox
			//
			XLSDistributorPriceBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSDistributorPriceBox.Location = new System.Drawing.Point(535, 256);
			XLSDistributorPriceBox.Name = "XLSDistributorPriceBox";
			XLSDistributorPriceBox.Size = new System.Drawing.Size(90, 15);
			XLSDistributorPriceBox.TabIndex = 136;
			XLSDistributorPriceBox.Visible = false;
			//
			// XLSDistributorStockCheck
			//
			XLSDistributorStockCheck.AutoSize = true;
			XLSDistributorStockCheck.Checked = true;
			XLSDistributorStockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSDistributorStockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSDistributorStockCheck.Location = new System.Drawing.Point(453, 272);
			XLSDistributorStockCheck.Name = "XLSDistributorStockCheck";
			XLSDistributorStockCheck.Size = new System.Drawing.Size(83, 14);
			XLSDistributorStockCheck.TabIndex = 137;
			XLSDistributorStockCheck.Text = "Кол-во постав-ка:";
			XLSDistributorStockCheck.Visible = false;
			//
			// XLSDistributorPriceCheck
			//
			XLSDistributorPriceCheck.AutoSize = true;
			XLSDistributorPriceCheck.Checked = true;
			XLSDistributorPriceCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSDistributorPriceCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSDistributorPriceCheck.Location = new System.Drawing.Point(453, 256);
			XLSDistributorPriceCheck.Name = "XLSDistributorPriceCheck";
			XLSDistributorPriceCheck.Size = new System.Drawing.Size(77, 14);
			XLSDistributorPriceCheck.TabIndex = 135;
			XLSDistributorPriceCheck.Text = "Цена постав-ка:";
			XLSDistributorPriceCheck.Visible = false;
			//
			// XLSBusCategoryBox
			//
			XLSBusCategoryBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBusCategoryBox.Location = new System.Drawing.Point(535, 240);
			XLSBusCategoryBox.Name = "XLSBusCategoryBox";
			XLSBusCategoryBox.Size = new System.Drawing.Size(90, 15);
			XLSBusCategoryBox.TabIndex = 134;
			XLSBusCategoryBox.Visible = false;
			//
			// XLSNomenclatureBox
			//
			XLSNomenclatureBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSNomenclatureBox.Location = new System.Drawing.Point(535, 224);
			XLSNomenclatureBox.Name = "XLSNomenclatureBox";
			XLSNomenclatureBox.Size = new System.Drawing.Size(90, 15);
			XLSNomenclatureBox.TabIndex = 132;
			XLSNomenclatureBox.Visible = false;
			//
			// XLSCodeBox
			//
			XLSCodeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCodeBox.Location = new System.Drawing.Point(535, 208);
			XLSCodeBox.Name = "XLSCodeBox";
			XLSCodeBox.Size = new System.Drawing.Size(90, 15);
			XLSCodeBox.TabIndex = 130;
			XLSCodeBox.Visible = false;
			//
			// XLSBusCategoryCheck
			//
			XLSBusCategoryCheck.AutoSize = true;
			XLSBusCategoryCheck.Checked = true;
			XLSBusCategoryCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSBusCategoryCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSBusCategoryCheck.Location = new System.Drawing.Point(453, 240);
			XLSBusCategoryCheck.Name = "XLSBusCategoryCheck";
			XLSBusCategoryCheck.Size = new System.Drawing.Size(81, 14);
			XLSBusCategoryCheck.TabIndex = 133;
			XLSBusCategoryCheck.Text = "Категория шины:";
			XLSBusCategoryCheck.Visible = false;
			//
			// XLSNomenclatureCheck
			//
			XLSNomenclatureCheck.AutoSize = true;
			XLSNomenclatureCheck.Checked = true;
			XLSNomenclatureCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSNomenclatureCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSNomenclatureCheck.Location = new System.Drawing.Point(453, 224);
			XLSNomenclatureCheck.Name = "XLSNomenclatureCheck";
			XLSNomenclatureCheck.Size = new System.Drawing.Size(74, 14);
			XLSNomenclatureCheck.TabIndex = 131;
			XLSNomenclatureCheck.Text = "Номенклатура:";
			XLSNomenclatureCheck.Visible = false;
			//
			// XLSCodeCheck
			//
			XLSCodeCheck.AutoSize = true;
			XLSCodeCheck.Checked = true;
			XLSCodeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSCodeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSCodeCheck.Location = new System.Drawing.Point(453, 208);
			XLSCodeCheck.Name = "XLSCodeCheck";
			XLSCodeCheck.Size = new System.Drawing.Size(38, 14);
			XLSCodeCheck.TabIndex = 129;
			XLSCodeCheck.Text = "Код:";
			XLSCodeCheck.Visible = false;
			//
			// XLSPictureSmallBox
			//
			XLSPictureSmallBox.Location = new System.Drawing.Point(350, 261);
			XLSPictureSmallBox.Name = "XLSPictureSmallBox";
			XLSPictureSmallBox.Size = new System.Drawing.Size(95, 20);
			XLSPictureSmallBox.TabIndex = 37;
			XLSPictureSmallBox.Visible = false;
			//
			// XLSDiameterBox
			//
			XLSDiameterBox.Location = new System.Drawing.Point(350, 74);
			XLSDiameterBox.Name = "XLSDiameterBox";
			XLSDiameterBox.Size = new System.Drawing.Size(95, 20);
			XLSDiameterBox.TabIndex = 35;
			XLSDiameterBox.Visible = false;
			//
			// XLSHeightBox
			//
			XLSHeightBox.Location = new System.Drawing.Point(143, 231);
			XLSHeightBox.Name = "XLSHeightBox";
			XLSHeightBox.Size = new System.Drawing.Size(87, 20);
			XLSHeightBox.TabIndex = 33;
			XLSHeightBox.Visible = false;
			//
			// XLSWidthBox
			//
			XLSWidthBox.Location = new System.Drawing.Point(350, 208);
			XLSWidthBox.Name = "XLSWidthBox";
			XLSWidthBox.Size = new System.Drawing.Size(95, 20);
			XLSWidthBox.TabIndex = 31;
			XLSWidthBox.Visible = false;
			//
			// XLSSeasonBox
			//
			XLSSeasonBox.Location = new System.Drawing.Point(350, 288);
			XLSSeasonBox.Name = "XLSSeasonBox";
			XLSSeasonBox.Size = new System.Drawing.Size(95, 20);
			XLSSeasonBox.TabIndex = 29;
			XLSSeasonBox.Visible = false;
			//
			// XLSDescriptionBox
			//
			XLSDescriptionBox.Location = new System.Drawing.Point(350, 100);
			XLSDescriptionBox.Name = "XLSDescriptionBox";
			XLSDescriptionBox.Size = new System.Drawing.Size(95, 20);
			XLSDescriptionBox.TabIndex = 27;
			XLSDescriptionBox.Visible = false;
			//
			// XLSPictureSmallCheck
			//
			XLSPictureSmallCheck.AutoSize = true;
			XLSPictureSmallCheck.Checked = true;
			XLSPictureSmallCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSPictureSmallCheck.Location = new System.Drawing.Point(238, 262);
			XLSPictureSmallCheck.Name = "XLSPictureSmallCheck";
			XLSPictureSmallCheck.Size = new System.Drawing.Size(92, 17);
			XLSPictureSmallCheck.TabIndex = 36;
			XLSPictureSmallCheck.Text = "Фото малое:";
			XLSPictureSmallCheck.Visible = false;
			//
			// XLSDiameterCheck
			//
			XLSDiameterCheck.AutoSize = true;
			XLSDiameterCheck.Checked = true;
			XLSDiameterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSDiameterCheck.Location = new System.Drawing.Point(238, 74);
			XLSDiameterCheck.Name = "XLSDiameterCheck";
			XLSDiameterCheck.Size = new System.Drawing.Size(75, 17);
			XLSDiameterCheck.TabIndex = 34;
			XLSDiameterCheck.Text = "Диаметр:";
			XLSDiameterCheck.Visible = false;
			//
			// XLSHeightCheck
			//
			XLSHeightCheck.AutoSize = true;
			XLSHeightCheck.Checked = true;
			XLSHeightCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSHeightCheck.Location = new System.Drawing.Point(18, 232);
			XLSHeightCheck.Name = "XLSHeightCheck";
			XLSHeightCheck.Size = new System.Drawing.Size(67, 17);
			XLSHeightCheck.TabIndex = 32;
			XLSHeightCheck.Text = "Высота:";
			XLSHeightCheck.Visible = false;
			//
			// XLSWidthCheck
			//
			XLSWidthCheck.AutoSize = true;
			XLSWidthCheck.Checked = true;
			XLSWidthCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSWidthCheck.Location = new System.Drawing.Point(238, 209);
			XLSWidthCheck.Name = "XLSWidthCheck";
			XLSWidthCheck.Size = new System.Drawing.Size(68, 17);
			XLSWidthCheck.TabIndex = 30;
			XLSWidthCheck.Text = "Ширина:";
			XLSWidthCheck.Visible = false;
			//
			// XLSSeasonCheck
			//
			XLSSeasonCheck.AutoSize = true;
			XLSSeasonCheck.Checked = true;
			XLSSeasonCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSSeasonCheck.Location = new System.Drawing.Point(238, 289);
			XLSSeasonCheck.Name = "XLSSeasonCheck";
			XLSSeasonCheck.Size = new System.Drawing.Size(101, 17);
			XLSSeasonCheck.TabIndex = 28;
			XLSSeasonCheck.Text = "Сезон цифрой:";
			XLSSeasonCheck.Visible = false;
			//
			// XLSDescriptionCheck
			//
			XLSDescriptionCheck.AutoSize = true;
			XLSDescriptionCheck.Checked = true;
			XLSDescriptionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSDescriptionCheck.Location = new System.Drawing.Point(238, 102);
			XLSDescriptionCheck.Name = "XLSDescriptionCheck";
			XLSDescriptionCheck.Size = new System.Drawing.Size(79, 17);
			XLSDescriptionCheck.TabIndex = 26;
			XLSDescriptionCheck.Text = "Описание:";
			XLSDescriptionCheck.Visible = false;
			//
			// XLSLhwBox
			//
			XLSLhwBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLhwBox.Location = new System.Drawing.Point(535, 192);
			XLSLhwBox.Name = "XLSLhwBox";
			XLSLhwBox.Size = new System.Drawing.Size(90, 15);
			XLSLhwBox.TabIndex = 77;
			XLSLhwBox.Visible = false;
			//
			// XLSStock2Box
			//
			XLSStock2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSStock2Box.Location = new System.Drawing.Point(535, 48);
			XLSStock2Box.Name = "XLSStock2Box";
			XLSStock2Box.Size = new System.Drawing.Size(90, 15);
			XLSStock2Box.TabIndex = 75;
			XLSStock2Box.Visible = false;
			//
			// XLSObsoleteBox
			//
			XLSObsoleteBox.Location = new System.Drawing.Point(350, 126);
			XLSObsoleteBox.Name = "XLSObsoleteBox";
			XLSObsoleteBox.Size = new System.Drawing.Size(95, 20);
			XLSObsoleteBox.TabIndex = 73;
			XLSObsoleteBox.Visible = false;
			//
			// XLSPrice2Box
			//
			XLSPrice2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPrice2Box.Location = new System.Drawing.Point(535, 176);
			XLSPrice2Box.Name = "XLSPrice2Box";
			XLSPrice2Box.Size = new System.Drawing.Size(90, 15);
			XLSPrice2Box.TabIndex = 71;
			XLSPrice2Box.Visible = false;
			//
			// XLSLhwCheck
			//
			XLSLhwCheck.AutoSize = true;
			XLSLhwCheck.Checked = true;
			XLSLhwCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSLhwCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLhwCheck.Location = new System.Drawing.Point(453, 192);
			XLSLhwCheck.Name = "XLSLhwCheck";
			XLSLhwCheck.Size = new System.Drawing.Size(41, 14);
			XLSLhwCheck.TabIndex = 76;
			XLSLhwCheck.Text = "ДВШ:";
			XLSLhwCheck.Visible = false;
			//
			// XLSStock2Check
			//
			XLSStock2Check.AutoSize = true;
			XLSStock2Check.Checked = true;
			XLSStock2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSStock2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSStock2Check.Location = new System.Drawing.Point(453, 48);
			XLSStock2Check.Name = "XLSStock2Check";
			XLSStock2Check.Size = new System.Drawing.Size(72, 14);
			XLSStock2Check.TabIndex = 74;
			XLSStock2Check.Text = "Кол-во общее:";
			XLSStock2Check.Visible = false;
			//
			// XLSObsoleteCheck
			//
			XLSObsoleteCheck.AutoSize = true;
			XLSObsoleteCheck.Checked = true;
			XLSObsoleteCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSObsoleteCheck.Location = new System.Drawing.Point(238, 128);
			XLSObsoleteCheck.Name = "XLSObsoleteCheck";
			XLSObsoleteCheck.Size = new System.Drawing.Size(98, 17);
			XLSObsoleteCheck.TabIndex = 72;
			XLSObsoleteCheck.Text = "Снято с пр-ва:";
			XLSObsoleteCheck.Visible = false;
			//
			// XLSPrice2Check
			//
			XLSPrice2Check.AutoSize = true;
			XLSPrice2Check.Checked = true;
			XLSPrice2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSPrice2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSPrice2Check.Location = new System.Drawing.Point(453, 176);
			XLSPrice2Check.Name = "XLSPrice2Check";
			XLSPrice2Check.Size = new System.Drawing.Size(73, 14);
			XLSPrice2Check.TabIndex = 70;
			XLSPrice2Check.Text = "Цена продажи:";
			XLSPrice2Check.Visible = false;
			//
			// XLSLoadIndex2Box
			//
			XLSLoadIndex2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadIndex2Box.Location = new System.Drawing.Point(535, 80);
			XLSLoadIndex2Box.Name = "XLSLoadIndex2Box";
			XLSLoadIndex2Box.Size = new System.Drawing.Size(90, 15);
			XLSLoadIndex2Box.TabIndex = 57;
			XLSLoadIndex2Box.Visible = false;
			//
			// XLSLoadTranscript1Box
			//
			XLSLoadTranscript1Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadTranscript1Box.Location = new System.Drawing.Point(535, 64);
			XLSLoadTranscript1Box.Name = "XLSLoadTranscript1Box";
			XLSLoadTranscript1Box.Size = new System.Drawing.Size(90, 15);
			XLSLoadTranscript1Box.TabIndex = 55;
			XLSLoadTranscript1Box.Visible = false;
			//
			// XLSRadialBox
			//
			XLSRadialBox.Location = new System.Drawing.Point(350, 315);
			XLSRadialBox.Name = "XLSRadialBox";
			XLSRadialBox.Size = new System.Drawing.Size(95, 20);
			XLSRadialBox.TabIndex = 53;
			XLSRadialBox.Visible = false;
			//
			// XLSModelBox
			//
			XLSModelBox.Location = new System.Drawing.Point(350, 182);
			XLSModelBox.Name = "XLSModelBox";
			XLSModelBox.Size = new System.Drawing.Size(95, 20);
			XLSModelBox.TabIndex = 51;
			XLSModelBox.Visible = false;
			//
			// XLSLoadIndex2Check
			//
			XLSLoadIndex2Check.AutoSize = true;
			XLSLoadIndex2Check.Checked = true;
			XLSLoadIndex2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSLoadIndex2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadIndex2Check.Location = new System.Drawing.Point(453, 80);
			XLSLoadIndex2Check.Name = "XLSLoadIndex2Check";
			XLSLoadIndex2Check.Size = new System.Drawing.Size(75, 14);
			XLSLoadIndex2Check.TabIndex = 56;
			XLSLoadIndex2Check.Text = "Инд.нагрузки2:";
			XLSLoadIndex2Check.Visible = false;
			//
			// XLSLoadTranscript1Check
			//
			XLSLoadTranscript1Check.AutoSize = true;
			XLSLoadTranscript1Check.Checked = true;
			XLSLoadTranscript1Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSLoadTranscript1Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadTranscript1Check.Location = new System.Drawing.Point(453, 64);
			XLSLoadTranscript1Check.Name = "XLSLoadTranscript1Check";
			XLSLoadTranscript1Check.Size = new System.Drawing.Size(81, 14);
			XLSLoadTranscript1Check.TabIndex = 54;
			XLSLoadTranscript1Check.Text = "Расш.нагрузки1:";
			XLSLoadTranscript1Check.Visible = false;
			//
			// XLSRadialCheck
			//
			XLSRadialCheck.AutoSize = true;
			XLSRadialCheck.Checked = true;
			XLSRadialCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSRadialCheck.Location = new System.Drawing.Point(238, 316);
			XLSRadialCheck.Name = "XLSRadialCheck";
			XLSRadialCheck.Size = new System.Drawing.Size(101, 17);
			XLSRadialCheck.TabIndex = 52;
			XLSRadialCheck.Text = "Радиальность:";
			XLSRadialCheck.Visible = false;
			//
			// XLSModelCheck
			//
			XLSModelCheck.AutoSize = true;
			XLSModelCheck.Checked = true;
			XLSModelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSModelCheck.Location = new System.Drawing.Point(238, 183);
			XLSModelCheck.Name = "XLSModelCheck";
			XLSModelCheck.Size = new System.Drawing.Size(68, 17);
			XLSModelCheck.TabIndex = 50;
			XLSModelCheck.Text = "Модель:";
			XLSModelCheck.Visible = false;
			//
			// XLSSpikesBox
			//
			XLSSpikesBox.Location = new System.Drawing.Point(350, 154);
			XLSSpikesBox.Name = "XLSSpikesBox";
			XLSSpikesBox.Size = new System.Drawing.Size(95, 20);
			XLSSpikesBox.TabIndex = 69;
			XLSSpikesBox.Visible = false;
			//
			// XLSModificatorTranscriptBox
			//
			XLSModificatorTranscriptBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSModificatorTranscriptBox.Location = new System.Drawing.Point(535, 160);
			XLSModificatorTranscriptBox.Name = "XLSModificatorTranscriptBox";
			XLSModificatorTranscriptBox.Size = new System.Drawing.Size(90, 15);
			XLSModificatorTranscriptBox.TabIndex = 67;
			XLSModificatorTranscriptBox.Visible = false;
			//
			// XLSModificatorBox
			//
			XLSModificatorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSModificatorBox.Location = new System.Drawing.Point(535, 144);
			XLSModificatorBox.Name = "XLSModificatorBox";
			XLSModificatorBox.Size = new System.Drawing.Size(90, 15);
			XLSModificatorBox.TabIndex = 65;
			XLSModificatorBox.Visible = false;
			//
			// XLSSpeedTranscriptBox
			//
			XLSSpeedTranscriptBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSSpeedTranscriptBox.Location = new System.Drawing.Point(535, 128);
			XLSSpeedTranscriptBox.Name = "XLSSpeedTranscriptBox";
			XLSSpeedTranscriptBox.Size = new System.Drawing.Size(90, 15);
			XLSSpeedTranscriptBox.TabIndex = 63;
			XLSSpeedTranscriptBox.Visible = false;
			//
			// XLSSpeedIndexBox
			//
			XLSSpeedIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSSpeedIndexBox.Location = new System.Drawing.Point(535, 112);
			XLSSpeedIndexBox.Name = "XLSSpeedIndexBox";
			XLSSpeedIndexBox.Size = new System.Drawing.Size(90, 15);
			XLSSpeedIndexBox.TabIndex = 61;
			XLSSpeedIndexBox.Visible = false;
			//
			// XLSLoadTranscript2Box
			//
			XLSLoadTranscript2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadTranscript2Box.Location = new System.Drawing.Point(535, 96);
			XLSLoadTranscript2Box.Name = "XLSLoadTranscript2Box";
			XLSLoadTranscript2Box.Size = new System.Drawing.Size(90, 15);
			XLSLoadTranscript2Box.TabIndex = 59;
			XLSLoadTranscript2Box.Visible = false;
			//
			// XLSSpikesCheck
			//
			XLSSpikesCheck.AutoSize = true;
			XLSSpikesCheck.Checked = true;
			XLSSpikesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSSpikesCheck.Location = new System.Drawing.Point(238, 156);
			XLSSpikesCheck.Name = "XLSSpikesCheck";
			XLSSpikesCheck.Size = new System.Drawing.Size(58, 17);
			XLSSpikesCheck.TabIndex = 68;
			XLSSpikesCheck.Text = "Шипы:";
			XLSSpikesCheck.Visible = false;
			//
			// XLSModificatorTranscriptCheck
			//
			XLSModificatorTranscriptCheck.AutoSize = true;
			XLSModificatorTranscriptCheck.Checked = true;
			XLSModificatorTranscriptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSModificatorTranscriptCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSModificatorTranscriptCheck.Location = new System.Drawing.Point(453, 160);
			XLSModificatorTranscriptCheck.Name = "XLSModificatorTranscriptCheck";
			XLSModificatorTranscriptCheck.Size = new System.Drawing.Size(79, 14);
			XLSModificatorTranscriptCheck.TabIndex = 66;
			XLSModificatorTranscriptCheck.Text = "Расш.модиф-ра:";
			XLSModificatorTranscriptCheck.Visible = false;
			//
			// XLSModificatorCheck
			//
			XLSModificatorCheck.AutoSize = true;
			XLSModificatorCheck.Checked = true;
			XLSModificatorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSModificatorCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSModificatorCheck.Location = new System.Drawing.Point(453, 144);
			XLSModificatorCheck.Name = "XLSModificatorCheck";
			XLSModificatorCheck.Size = new System.Drawing.Size(72, 14);
			XLSModificatorCheck.TabIndex = 64;
			XLSModificatorCheck.Text = "Модификатор:";
			XLSModificatorCheck.Visible = false;
			//
			// XLSSpeedTranscriptCheck
			//
			XLSSpeedTranscriptCheck.AutoSize = true;
			XLSSpeedTranscriptCheck.Checked = true;
			XLSSpeedTranscriptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSSpeedTranscriptCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSSpeedTranscriptCheck.Location = new System.Drawing.Point(453, 128);
			XLSSpeedTranscriptCheck.Name = "XLSSpeedTranscriptCheck";
			XLSSpeedTranscriptCheck.Size = new System.Drawing.Size(77, 14);
			XLSSpeedTranscriptCheck.TabIndex = 62;
			XLSSpeedTranscriptCheck.Text = "Расш.скорости:";
			XLSSpeedTranscriptCheck.Visible = false;
			//
			// XLSSpeedIndexCheck
			//
			XLSSpeedIndexCheck.AutoSize = true;
			XLSSpeedIndexCheck.Checked = true;
			XLSSpeedIndexCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSSpeedIndexCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSSpeedIndexCheck.Location = new System.Drawing.Point(454, 112);
			XLSSpeedIndexCheck.Name = "XLSSpeedIndexCheck";
			XLSSpeedIndexCheck.Size = new System.Drawing.Size(71, 14);
			XLSSpeedIndexCheck.TabIndex = 60;
			XLSSpeedIndexCheck.Text = "Инд.скорости:";
			XLSSpeedIndexCheck.Visible = false;
			//
			// XLSLoadTranscript2Check
			//
			XLSLoadTranscript2Check.AutoSize = true;
			XLSLoadTranscript2Check.Checked = true;
			XLSLoadTranscript2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			XLSLoadTranscript2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			XLSLoadTranscript2Check.Location = new System.Drawing.Point(454, 96);
			XLSLoadTranscript2Check.Name = "XLSLoadTranscript2Check";
			XLSLoadTranscript2Check.Size = new System.Drawing.Size(81, 14);
			XLSLoadTranscript2Check.TabIndex = 58;
			XLSLoadTranscript2Check.Text = "Расш.нагрузки2:";
			XLSLoadTranscript2Check.Visible = false;
			//
			// XLSCurrencyBox
			//
			XLSCurrencyBox.Location = new System.Drawing.Point(143, 74);
			XLSCurrencyBox.Name = "XLSCurrencyBox";
		}
	}
}

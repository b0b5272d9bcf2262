/*
 * Lays out paired field checkboxes and text boxes, all hidden, with every checkbox pre-checked.
 */
using System.Windows.Forms;


using FENVINEX.Basement;


namespace PriceMatcher
{
	public partial class CatalogExportDialog : RestorableForm
	{
		#region Designer

		/// <summary>
		/// In most pairs the text box sits 77 pixels right of its checkbox, with rows about 16
		/// pixels apart.
		/// </summary>
		private void InitializeComponentPart2()
		{
			this.DistributorNomenclatureIdentifierCheck.Size = new System.Drawing.Size(81, 14);
			this.DistributorNomenclatureIdentifierCheck.TabIndex = 163;
			this.DistributorNomenclatureIdentifierCheck.Text = "Иден.ном.пос-ка:";
			this.DistributorNomenclatureIdentifierCheck.Visible = false;
			// 
			// ManufacturerIdentifierBox
			// 
			this.ManufacturerIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ManufacturerIdentifierBox.Location = new System.Drawing.Point(900, 134);
			this.ManufacturerIdentifierBox.Name = "ManufacturerIdentifierBox";
			this.ManufacturerIdentifierBox.Size = new System.Drawing.Size(75, 15);
			this.ManufacturerIdentifierBox.TabIndex = 162;
			this.ManufacturerIdentifierBox.Visible = false;
			// 
			// ManufacturerIdentifierCheck
			// 
			this.ManufacturerIdentifierCheck.AutoSize = true;
			this.ManufacturerIdentifierCheck.Checked = true;
			this.ManufacturerIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ManufacturerIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ManufacturerIdentifierCheck.Location = new System.Drawing.Point(823, 134);
			this.ManufacturerIdentifierCheck.Name = "ManufacturerIdentifierCheck";
			this.ManufacturerIdentifierCheck.Size = new System.Drawing.Size(71, 14);
			this.ManufacturerIdentifierCheck.TabIndex = 161;
			this.ManufacturerIdentifierCheck.Text = "Идент-р пр-ля:";
			this.ManufacturerIdentifierCheck.Visible = false;
			// 
			// DistributorIdentifierBox
			// 
			this.DistributorIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorIdentifierBox.Location = new System.Drawing.Point(900, 118);
			this.DistributorIdentifierBox.Name = "DistributorIdentifierBox";
			this.DistributorIdentifierBox.Size = new System.Drawing.Size(75, 15);
			this.DistributorIdentifierBox.TabIndex = 160;
			this.DistributorIdentifierBox.Visible = false;
			// 
			// DistributorIdentifierCheck
			// 
			this.DistributorIdentifierCheck.AutoSize = true;
			this.DistributorIdentifierCheck.Checked = true;
			this.DistributorIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DistributorIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorIdentifierCheck.Location = new System.Drawing.Point(823, 118);
			this.DistributorIdentifierCheck.Name = "DistributorIdentifierCheck";
			this.DistributorIdentifierCheck.Size = new System.Drawing.Size(78, 14);
			this.DistributorIdentifierCheck.TabIndex = 159;
			this.DistributorIdentifierCheck.Text = "Идент-р пост-ка:";
			this.DistributorIdentifierCheck.Visible = false;
			// 
			// IdentifierBox
			// 
			this.IdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.IdentifierBox.Location = new System.Drawing.Point(900, 102);
			this.IdentifierBox.Name = "IdentifierBox";
			this.IdentifierBox.Size = new System.Drawing.Size(75, 15);
			this.IdentifierBox.TabIndex = 158;
			this.IdentifierBox.Visible = false;
			// 
			// IdentifierCheck
			// 
			this.IdentifierCheck.AutoSize = true;
			this.IdentifierCheck.Checked = true;
			this.IdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.IdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.IdentifierCheck.Location = new System.Drawing.Point(823, 102);
			this.IdentifierCheck.Name = "IdentifierCheck";
			this.IdentifierCheck.Size = new System.Drawing.Size(61, 14);
			this.IdentifierCheck.TabIndex = 157;
			this.IdentifierCheck.Text = "Идентиф-р:";
			this.IdentifierCheck.Visible = false;
			// 
			// WeightBox
			// 
			this.WeightBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WeightBox.Location = new System.Drawing.Point(900, 86);
			this.WeightBox.Name = "WeightBox";
			this.WeightBox.Size = new System.Drawing.Size(75, 15);
			this.WeightBox.TabIndex = 156;
			this.WeightBox.Visible = false;
			// 
			// WeightCheck
			// 
			this.WeightCheck.AutoSize = true;
			this.WeightCheck.Checked = true;
			this.WeightCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.WeightCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WeightCheck.Location = new System.Drawing.Point(823, 86);
			this.WeightCheck.Name = "WeightCheck";
			this.WeightCheck.Size = new System.Drawing.Size(38, 14);
			this.WeightCheck.TabIndex = 155;
			this.WeightCheck.Text = "Вес:";
			this.WeightCheck.Visible = false;
			// 
			// VolumeBox
			// 
			this.VolumeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.VolumeBox.Location = new System.Drawing.Point(900, 70);
			this.VolumeBox.Name = "VolumeBox";
			this.VolumeBox.Size = new System.Drawing.Size(75, 15);
			this.VolumeBox.TabIndex = 154;
			this.VolumeBox.Visible = false;
			// 
			// VolumeCheck
			// 
			this.VolumeCheck.AutoSize = true;
			this.VolumeCheck.Checked = true;
			this.VolumeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.VolumeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.VolumeCheck.Location = new System.Drawing.Point(823, 70);
			this.VolumeCheck.Name = "VolumeCheck";
			this.VolumeCheck.Size = new System.Drawing.Size(47, 14);
			this.VolumeCheck.TabIndex = 153;
			this.VolumeCheck.Text = "Объем:";
			this.VolumeCheck.Visible = false;
			// 
			// ProductionStateBox
			// 
			this.ProductionStateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ProductionStateBox.Location = new System.Drawing.Point(900, 54);
			this.ProductionStateBox.Name = "ProductionStateBox";
			this.ProductionStateBox.Size = new System.Drawing.Size(75, 15);
			this.ProductionStateBox.TabIndex = 152;
			this.ProductionStateBox.Visible = false;
			// 
			// ProductionStateCheck
			// 
			this.ProductionStateCheck.AutoSize = true;
			this.ProductionStateCheck.Checked = true;
			this.ProductionStateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ProductionStateCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ProductionStateCheck.Location = new System.Drawing.Point(823, 54);
			this.ProductionStateCheck.Name = "ProductionStateCheck";
			this.ProductionStateCheck.Size = new System.Drawing.Size(68, 14);
			this.ProductionStateCheck.TabIndex = 151;
			this.ProductionStateCheck.Text = "Статус пр-ва:";
			this.ProductionStateCheck.Visible = false;
			// 
			// WheelDiskTypeBox
			// 
			this.WheelDiskTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WheelDiskTypeBox.Location = new System.Drawing.Point(900, 38);
			this.WheelDiskTypeBox.Name = "WheelDiskTypeBox";
			this.WheelDiskTypeBox.Size = new System.Drawing.Size(75, 15);
			this.WheelDiskTypeBox.TabIndex = 150;
			this.WheelDiskTypeBox.Visible = false;
			// 
			// WheelDiskTypeCheck
			// 
			this.WheelDiskTypeCheck.AutoSize = true;
			this.WheelDiskTypeCheck.Checked = true;
			this.WheelDiskTypeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.WheelDiskTypeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WheelDiskTypeCheck.Location = new System.Drawing.Point(823, 38);
			this.WheelDiskTypeCheck.Name = "WheelDiskTypeCheck";
			this.WheelDiskTypeCheck.Size = new System.Drawing.Size(73, 14);
			this.WheelDiskTypeCheck.TabIndex = 149;
			this.WheelDiskTypeCheck.Text = "Тип кол.диска:";
			this.WheelDiskTypeCheck.Visible = false;
			// 
			// BoomETBox
			// 
			this.BoomETBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BoomETBox.Location = new System.Drawing.Point(900, 22);
			this.BoomETBox.Name = "BoomETBox";
			this.BoomETBox.Size = new System.Drawing.Size(75, 15);
			this.BoomETBox.TabIndex = 148;
			this.BoomETBox.Visible = false;
			// 
			// BoomETCheck
			// 
			this.BoomETCheck.AutoSize = true;
			this.BoomETCheck.Checked = true;
			this.BoomETCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.BoomETCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BoomETCheck.Location = new System.Drawing.Point(823, 22);
			this.BoomETCheck.Name = "BoomETCheck";
			this.BoomETCheck.Size = new System.Drawing.Size(61, 14);
			this.BoomETCheck.TabIndex = 147;
			this.BoomETCheck.Text = "Вылет (ET):";
			this.BoomETCheck.Visible = false;
			// 
			// CentralMountingHoleDiameter2Box
			// 
			this.CentralMountingHoleDiameter2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralMountingHoleDiameter2Box.Location = new System.Drawing.Point(900, 6);
			this.CentralMountingHoleDiameter2Box.Name = "CentralMountingHoleDiameter2Box";
			this.CentralMountingHoleDiameter2Box.Size = new System.Drawing.Size(75, 15);
			this.CentralMountingHoleDiameter2Box.TabIndex = 146;
			this.CentralMountingHoleDiameter2Box.Visible = false;
			// 
			// CentralMountingHoleDiameter2Check
			// 
			this.CentralMountingHoleDiameter2Check.AutoSize = true;
			this.CentralMountingHoleDiameter2Check.Checked = true;
			this.CentralMountingHoleDiameter2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CentralMountingHoleDiameter2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralMountingHoleDiameter2Check.Location = new System.Drawing.Point(823, 6);
			this.CentralMountingHoleDiameter2Check.Name = "CentralMountingHoleDiameter2Check";
			this.CentralMountingHoleDiameter2Check.Size = new System.Drawing.Size(78, 14);
			this.CentralMountingHoleDiameter2Check.TabIndex = 145;
			this.CentralMountingHoleDiameter2Check.Text = "Диам.ц.кр.отв.2:";
			this.CentralMountingHoleDiameter2Check.Visible = false;
			// 
			// CentralMountingHoleDiameterBox
			// 
			this.CentralMountingHoleDiameterBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralMountingHoleDiameterBox.Location = new System.Drawing.Point(743, 341);
			this.CentralMountingHoleDiameterBox.Name = "CentralMountingHoleDiameterBox";
			this.CentralMountingHoleDiameterBox.Size = new System.Drawing.Size(75, 15);
			this.CentralMountingHoleDiameterBox.TabIndex = 144;
			this.CentralMountingHoleDiameterBox.Visible = false;
			// 
			// CentralMountingHoleDiameterCheck
			// 
			this.CentralMountingHoleDiameterCheck.AutoSize = true;
			this.CentralMountingHoleDiameterCheck.Checked = true;
			this.CentralMountingHoleDiameterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CentralMountingHoleDiameterCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralMountingHoleDiameterCheck.Location = new System.Drawing.Point(666, 341);
			this.CentralMountingHoleDiameterCheck.Name = "CentralMountingHoleDiameterCheck";
			this.CentralMountingHoleDiameterCheck.Size = new System.Drawing.Size(74, 14);
			this.CentralMountingHoleDiameterCheck.TabIndex = 143;
			this.CentralMountingHoleDiameterCheck.Text = "Диам.ц.кр.отв.:";
			this.CentralMountingHoleDiameterCheck.Visible = false;
			// 
			// CentralHoleDiameterDIABox
			// 
			this.CentralHoleDiameterDIABox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralHoleDiameterDIABox.Location = new System.Drawing.Point(743, 325);
			this.CentralHoleDiameterDIABox.Name = "CentralHoleDiameterDIABox";
			this.CentralHoleDiameterDIABox.Size = new System.Drawing.Size(75, 15);
			this.CentralHoleDiameterDIABox.TabIndex = 142;
			this.CentralHoleDiameterDIABox.Visible = false;
			// 
			// CentralHoleDiameterDIACheck
			// 
			this.CentralHoleDiameterDIACheck.AutoSize = true;
			this.CentralHoleDiameterDIACheck.Checked = true;
			this.CentralHoleDiameterDIACheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CentralHoleDiameterDIACheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralHoleDiameterDIACheck.Location = new System.Drawing.Point(666, 325);
			this.CentralHoleDiameterDIACheck.Name = "CentralHoleDiameterDIACheck";
			this.CentralHoleDiameterDIACheck.Size = new System.Drawing.Size(37, 14);
			this.CentralHoleDiameterDIACheck.TabIndex = 141;
			this.CentralHoleDiameterDIACheck.Text = "DIA:";
			this.CentralHoleDiameterDIACheck.Visible = false;
			// 
			// MountingHolesCountBox
			// 
			this.MountingHolesCountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MountingHolesCountBox.Location = new System.Drawing.Point(743, 310);
			this.MountingHolesCountBox.Name = "MountingHolesCountBox";
			this.MountingHolesCountBox.Size = new System.Drawing.Size(75, 15);
			this.MountingHolesCountBox.TabIndex = 140;
			this.MountingHolesCountBox.Visible = false;
			// 
			// MountingHolesCountCheck
			// 
			this.MountingHolesCountCheck.AutoSize = true;
			this.MountingHolesCountCheck.Checked = true;
			this.MountingHolesCountCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MountingHolesCountCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MountingHolesCountCheck.Location = new System.Drawing.Point(666, 310);
			this.MountingHolesCountCheck.Name = "MountingHolesCountCheck";
			this.MountingHolesCountCheck.Size = new System.Drawing.Size(73, 14);
			this.MountingHolesCountCheck.TabIndex = 139;
			this.MountingHolesCountCheck.Text = "Кол-во кр.отв.:";
			this.MountingHolesCountCheck.Visible = false;
			// 
			// CommentBox
			// 
			this.CommentBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CommentBox.Location = new System.Drawing.Point(743, 294);
			this.CommentBox.Name = "CommentBox";
			this.CommentBox.Size = new System.Drawing.Size(75, 15);
			this.CommentBox.TabIndex = 138;
			this.CommentBox.Visible = false;
			// 
			// CommentCheck
			// 
			this.CommentCheck.AutoSize = true;
			this.CommentCheck.Checked = true;
			this.CommentCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CommentCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CommentCheck.Location = new System.Drawing.Point(666, 294);
			this.CommentCheck.Name = "CommentCheck";
			this.CommentCheck.Size = new System.Drawing.Size(71, 14);
			this.CommentCheck.TabIndex = 137;
			this.CommentCheck.Text = "Комментарий:";
			this.CommentCheck.Visible = false;
			// 
			// WheelTypeBox
			// 
			this.WheelTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WheelTypeBox.Location = new System.Drawing.Point(743, 278);
			this.WheelTypeBox.Name = "WheelTypeBox";
			this.WheelTypeBox.Size = new System.Drawing.Size(75, 15);
			this.WheelTypeBox.TabIndex = 136;
			this.WheelTypeBox.Visible = false;
			// 
			// WheelTypeCheck
			// 
			this.WheelTypeCheck.AutoSize = true;
			this.WheelTypeCheck.Checked = true;
			this.WheelTypeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.WheelTypeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WheelTypeCheck.Location = new System.Drawing.Point(666, 278);
			this.WheelTypeCheck.Name = "WheelTypeCheck";
			this.WheelTypeCheck.Size = new System.Drawing.Size(63, 14);
			this.WheelTypeCheck.TabIndex = 135;
			this.WheelTypeCheck.Text = "Тип колеса:";
			this.WheelTypeCheck.Visible = false;
			// 
			// MaterialBox
			// 
			this.MaterialBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MaterialBox.Location = new System.Drawing.Point(743, 262);
			this.MaterialBox.Name = "MaterialBox";
			this.MaterialBox.Size = new System.Drawing.Size(75, 15);
			this.MaterialBox.TabIndex = 134;
			this.MaterialBox.Visible = false;
			// 
			// MaterialCheck
			// 
			this.MaterialCheck.AutoSize = true;
			this.MaterialCheck.Checked = true;
			this.MaterialCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MaterialCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MaterialCheck.Location = new System.Drawing.Point(666, 262);
			this.MaterialCheck.Name = "MaterialCheck";
			this.MaterialCheck.Size = new System.Drawing.Size(58, 14);
			this.MaterialCheck.TabIndex = 133;
			this.MaterialCheck.Text = "Материал:";
			this.MaterialCheck.Visible = false;
			// 
			// ProductionTypeBox
			// 
			this.ProductionTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ProductionTypeBox.Location = new System.Drawing.Point(743, 246);
			this.ProductionTypeBox.Name = "ProductionTypeBox";
			this.ProductionTypeBox.Size = new System.Drawing.Size(75, 15);
			this.ProductionTypeBox.TabIndex = 132;
			this.ProductionTypeBox.Visible = false;
			// 
			// ProductionTypeCheck
			// 
			this.ProductionTypeCheck.AutoSize = true;
			this.ProductionTypeCheck.Checked = true;
			this.ProductionTypeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ProductionTypeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ProductionTypeCheck.Location = new System.Drawing.Point(666, 246);
			this.ProductionTypeCheck.Name = "ProductionTypeCheck";
			this.ProductionTypeCheck.Size = new System.Drawing.Size(69, 14);
			this.ProductionTypeCheck.TabIndex = 131;
			this.ProductionTypeCheck.Text = "Тип произ-ва:";
			this.ProductionTypeCheck.Visible = false;
			// 
			// ColorBox
			// 
			this.ColorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ColorBox.Location = new System.Drawing.Point(743, 230);
			this.ColorBox.Name = "ColorBox";
			this.ColorBox.Size = new System.Drawing.Size(75, 15);
			this.ColorBox.TabIndex = 130;
			this.ColorBox.Visible = false;
			// 
			// ColorCheck
			// 
			this.ColorCheck.AutoSize = true;
			this.ColorCheck.Checked = true;
			this.ColorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ColorCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ColorCheck.Location = new System.Drawing.Point(666, 230);
			this.ColorCheck.Name = "ColorCheck";
			this.ColorCheck.Size = new System.Drawing.Size(41, 14);
			this.ColorCheck.TabIndex = 129;
			this.ColorCheck.Text = "Цвет:";
			this.ColorCheck.Visible = false;
			// 
			// CentralHoleDiameterBox
			// 
			this.CentralHoleDiameterBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralHoleDiameterBox.Location = new System.Drawing.Point(743, 214);
			this.CentralHoleDiameterBox.Name = "CentralHoleDiameterBox";
			this.CentralHoleDiameterBox.Size = new System.Drawing.Size(75, 15);
			this.CentralHoleDiameterBox.TabIndex = 128;
			this.CentralHoleDiameterBox.Visible = false;
			// 
			// CentralHoleDiameterCheck
			// 
			this.CentralHoleDiameterCheck.AutoSize = true;
			this.CentralHoleDiameterCheck.Checked = true;
			this.CentralHoleDiameterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CentralHoleDiameterCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CentralHoleDiameterCheck.Location = new System.Drawing.Point(666, 214);
			this.CentralHoleDiameterCheck.Name = "CentralHoleDiameterCheck";
			this.CentralHoleDiameterCheck.Size = new System.Drawing.Size(66, 14);
			this.CentralHoleDiameterCheck.TabIndex = 127;
			this.CentralHoleDiameterCheck.Text = "Диаметр ЦО:";
			this.CentralHoleDiameterCheck.Visible = false;
			// 
			// BoomBox
			// 
			this.BoomBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BoomBox.Location = new System.Drawing.Point(743, 198);
			this.BoomBox.Name = "BoomBox";
			this.BoomBox.Size = new System.Drawing.Size(75, 15);
			this.BoomBox.TabIndex = 126;
			this.BoomBox.Visible = false;
			// 
			// BoomCheck
			// 
			this.BoomCheck.AutoSize = true;
			this.BoomCheck.Checked = true;
			this.BoomCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.BoomCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BoomCheck.Location = new System.Drawing.Point(666, 198);
			this.BoomCheck.Name = "BoomCheck";
			this.BoomCheck.Size = new System.Drawing.Size(46, 14);
			this.BoomCheck.TabIndex = 125;
			this.BoomCheck.Text = "Вылет:";
			this.BoomCheck.Visible = false;
			// 
			// PictureSmall2Box
			// 
			this.PictureSmall2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureSmall2Box.Location = new System.Drawing.Point(743, 182);
			this.PictureSmall2Box.Name = "PictureSmall2Box";
			this.PictureSmall2Box.Size = new System.Drawing.Size(75, 15);
			this.PictureSmall2Box.TabIndex = 124;
			this.PictureSmall2Box.Visible = false;
			// 
			// PictureSmall2Check
			// 
			this.PictureSmall2Check.AutoSize = true;
			this.PictureSmall2Check.Checked = true;
			this.PictureSmall2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PictureSmall2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureSmall2Check.Location = new System.Drawing.Point(666, 182);
			this.PictureSmall2Check.Name = "PictureSmall2Check";
			this.PictureSmall2Check.Size = new System.Drawing.Size(66, 14);
			this.PictureSmall2Check.TabIndex = 123;
			this.PictureSmall2Check.Text = "Фоты малое:";
			this.PictureSmall2Check.Visible = false;
			// 
			// PictureBig2Box
			// 
			this.PictureBig2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureBig2Box.Location = new System.Drawing.Point(743, 166);
			this.PictureBig2Box.Name = "PictureBig2Box";
			this.PictureBig2Box.Size = new System.Drawing.Size(75, 15);
			this.PictureBig2Box.TabIndex = 122;
			this.PictureBig2Box.Visible = false;
			// 
			// PictureBig2Check
			// 
			this.PictureBig2Check.AutoSize = true;
			this.PictureBig2Check.Checked = true;
			this.PictureBig2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PictureBig2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureBig2Check.Location = new System.Drawing.Point(666, 166);
			this.PictureBig2Check.Name = "PictureBig2Check";
			this.PictureBig2Check.Size = new System.Drawing.Size(74, 14);
			this.PictureBig2Check.TabIndex = 121;
			this.PictureBig2Check.Text = "Фото большое:";
			this.PictureBig2Check.Visible = false;
			// 
			// PictureBigBox
			// 
			this.PictureBigBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureBigBox.Location = new System.Drawing.Point(743, 150);
			this.PictureBigBox.Name = "PictureBigBox";
			this.PictureBigBox.Size = new System.Drawing.Size(75, 15);
			this.PictureBigBox.TabIndex = 120;
			this.PictureBigBox.Visible = false;
			// 
			// PictureBigCheck
			// 
			this.PictureBigCheck.AutoSize = true;
			this.PictureBigCheck.Checked = true;
			this.PictureBigCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PictureBigCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureBigCheck.Location = new System.Drawing.Point(666, 150);
			this.PictureBigCheck.Name = "PictureBigCheck";
			this.PictureBigCheck.Size = new System.Drawing.Size(75, 14);
			this.PictureBigCheck.TabIndex = 119;
			this.PictureBigCheck.Text = "Фоты большая:";
			this.PictureBigCheck.Visible = false;
			// 
			// Radius2Box
			// 
			this.Radius2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Radius2Box.Location = new System.Drawing.Point(743, 134);
			this.Radius2Box.Name = "Radius2Box";
			this.Radius2Box.Size = new System.Drawing.Size(75, 15);
			this.Radius2Box.TabIndex = 118;
			this.Radius2Box.Visible = false;
			// 
			// Radius2Check
			// 
			this.Radius2Check.AutoSize = true;
			this.Radius2Check.Checked = true;
			this.Radius2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Radius2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Radius2Check.Location = new System.Drawing.Point(666, 134);
			this.Radius2Check.Name = "Radius2Check";
			this.Radius2Check.Size = new System.Drawing.Size(56, 14);
			this.Radius2Check.TabIndex = 117;
			this.Radius2Check.Text = "Радиус 2:";
			this.Radius2Check.Visible = false;
			// 
			// RadiusBox
			// 
			this.RadiusBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.RadiusBox.Location = new System.Drawing.Point(743, 118);
			this.RadiusBox.Name = "RadiusBox";
			this.RadiusBox.Size = new System.Drawing.Size(75, 15);
			this.RadiusBox.TabIndex = 116;
			this.RadiusBox.Visible = false;
			// 
			// RadiusCheck
			// 
			this.RadiusCheck.AutoSize = true;
			this.RadiusCheck.Checked = true;
			this.RadiusCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RadiusCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.RadiusCheck.Location = new System.Drawing.Point(666, 118);
			this.RadiusCheck.Name = "RadiusCheck";
			this.RadiusCheck.Size = new System.Drawing.Size(50, 14);
			this.RadiusCheck.TabIndex = 115;
			this.RadiusCheck.Text = "Радиус:";
			this.RadiusCheck.Visible = false;
			// 
			// HolesCount2Box
			// 
			this.HolesCount2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HolesCount2Box.Location = new System.Drawing.Point(743, 102);
			this.HolesCount2Box.Name = "HolesCount2Box";
			this.HolesCount2Box.Size = new System.Drawing.Size(75, 15);
			this.HolesCount2Box.TabIndex = 114;
			this.HolesCount2Box.Visible = false;
			// 
			// HolesCount2Check
			// 
			this.HolesCount2Check.AutoSize = true;
			this.HolesCount2Check.Checked = true;
			this.HolesCount2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.HolesCount2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HolesCount2Check.Location = new System.Drawing.Point(666, 102);
			this.HolesCount2Check.Name = "HolesCount2Check";
			this.HolesCount2Check.Size = new System.Drawing.Size(71, 14);
			this.HolesCount2Check.TabIndex = 113;
			this.HolesCount2Check.Text = "Кол-во отв-й2:";
			this.HolesCount2Check.Visible = false;
			// 
			// HolesCountBox
			// 
			this.HolesCountBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HolesCountBox.Location = new System.Drawing.Point(743, 86);
			this.HolesCountBox.Name = "HolesCountBox";
			this.HolesCountBox.Size = new System.Drawing.Size(75, 15);
			this.HolesCountBox.TabIndex = 112;
			this.HolesCountBox.Visible = false;
			// 
			// HolesCountCheck
			// 
			this.HolesCountCheck.AutoSize = true;
			this.HolesCountCheck.Checked = true;
			this.HolesCountCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.HolesCountCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HolesCountCheck.Location = new System.Drawing.Point(666, 86);
			this.HolesCountCheck.Name = "HolesCountCheck";
			this.HolesCountCheck.Size = new System.Drawing.Size(75, 14);
			this.HolesCountCheck.TabIndex = 111;
			this.HolesCountCheck.Text = "Кол-во отвер-й:";
			this.HolesCountCheck.Visible = false;
			// 
			// SpeedBox
			// 
			this.SpeedBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SpeedBox.Location = new System.Drawing.Point(743, 70);
			this.SpeedBox.Name = "SpeedBox";
			this.SpeedBox.Size = new System.Drawing.Size(75, 15);
			this.SpeedBox.TabIndex = 110;
			this.SpeedBox.Visible = false;
			// 
			// SpeedCheck
			// 
			this.SpeedCheck.AutoSize = true;
			this.SpeedCheck.Checked = true;
			this.SpeedCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SpeedCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SpeedCheck.Location = new System.Drawing.Point(666, 70);
			this.SpeedCheck.Name = "SpeedCheck";
			this.SpeedCheck.Size = new System.Drawing.Size(57, 14);
			this.SpeedCheck.TabIndex = 109;
			this.SpeedCheck.Text = "Скорость:";
			this.SpeedCheck.Visible = false;
			// 
			// LoadBox
			// 
			this.LoadBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadBox.Location = new System.Drawing.Point(743, 54);
			this.LoadBox.Name = "LoadBox";
			this.LoadBox.Size = new System.Drawing.Size(75, 15);
			this.LoadBox.TabIndex = 108;
			this.LoadBox.Visible = false;
			// 
			// LoadCheck
			// 
			this.LoadCheck.AutoSize = true;
			this.LoadCheck.Checked = true;
			this.LoadCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LoadCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadCheck.Location = new System.Drawing.Point(666, 54);
			this.LoadCheck.Name = "LoadCheck";
			this.LoadCheck.Size = new System.Drawing.Size(57, 14);
			this.LoadCheck.TabIndex = 107;
			this.LoadCheck.Text = "Нагрузка:";
			this.LoadCheck.Visible = false;
			// 
			// CoverBox
			// 
			this.CoverBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CoverBox.Location = new System.Drawing.Point(743, 38);
			this.CoverBox.Name = "CoverBox";
			this.CoverBox.Size = new System.Drawing.Size(75, 15);
			this.CoverBox.TabIndex = 106;
			this.CoverBox.Visible = false;
			// 
			// CoverCheck
			// 
			this.CoverCheck.AutoSize = true;
			this.CoverCheck.Checked = true;
			this.CoverCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CoverCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CoverCheck.Location = new System.Drawing.Point(666, 38);
			this.CoverCheck.Name = "CoverCheck";
			this.CoverCheck.Size = new System.Drawing.Size(58, 14);
			this.CoverCheck.TabIndex = 105;
			this.CoverCheck.Text = "Покрытие:";
			this.CoverCheck.Visible = false;
			// 
			// BusClassBox
			// 
			this.BusClassBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BusClassBox.Location = new System.Drawing.Point(743, 22);
			this.BusClassBox.Name = "BusClassBox";
			this.BusClassBox.Size = new System.Drawing.Size(75, 15);
			this.BusClassBox.TabIndex = 104;
			this.BusClassBox.Visible = false;
			// 
			// BusClassCheck
			// 
			this.BusClassCheck.AutoSize = true;
			this.BusClassCheck.Checked = true;
			this.BusClassCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.BusClassCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BusClassCheck.Location = new System.Drawing.Point(666, 22);
			this.BusClassCheck.Name = "BusClassCheck";
			this.BusClassCheck.Size = new System.Drawing.Size(67, 14);
			this.BusClassCheck.TabIndex = 103;
			this.BusClassCheck.Text = "Класс шины:";
			this.BusClassCheck.Visible = false;
			// 
			// DistributorStockBox
			// 
			this.DistributorStockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorStockBox.Location = new System.Drawing.Point(743, 6);
			this.DistributorStockBox.Name = "DistributorStockBox";
			this.DistributorStockBox.Size = new System.Drawing.Size(75, 15);
			this.DistributorStockBox.TabIndex = 102;
			this.DistributorStockBox.Visible = false;
			// 
			// DistributorStockCheck
			// 
			this.DistributorStockCheck.AutoSize = true;
			this.DistributorStockCheck.Checked = true;
			this.DistributorStockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DistributorStockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorStockCheck.Location = new System.Drawing.Point(666, 6);
			this.DistributorStockCheck.Name = "DistributorStockCheck";
			this.DistributorStockCheck.Size = new System.Drawing.Size(75, 14);
			this.DistributorStockCheck.TabIndex = 101;
			this.DistributorStockCheck.Text = "Кол-во пост-ка:";
			this.DistributorStockCheck.Visible = false;
			// 
			// DistributorPriceBox
			// 
			this.DistributorPriceBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorPriceBox.Location = new System.Drawing.Point(587, 342);
			this.DistributorPriceBox.Name = "DistributorPriceBox";
			this.DistributorPriceBox.Size = new System.Drawing.Size(75, 15);
			this.DistributorPriceBox.TabIndex = 100;
			this.DistributorPriceBox.Visible = false;
			// 
			// DistributorPriceCheck
			// 
			this.DistributorPriceCheck.AutoSize = true;
			this.DistributorPriceCheck.Checked = true;
			this.DistributorPriceCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DistributorPriceCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorPriceCheck.Location = new System.Drawing.Point(510, 342);
			this.DistributorPriceCheck.Name = "DistributorPriceCheck";
			this.DistributorPriceCheck.Size = new System.Drawing.Size(69, 14);
			this.DistributorPriceCheck.TabIndex = 99;
			this.DistributorPriceCheck.Text = "Цена пост-ка:";
			this.DistributorPriceCheck.Visible = false;
			// 
			// BusCategoryBox
			// 
			this.BusCategoryBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BusCategoryBox.Location = new System.Drawing.Point(587, 326);
			this.BusCategoryBox.Name = "BusCategoryBox";
			this.BusCategoryBox.Size = new System.Drawing.Size(75, 15);
			this.BusCategoryBox.TabIndex = 98;
			this.BusCategoryBox.Visible = false;
			// 
			// BusCategoryCheck
			// 
			this.BusCategoryCheck.AutoSize = true;
			this.BusCategoryCheck.Checked = true;
			this.BusCategoryCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.BusCategoryCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BusCategoryCheck.Location = new System.Drawing.Point(510, 326);
			this.BusCategoryCheck.Name = "BusCategoryCheck";
			this.BusCategoryCheck.Size = new System.Drawing.Size(81, 14);
			this.BusCategoryCheck.TabIndex = 97;
			this.BusCategoryCheck.Text = "Категория шины:";
			this.BusCategoryCheck.Visible = false;
			// 
			// NomenclatureBox
			// 
			this.NomenclatureBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.NomenclatureBox.Location = new System.Drawing.Point(587, 310);
			this.NomenclatureBox.Name = "NomenclatureBox";
			this.NomenclatureBox.Size = new System.Drawing.Size(75, 15);
			this.NomenclatureBox.TabIndex = 96;
			this.NomenclatureBox.Visible = false;
			// 
			// NomenclatureCheck
			// 
			this.NomenclatureCheck.AutoSize = true;
			this.NomenclatureCheck.Checked = true;
			this.NomenclatureCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.NomenclatureCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.NomenclatureCheck.Location = new System.Drawing.Point(510, 310);
			this.NomenclatureCheck.Name = "NomenclatureCheck";
			this.NomenclatureCheck.Size = new System.Drawing.Size(74, 14);
			this.NomenclatureCheck.TabIndex = 95;
			this.NomenclatureCheck.Text = "Номенклатура:";
			this.NomenclatureCheck.Visible = false;
			// 
			// CodeBox
			// 
			this.CodeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CodeBox.Location = new System.Drawing.Point(587, 294);
			this.CodeBox.Name = "CodeBox";
			this.CodeBox.Size = new System.Drawing.Size(75, 15);
			this.CodeBox.TabIndex = 94;
			this.CodeBox.Visible = false;
			// 
			// CodeCheck
			// 
			this.CodeCheck.AutoSize = true;
			this.CodeCheck.Checked = true;
			this.CodeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CodeCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CodeCheck.Location = new System.Drawing.Point(510, 294);
			this.CodeCheck.Name = "CodeCheck";
			this.CodeCheck.Size = new System.Drawing.Size(38, 14);
			this.CodeCheck.TabIndex = 93;
			this.CodeCheck.Text = "Код:";
			this.CodeCheck.Visible = false;
			// 
			// PictureSmallBox
			// 
			this.PictureSmallBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureSmallBox.Location = new System.Drawing.Point(587, 86);
			this.PictureSmallBox.Name = "PictureSmallBox";
			this.PictureSmallBox.Size = new System.Drawing.Size(75, 15);
			this.PictureSmallBox.TabIndex = 41;
			this.PictureSmallBox.Visible = false;
			// 
			// DiameterBox
			// 
			this.DiameterBox.Location = new System.Drawing.Point(421, 22);
			this.DiameterBox.Name = "DiameterBox";
			this.DiameterBox.Size = new System.Drawing.Size(85, 20);
			this.DiameterBox.TabIndex = 39;
			this.DiameterBox.Visible = false;
			// 
			// HeightBox
			// 
			this.HeightBox.Location = new System.Drawing.Point(421, 311);
			this.HeightBox.Name = "HeightBox";
			this.HeightBox.Size = new System.Drawing.Size(85, 20);
			this.HeightBox.TabIndex = 37;
			this.HeightBox.Visible = false;
			// 
			// WidthBox
			// 
			this.WidthBox.Location = new System.Drawing.Point(421, 127);
			this.WidthBox.Name = "WidthBox";
			this.WidthBox.Size = new System.Drawing.Size(85, 20);
			this.WidthBox.TabIndex = 35;
			this.WidthBox.Visible = false;
			// 
			// SeasonBox
			// 
			this.SeasonBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SeasonBox.Location = new System.Drawing.Point(587, 102);
			this.SeasonBox.Name = "SeasonBox";
			this.SeasonBox.Size = new System.Drawing.Size(75, 15);
			this.SeasonBox.TabIndex = 33;
			this.SeasonBox.Visible = false;
			// 
			// DescriptionBox
			// 
			this.DescriptionBox.Location = new System.Drawing.Point(421, 152);
			this.DescriptionBox.Name = "DescriptionBox";
			this.DescriptionBox.Size = new System.Drawing.Size(85, 20);
			this.DescriptionBox.TabIndex = 31;
			this.DescriptionBox.Visible = false;
			// 
			// PictureSmallCheck
			// 
			this.PictureSmallCheck.AutoSize = true;
			this.PictureSmallCheck.Checked = true;
			this.PictureSmallCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PictureSmallCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PictureSmallCheck.Location = new System.Drawing.Point(510, 86);
			this.PictureSmallCheck.Name = "PictureSmallCheck";
			this.PictureSmallCheck.Size = new System.Drawing.Size(65, 14);
			this.PictureSmallCheck.TabIndex = 40;
			this.PictureSmallCheck.Text = "Фото малое:";
			this.PictureSmallCheck.Visible = false;
			// 
			// DiameterCheck
			// 
			this.DiameterCheck.AutoSize = true;
			this.DiameterCheck.Checked = true;
			this.DiameterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DiameterCheck.Location = new System.Drawing.Point(319, 23);
			this.DiameterCheck.Name = "DiameterCheck";
			this.DiameterCheck.Size = new System.Drawing.Size(75, 17);
			this.DiameterCheck.TabIndex = 38;
			this.DiameterCheck.Text = "Диаметр:";
			this.DiameterCheck.Visible = false;
			// 
			// HeightCheck
			// 
			this.HeightCheck.AutoSize = true;
			this.HeightCheck.Checked = true;
			this.HeightCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.HeightCheck.Location = new System.Drawing.Point(319, 314);
			this.HeightCheck.Name = "HeightCheck";
			this.HeightCheck.Size = new System.Drawing.Size(67, 17);
			this.HeightCheck.TabIndex = 36;
			this.HeightCheck.Text = "Высота:";
			this.HeightCheck.Visible = false;
			// 
			// WidthCheck
			// 
			this.WidthCheck.AutoSize = true;
			this.WidthCheck.Checked = true;
			this.WidthCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.WidthCheck.Location = new System.Drawing.Point(319, 128);
			this.WidthCheck.Name = "WidthCheck";
			this.WidthCheck.Size = new System.Drawing.Size(68, 17);
			this.WidthCheck.TabIndex = 34;
			this.WidthCheck.Text = "Ширина:";
			this.WidthCheck.Visible = false;
			// 
			// SeasonCheck
			// 
			this.SeasonCheck.AutoSize = true;
			this.SeasonCheck.Checked = true;
			this.SeasonCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SeasonCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SeasonCheck.Location = new System.Drawing.Point(510, 102);
			this.SeasonCheck.Name = "SeasonCheck";
			this.SeasonCheck.Size = new System.Drawing.Size(74, 14);
			this.SeasonCheck.TabIndex = 32;
			this.SeasonCheck.Text = "Сезон цифрой:";
			this.SeasonCheck.Visible = false;
			// 
			// DescriptionCheck
			// 
			this.DescriptionCheck.AutoSize = true;
			this.DescriptionCheck.Checked = true;
			this.DescriptionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DescriptionCheck.Location = new System.Drawing.Point(319, 154);
			this.DescriptionCheck.Name = "DescriptionCheck";
			this.DescriptionCheck.Size = new System.Drawing.Size(79, 17);
			this.DescriptionCheck.TabIndex = 30;
			this.DescriptionCheck.Text = "Описание:";
			this.DescriptionCheck.Visible = false;
			// 
			// LhwBox
			// 
			this.LhwBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LhwBox.Location = new System.Drawing.Point(587, 278);
			this.LhwBox.Name = "LhwBox";
			this.LhwBox.Size = new System.Drawing.Size(75, 15);
			this.LhwBox.TabIndex = 81;
			this.LhwBox.Visible = false;
			// 
			// Stock2Box
			// 
			this.Stock2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Stock2Box.Location = new System.Drawing.Point(587, 262);
			this.Stock2Box.Name = "Stock2Box";
			this.Stock2Box.Size = new System.Drawing.Size(75, 15);
			this.Stock2Box.TabIndex = 79;
			this.Stock2Box.Visible = false;
			// 
			// LhwCheck
			// 
			this.LhwCheck.AutoSize = true;
			this.LhwCheck.Checked = true;
			this.LhwCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LhwCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LhwCheck.Location = new System.Drawing.Point(510, 278);
			this.LhwCheck.Name = "LhwCheck";
			this.LhwCheck.Size = new System.Drawing.Size(41, 14);
			this.LhwCheck.TabIndex = 80;
			this.LhwCheck.Text = "ДВШ:";
			this.LhwCheck.Visible = false;
			// 
			// Stock2Check
			// 
			this.Stock2Check.AutoSize = true;
			this.Stock2Check.Checked = true;
			this.Stock2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Stock2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Stock2Check.Location = new System.Drawing.Point(510, 262);
			this.Stock2Check.Name = "Stock2Check";
			this.Stock2Check.Size = new System.Drawing.Size(72, 14);
			this.Stock2Check.TabIndex = 78;
			this.Stock2Check.Text = "Кол-во общее:";
			this.Stock2Check.Visible = false;
			// 
			// ObsoleteBox
			// 
			this.ObsoleteBox.Location = new System.Drawing.Point(421, 206);
			this.ObsoleteBox.Name = "ObsoleteBox";
			this.ObsoleteBox.Size = new System.Drawing.Size(85, 20);
			this.ObsoleteBox.TabIndex = 77;
			this.ObsoleteBox.Visible = false;
			// 
			// Price2Box
			// 
			this.Price2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Price2Box.Location = new System.Drawing.Point(587, 246);
			this.Price2Box.Name = "Price2Box";
			this.Price2Box.Size = new System.Drawing.Size(75, 15);
			this.Price2Box.TabIndex = 75;
			this.Price2Box.Visible = false;
			// 
			// SpikesBox
			// 
			this.SpikesBox.Location = new System.Drawing.Point(421, 232);
			this.SpikesBox.Name = "SpikesBox";
			this.SpikesBox.Size = new System.Drawing.Size(85, 20);
			this.SpikesBox.TabIndex = 73;
			this.SpikesBox.Visible = false;
			// 
			// ModificatorTranscriptBox
			// 
			this.ModificatorTranscriptBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ModificatorTranscriptBox.Location = new System.Drawing.Point(587, 230);
			this.ModificatorTranscriptBox.Name = "ModificatorTranscriptBox";
			this.ModificatorTranscriptBox.Size = new System.Drawing.Size(75, 15);
			this.ModificatorTranscriptBox.TabIndex = 71;
			this.ModificatorTranscriptBox.Visible = false;
			// 
			// ModificatorBox
			// 
			this.ModificatorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ModificatorBox.Location = new System.Drawing.Point(587, 214);
			this.ModificatorBox.Name = "ModificatorBox";
			this.ModificatorBox.Size = new System.Drawing.Size(75, 15);
			this.ModificatorBox.TabIndex = 69;
			this.ModificatorBox.Visible = false;
			// 
			// SpeedTranscriptBox
			// 
			this.SpeedTranscriptBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SpeedTranscriptBox.Location = new System.Drawing.Point(587, 198);
			this.SpeedTranscriptBox.Name = "SpeedTranscriptBox";
			this.SpeedTranscriptBox.Size = new System.Drawing.Size(75, 15);
			this.SpeedTranscriptBox.TabIndex = 67;
			this.SpeedTranscriptBox.Visible = false;
			// 
			// ObsoleteCheck
			// 
			this.ObsoleteCheck.AutoSize = true;
			this.ObsoleteCheck.Checked = true;
			this.ObsoleteCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ObsoleteCheck.Location = new System.Drawing.Point(319, 206);
			this.ObsoleteCheck.Name = "ObsoleteCheck";
			this.ObsoleteCheck.Size = new System.Drawing.Size(98, 17);
			this.ObsoleteCheck.TabIndex = 76;
			this.ObsoleteCheck.Text = "Снято с пр-ва:";
			this.ObsoleteCheck.Visible = false;
			// 
			// Price2Check
			// 
			this.Price2Check.AutoSize = true;
			this.Price2Check.Checked = true;
			this.Price2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Price2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Price2Check.Location = new System.Drawing.Point(510, 246);
			this.Price2Check.Name = "Price2Check";
			this.Price2Check.Size = new System.Drawing.Size(73, 14);
			this.Price2Check.TabIndex = 74;
			this.Price2Check.Text = "Цена продажи:";
			this.Price2Check.Visible = false;
			// 
			// SpikesCheck
			// 
			this.SpikesCheck.AutoSize = true;
			this.SpikesCheck.Checked = true;
			this.SpikesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SpikesCheck.Location = new System.Drawing.Point(319, 234);
			this.SpikesCheck.Name = "SpikesCheck";
			this.SpikesCheck.Size = new System.Drawing.Size(58, 17);
			this.SpikesCheck.TabIndex = 72;
			this.SpikesCheck.Text = "Шипы:";
			this.SpikesCheck.Visible = false;
			// 
			// ModificatorTranscriptCheck
			// 
			this.ModificatorTranscriptCheck.AutoSize = true;
			this.ModificatorTranscriptCheck.Checked = true;
			this.ModificatorTranscriptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ModificatorTranscriptCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ModificatorTranscriptCheck.Location = new System.Drawing.Point(510, 230);
			this.ModificatorTranscriptCheck.Name = "ModificatorTranscriptCheck";
			this.ModificatorTranscriptCheck.Size = new System.Drawing.Size(79, 14);
			this.ModificatorTranscriptCheck.TabIndex = 70;
			this.ModificatorTranscriptCheck.Text = "Расш.модиф-ра:";
			this.ModificatorTranscriptCheck.Visible = false;
			// 
			// ModificatorCheck
			// 
			this.ModificatorCheck.AutoSize = true;
			this.ModificatorCheck.Checked = true;
			this.ModificatorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ModificatorCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ModificatorCheck.Location = new System.Drawing.Point(510, 214);
			this.ModificatorCheck.Name = "ModificatorCheck";
			this.ModificatorCheck.Size = new System.Drawing.Size(72, 14);
			this.ModificatorCheck.TabIndex = 68;
			this.ModificatorCheck.Text = "Модификатор:";
			this.ModificatorCheck.Visible = false;
			// 
			// SpeedTranscriptCheck
			// 
			this.SpeedTranscriptCheck.AutoSize = true;
			this.SpeedTranscriptCheck.Checked = true;
			this.SpeedTranscriptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SpeedTranscriptCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SpeedTranscriptCheck.Location = new System.Drawing.Point(510, 198);
			this.SpeedTranscriptCheck.Name = "SpeedTranscriptCheck";
			this.SpeedTranscriptCheck.Size = new System.Drawing.Size(77, 14);
			this.SpeedTranscriptCheck.TabIndex = 66;
			this.SpeedTranscriptCheck.Text = "Расш.скорости:";
			this.SpeedTranscriptCheck.Visible = false;
			// 
			// SpeedIndexBox
			// 
			this.SpeedIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SpeedIndexBox.Location = new System.Drawing.Point(587, 182);
			this.SpeedIndexBox.Name = "SpeedIndexBox";
			this.SpeedIndexBox.Size = new System.Drawing.Size(75, 15);
			this.SpeedIndexBox.TabIndex = 65;
			this.SpeedIndexBox.Visible = false;
			// 
			// LoadTranscript2Box
			// 
			this.LoadTranscript2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadTranscript2Box.Location = new System.Drawing.Point(587, 166);
			this.LoadTranscript2Box.Name = "LoadTranscript2Box";
			this.LoadTranscript2Box.Size = new System.Drawing.Size(75, 15);
			this.LoadTranscript2Box.TabIndex = 63;
			this.LoadTranscript2Box.Visible = false;
			// 
			// LoadIndex2Box
			// 
			this.LoadIndex2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadIndex2Box.Location = new System.Drawing.Point(587, 150);
			this.LoadIndex2Box.Name = "LoadIndex2Box";
			this.LoadIndex2Box.Size = new System.Drawing.Size(75, 15);
			this.LoadIndex2Box.TabIndex = 61;
			this.LoadIndex2Box.Visible = false;
			// 
			// LoadTranscript1Box
			// 
			this.LoadTranscript1Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadTranscript1Box.Location = new System.Drawing.Point(587, 134);
			this.LoadTranscript1Box.Name = "LoadTranscript1Box";
			this.LoadTranscript1Box.Size = new System.Drawing.Size(75, 15);
			this.LoadTranscript1Box.TabIndex = 59;
			this.LoadTranscript1Box.Visible = false;
			// 
			// RadialBox
			// 
			this.RadialBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.RadialBox.Location = new System.Drawing.Point(587, 118);
			this.RadialBox.Name = "RadialBox";
			this.RadialBox.Size = new System.Drawing.Size(75, 15);
			this.RadialBox.TabIndex = 57;
			this.RadialBox.Visible = false;
			// 
			// ModelBox
			// 
			this.ModelBox.Location = new System.Drawing.Point(421, 284);
			this.ModelBox.Name = "ModelBox";
			this.ModelBox.Size = new System.Drawing.Size(85, 20);
			this.ModelBox.TabIndex = 55;
			this.ModelBox.Visible = false;
			// 
			// SpeedIndexCheck
			// 
			this.SpeedIndexCheck.AutoSize = true;
			this.SpeedIndexCheck.Checked = true;
			this.SpeedIndexCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SpeedIndexCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SpeedIndexCheck.Location = new System.Drawing.Point(510, 182);
			this.SpeedIndexCheck.Name = "SpeedIndexCheck";
			this.SpeedIndexCheck.Size = new System.Drawing.Size(71, 14);
			this.SpeedIndexCheck.TabIndex = 64;
			this.SpeedIndexCheck.Text = "Инд.скорости:";
			this.SpeedIndexCheck.Visible = false;
			// 
			// LoadTranscript2Check
			// 
			this.LoadTranscript2Check.AutoSize = true;
			this.LoadTranscript2Check.Checked = true;
			this.LoadTranscript2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LoadTranscript2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadTranscript2Check.Location = new System.Drawing.Point(510, 166);
			this.LoadTranscript2Check.Name = "LoadTranscript2Check";
			this.LoadTranscript2Check.Size = new System.Drawing.Size(75, 14);
			this.LoadTranscript2Check.TabIndex = 62;
			this.LoadTranscript2Check.Text = "Расш.нагр-ки2:";
			this.LoadTranscript2Check.Visible = false;
			// 
			// LoadIndex2Check
			// 
			this.LoadIndex2Check.AutoSize = true;
			this.LoadIndex2Check.Checked = true;
			this.LoadIndex2Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LoadIndex2Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadIndex2Check.Location = new System.Drawing.Point(510, 150);
			this.LoadIndex2Check.Name = "LoadIndex2Check";
			this.LoadIndex2Check.Size = new System.Drawing.Size(75, 14);
			this.LoadIndex2Check.TabIndex = 60;
			this.LoadIndex2Check.Text = "Инд.нагрузки2:";
			this.LoadIndex2Check.Visible = false;
			// 
			// LoadTranscript1Check
			// 
			this.LoadTranscript1Check.AutoSize = true;
			this.LoadTranscript1Check.Checked = true;
			this.LoadTranscript1Check.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LoadTranscript1Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadTranscript1Check.Location = new System.Drawing.Point(510, 134);
			this.LoadTranscript1Check.Name = "LoadTranscript1Check";
			this.LoadTranscript1Check.Size = new System.Drawing.Size(75, 14);
			this.LoadTranscript1Check.TabIndex = 58;
			this.LoadTranscript1Check.Text = "Расш.нагр-ки1:";
			this.LoadTranscript1Check.Visible = false;
			// 
			// RadialCheck
			// 
			this.RadialCheck.AutoSize = true;
			this.RadialCheck.Checked = true;
			this.RadialCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RadialCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.RadialCheck.Location = new System.Drawing.Point(510, 118);
			this.RadialCheck.Name = "RadialCheck";
			this.RadialCheck.Size = new System.Drawing.Size(73, 14);
			this.RadialCheck.TabIndex = 56;
			this.RadialCheck.Text = "Радиальность:";
			this.RadialCheck.Visible = false;
			// 
			// ModelCheck
			// 
			this.ModelCheck.AutoSize = true;
			this.ModelCheck.Checked = true;
			this.ModelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ModelCheck.Location = new System.Drawing.Point(319, 287);
			this.ModelCheck.Name = "ModelCheck";
			this.ModelCheck.Size = new System.Drawing.Size(68, 17);
			this.ModelCheck.TabIndex = 54;
			this.ModelCheck.Text = "Модель:";
			this.ModelCheck.Visible = false;
			// 
			// CurrencyBox
			// 
			this.CurrencyBox.Location = new System.Drawing.Point(421, 258);
			this.CurrencyBox.Name = "CurrencyBox";
			this.CurrencyBox.Size = new System.Drawing.Size(85, 20);
			this.CurrencyBox.TabIndex = 53;
			this.CurrencyBox.Visible = false;
			// 
			// LoadIndex1Box
			// 
			this.LoadIndex1Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LoadIndex1Box.Location = new System.Drawing.Point(587, 70);
			this.LoadIndex1Box.Name = "LoadIndex1Box";
			this.LoadIndex1Box.Size = new System.Drawing.Size(75, 15);
			this.LoadIndex1Box.TabIndex = 51;
			this.LoadIndex1Box.Visible = false;
			// 
			// DistributorBox
			// 
			this.DistributorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistributorBox.Location = new System.Drawing.Point(587, 54);
			this.DistributorBox.Name = "DistributorBox";
			this.DistributorBox.Size = new System.Drawing.Size(75, 15);
			this.DistributorBox.TabIndex = 49;
			this.DistributorBox.Visible = false;
		}

		#endregion



	}
}

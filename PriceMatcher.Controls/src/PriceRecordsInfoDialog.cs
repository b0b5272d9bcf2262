/*
 * Shows a set of price records in a list and compares their prices in two ways: the prices of all
 * records for one chosen period, and the prices of the selected records across ten periods. The
 * constructor only stores the project and records. Load then runs Initialize, which fills the
 * list, builds the label arrays and sets up the revisions chart. After that, the period combo box
 * drives ProcessRevisionChange (min/average/max boxes plus the records chart), and list selection
 * drives ProcessSelectedRecordsChange (one curve per selected record). The string arrays are
 * shared by index between these methods and the chart tooltip handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.Components;
using PriceMatcher.Core;
using PriceMatcher.Controls.Properties;

using ZedGraph;

namespace PriceMatcher.Controls
    {
    public class PriceRecordsInfoDialog : RestorableForm
        {
        ImagesProcessing _imagesProcessing;
        Project _project;
        INamedHierarchy<PriceRecord> _records;
        /// <summary>
        /// While true, ProcessRevisionChange returns at once; Initialize holds it true while it
        /// fills the controls.
        /// </summary>
        bool _programUpdate;
        /// <summary>
        /// Entry i is "distributor: name" for RecordsBox.Items[i], so it is looked up by
        /// ListViewItem.Index.
        /// </summary>
        string[] _recordsNames;
        string[] _periodsNames;
        /// <summary>
        /// Rebuilt on every selection change; entry i names curve i of the revisions pane, which
        /// the tooltip handler relies on.
        /// </summary>
        string[] _selectedRecordsNames;

        private void Initialize()
            {
            _imagesProcessing = new FENVINEX.Basement.ImagesProcessing();
            _programUpdate = true;
            RecordsBox.Initialize(_project, PriceRecordsDisplayedContents.FullWithoutDifference, 9);
            INamedHierarchy<Price> prices = new NamedHierarchy<Price>();
            // The hierarchy passed by ref is not read again in this class.
            RecordsBox.SetRecords(_records, true, ref prices);
            _recordsNames = new String[RecordsBox.Items.Count];
            for (int i = 0; i < RecordsBox.Items.Count; i++)
                {
                ListViewItem item = RecordsBox.Items[i];
                // Sub-items are fetched by their internal column keys, not by position, so column
                // order in the list does not matter.
                _recordsNames[i] = String.Format("{0}: {1}", item.SubItems[Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_DISTRIBUTOR_INTERNAL].Text, item.SubItems[Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME_INTERNAL].Text);
                }
            // Ten period labels; label i is formatted with i + 1, so the zero-based period 0 is
            // shown as 1. They serve as combo box items, X axis labels and tooltip text.
            _periodsNames = new String[10];
            for (int i = 0; i < 10; i++)
                _periodsNames[i] = String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COST, i + 1);
            RevisionBox.Items.AddRange(_periodsNames);
            _programUpdate = false;
            // The flag is cleared first so that this selection raises SelectedIndexChanged and
            // fills the statistics and records chart for the last period (index 9) when the dialog
            // opens.
            RevisionBox.SelectedIndex = RevisionBox.Items.Count - 1;
            GraphPane pane = CompareByRevisionsGraph.GraphPane;
            // With this off, points whose Y is ZedGraph's missing value (double.MaxValue) break
            // the line instead of being skipped over.
            pane.IsIgnoreMissing = false;
            pane.Title.IsVisible = false;
            pane.XAxis.Title.Text = Resources.PM_CONTROLS_PRICERECORDSBOX_INFODIALOG_PERIOD;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.Scale.FontSpec.FontColor = Color.Red;
            pane.YAxis.Title.FontSpec.FontColor = Color.Red;
            pane.YAxis.Title.Text = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE;
            pane.YAxis.Scale.Align = AlignP.Inside;
            // A text axis places points by their X value 0..9 and labels them with _periodsNames.
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.Min = 0;
            pane.XAxis.Scale.MinorStep = 1;
            pane.XAxis.Scale.MajorStep = 1;
            pane.XAxis.Scale.IsVisible = true;
            pane.XAxis.Scale.TextLabels = _periodsNames;
            pane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45);
            CompareByRevisionsGraph.IsShowHScrollBar = true;
            CompareByRevisionsGraph.IsShowVScrollBar = true;
            CompareByRevisionsGraph.IsAutoScrollRange = true;
            CompareByRevisionsGraph.IsShowPointValues = true;
            // Tooltips are built by the handler below instead of ZedGraph's default text.
            CompareByRevisionsGraph.PointValueEvent += new ZedGraphControl.PointValueHandler(CompareByRevisionsGraph_PointValueEvent);
            CompareByRevisionsGraph.Invalidate();
            }

        string CompareByRevisionsGraph_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
            {
            PointPair point = curve[iPt];
            // The curve's position in CurveList selects its record name, and the point's X (0..9)
            // selects the period label. For example, on the second curve at X = 3 this gives the
            // second selected name, the fourth period label and the price followed by "$".
            return String.Format("{0} - {1} - {2}$", _selectedRecordsNames[pane.CurveList.IndexOf(curve)], _periodsNames[Convert.ToInt32(point.X)], point.Y);
            }

        private void ProcessSelectedRecordsChange()
            {
            GraphPane pane = CompareByRevisionsGraph.GraphPane;
            // Curves are rebuilt from scratch on each selection change, so an empty selection
            // leaves an empty chart.
            pane.CurveList.Clear();
            List<PointPairList> lines = new List<PointPairList>();
            _selectedRecordsNames = new String[RecordsBox.SelectedItems.Count];
            for (int i = 0; i < RecordsBox.SelectedItems.Count; i++)
                {
                ListViewItem item = RecordsBox.SelectedItems[i];
                _selectedRecordsNames[i] = _recordsNames[item.Index];
                PointPairList pointsList = new PointPairList();
                for (int j = 0; j < 10; j++)
                    {
                    // The cost column keys use the zero-based index j, unlike the displayed
                    // labels, which start at 1.
                    String columnName = String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, j);
                    String priceValueStr = item.SubItems[columnName].Text;
                    double priceValue = double.MaxValue;
                    int decimalsNumber;
                    if (StringsProcessing.ExtractDoubleNumber(priceValueStr, out priceValue, out decimalsNumber, false))
                        {
                        pointsList.Add(j, priceValue);
                        }
                    else
                        {
                        // An unparsable cell becomes ZedGraph's missing value, so the curve shows
                        // a gap at that period rather than a huge spike.
                        pointsList.Add(j, double.MaxValue);
                        }
                    }
                lines.Add(pointsList);
                }
            int validLinesCount = lines.Count;
            for (int i = 0; i < validLinesCount; i++)
                {
                // Color and symbol depend only on the curve's index, so the first selected record
                // always gets the first style.
                LineItem line = pane.AddCurve(_selectedRecordsNames[i], lines[i], _imagesProcessing.GetColorByIndex(i), ControlsCommonMethods.GetGraphSymbolByIndex(i));
                line.Label.IsVisible = true;
                line.Symbol.Fill = new Fill(Color.White);
                }
            // AxisChange recomputes the axis scales for the new curves before the redraw.
            CompareByRevisionsGraph.AxisChange();
            CompareByRevisionsGraph.Invalidate();
            }

        private void ProcessRevisionChange()
            {
            if (_programUpdate)
                return;
            int currentIndex = RevisionBox.SelectedIndex;
            // Minimum and average start at double.MaxValue and maximum at double.MinValue. If no
            // cell parses, they stay there and the boxes below are set to empty strings.
            double minimumPrice = double.MaxValue;
            double averagePrice = double.MaxValue;
            double maximumPrice = double.MinValue;
            double pricesSum = 0;
            int pricesCount = 0;
            // Every row is scanned, not only the selected ones, and rows whose cell does not parse
            // are left out of the count.
            for (int i = 0; i < RecordsBox.Items.Count; i++)
                {
                String columnName = String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, currentIndex);
                String priceValueStr = RecordsBox.Items[i].SubItems[columnName].Text;
                double priceValue = double.MaxValue;
                int decimalsNumber;
                if (StringsProcessing.ExtractDoubleNumber(priceValueStr, out priceValue, out decimalsNumber, false))
                    {
                    if (priceValue < minimumPrice)
                        minimumPrice = priceValue;
                    if (priceValue > maximumPrice)
                        maximumPrice = priceValue;
                    pricesSum += priceValue;
                    pricesCount++;
                    }
                }
            // The average is computed only when the sum is positive. With prices 10, 20 and 30, it
            // receives max 30, sum 60 and count 3; if all prices are zero, the average box stays
            // empty.
            if (pricesSum > 0)
                averagePrice = Project.CalculatePricesAverage(maximumPrice, pricesSum, pricesCount);
            // The symbol comes from the culture with LCID 1033, while the numbers use the current
            // culture's format.
            String currencySymbol = CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol;
            MinimumPriceBox.Text = minimumPrice != double.MaxValue ? String.Format("{0}{1}", minimumPrice.ToString(CultureInfo.CurrentCulture), currencySymbol) : String.Empty;
            AveragePriceBox.Text = averagePrice != double.MaxValue ? String.Format("{0}{1}", averagePrice.ToString(CultureInfo.CurrentCulture), currencySymbol) : String.Empty;
            MaximumPriceBox.Text = maximumPrice != double.MinValue ? String.Format("{0}{1}", maximumPrice.ToString(CultureInfo.CurrentCulture), currencySymbol) : String.Empty;
            // The records chart is rebuilt for the same period index, using the project's
            // MaxPricesAvgDifference.
            CompareByRecordsGraph.Build(RecordsBox, currentIndex, true, _project.MaxPricesAvgDifference);
            }

        /// <summary>
        /// Controls exist only after InitializeComponent; the rest of the setup waits for Load so
        /// that the form is ready when Initialize runs.
        /// </summary>
        public PriceRecordsInfoDialog(Project project, INamedHierarchy<PriceRecord> records)
            {
            _project = project;
            _records = records;
            InitializeComponent();
            }

        private void OKButton_Click(object sender, EventArgs e)
            {
            // The same button is also AcceptButton and CancelButton and has DialogResult.Cancel,
            // so Enter, Escape and a click all close the dialog.
            Close();
            }

        private void PriceRecordsInfoDialog_Load(object sender, EventArgs e)
            {
            Initialize();
            }

        private void RevisionBox_SelectedIndexChanged(object sender, EventArgs e)
            {
            ProcessRevisionChange();
            }

        private void RecordsBox_SelectedIndexChanged(object sender, EventArgs e)
            {
            ProcessSelectedRecordsChange();
            }

        #region Кодировано конструктором

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
            {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PriceRecordsInfoDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.RecordsInformation = new InformationLabel();
            this.RecordsBox = new PriceRecordsBox();
            this.RevisionLabel = new System.Windows.Forms.Label();
            this.RevisionBox = new System.Windows.Forms.ComboBox();
            this.MinimumPriceLabel = new System.Windows.Forms.Label();
            this.AveragePriceLabel = new System.Windows.Forms.Label();
            this.MaximumPriceLabel = new System.Windows.Forms.Label();
            this.MinimumPriceBox = new System.Windows.Forms.TextBox();
            this.AveragePriceBox = new System.Windows.Forms.TextBox();
            this.MaximumPriceBox = new System.Windows.Forms.TextBox();
            this.CompareTabs = new System.Windows.Forms.TabControl();
            this.CompareByRecordsTab = new System.Windows.Forms.TabPage();
            this.CompareByRecordsInformation = new InformationLabel();
            this.CompareByRevisionsTab = new System.Windows.Forms.TabPage();
            this.CompareByRevisionsGraph = new ZedGraph.ZedGraphControl();
            this.CompareByRevisionsInformation = new InformationLabel();
            this.CompareByRecordsGraph = new PriceRecordsChart();
            this.CompareTabs.SuspendLayout();
            this.CompareByRecordsTab.SuspendLayout();
            this.CompareByRevisionsTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.Location = new System.Drawing.Point(697, 377);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // RecordsInformation
            // 
            this.RecordsInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RecordsInformation.LabelText = "Ниже приведены данные по ценам выбранных позиций поставщиков за весь фиксируемый " +
                "период.";
            this.RecordsInformation.Location = new System.Drawing.Point(12, 12);
            this.RecordsInformation.Name = "RecordsInformation";
            this.RecordsInformation.Size = new System.Drawing.Size(760, 16);
            this.RecordsInformation.TabIndex = 2;
            // 
            // RecordsBox
            // 
            this.RecordsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RecordsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RecordsBox.FullRowSelect = true;
            this.RecordsBox.GridLines = true;
            this.RecordsBox.HideSelection = false;
            this.RecordsBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("RecordsBox.IntegerColumns")));
            this.RecordsBox.Location = new System.Drawing.Point(12, 34);
            this.RecordsBox.Name = "RecordsBox";
            this.RecordsBox.Size = new System.Drawing.Size(760, 157);
            this.RecordsBox.TabIndex = 1;
            this.RecordsBox.UseCompatibleStateImageBehavior = false;
            this.RecordsBox.View = System.Windows.Forms.View.Details;
            this.RecordsBox.SelectedIndexChanged += new System.EventHandler(this.RecordsBox_SelectedIndexChanged);
            // 
            // RevisionLabel
            // 
            this.RevisionLabel.AutoSize = true;
            this.RevisionLabel.Location = new System.Drawing.Point(12, 10);
            this.RevisionLabel.Name = "RevisionLabel";
            this.RevisionLabel.Size = new System.Drawing.Size(93, 13);
            this.RevisionLabel.TabIndex = 3;
            this.RevisionLabel.Text = "Данные по цене:";
            // 
            // RevisionBox
            // 
            this.RevisionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RevisionBox.FormattingEnabled = true;
            this.RevisionBox.Location = new System.Drawing.Point(111, 7);
            this.RevisionBox.Name = "RevisionBox";
            this.RevisionBox.Size = new System.Drawing.Size(111, 21);
            this.RevisionBox.TabIndex = 4;
            this.RevisionBox.SelectedIndexChanged += new System.EventHandler(this.RevisionBox_SelectedIndexChanged);
            // 
            // MinimumPriceLabel
            // 
            this.MinimumPriceLabel.AutoSize = true;
            this.MinimumPriceLabel.Location = new System.Drawing.Point(9, 39);
            this.MinimumPriceLabel.Name = "MinimumPriceLabel";
            this.MinimumPriceLabel.Size = new System.Drawing.Size(96, 13);
            this.MinimumPriceLabel.TabIndex = 7;
            this.MinimumPriceLabel.Text = "Минимальная ($):";
            // 
            // AveragePriceLabel
            // 
            this.AveragePriceLabel.AutoSize = true;
            this.AveragePriceLabel.Location = new System.Drawing.Point(37, 65);
            this.AveragePriceLabel.Name = "AveragePriceLabel";
            this.AveragePriceLabel.Size = new System.Drawing.Size(68, 13);
            this.AveragePriceLabel.TabIndex = 8;
            this.AveragePriceLabel.Text = "Средняя ($):";
            // 
            // MaximumPriceLabel
            // 
            this.MaximumPriceLabel.AutoSize = true;
            this.MaximumPriceLabel.Location = new System.Drawing.Point(3, 91);
            this.MaximumPriceLabel.Name = "MaximumPriceLabel";
            this.MaximumPriceLabel.Size = new System.Drawing.Size(102, 13);
            this.MaximumPriceLabel.TabIndex = 10;
            this.MaximumPriceLabel.Text = "Максимальная ($):";
            // 
            // MinimumPriceBox
            // 
            this.MinimumPriceBox.Location = new System.Drawing.Point(111, 36);
            this.MinimumPriceBox.Name = "MinimumPriceBox";
            this.MinimumPriceBox.ReadOnly = true;
            this.MinimumPriceBox.Size = new System.Drawing.Size(111, 20);
            this.MinimumPriceBox.TabIndex = 5;
            // 
            // AveragePriceBox
            // 
            this.AveragePriceBox.Location = new System.Drawing.Point(111, 62);
            this.AveragePriceBox.Name = "AveragePriceBox";
            this.AveragePriceBox.ReadOnly = true;
            this.AveragePriceBox.Size = new System.Drawing.Size(111, 20);
            this.AveragePriceBox.TabIndex = 6;
            // 
            // MaximumPriceBox
            // 
            this.MaximumPriceBox.Location = new System.Drawing.Point(111, 88);
            this.MaximumPriceBox.Name = "MaximumPriceBox";
            this.MaximumPriceBox.ReadOnly = true;
            this.MaximumPriceBox.Size = new System.Drawing.Size(111, 20);
            this.MaximumPriceBox.TabIndex = 9;
            // 
            // CompareTabs
            // 
            this.CompareTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CompareTabs.Controls.Add(this.CompareByRecordsTab);
            this.CompareTabs.Controls.Add(this.CompareByRevisionsTab);
            this.CompareTabs.Location = new System.Drawing.Point(12, 197);
            this.CompareTabs.Name = "CompareTabs";
            this.CompareTabs.SelectedIndex = 0;
            this.CompareTabs.Size = new System.Drawing.Size(760, 174);
            this.CompareTabs.TabIndex = 11;
            // 
            // CompareByRecordsTab
            // 
            this.CompareByRecordsTab.Controls.Add(this.CompareByRecordsGraph);
            this.CompareByRecordsTab.Controls.Add(this.CompareByRecordsInformation);
            this.CompareByRecordsTab.Controls.Add(this.MinimumPriceLabel);
            this.CompareByRecordsTab.Controls.Add(this.RevisionLabel);
            this.CompareByRecordsTab.Controls.Add(this.AveragePriceLabel);
            this.CompareByRecordsTab.Controls.Add(this.RevisionBox);
            this.CompareByRecordsTab.Controls.Add(this.MaximumPriceLabel);
            this.CompareByRecordsTab.Controls.Add(this.MaximumPriceBox);
            this.CompareByRecordsTab.Controls.Add(this.MinimumPriceBox);
            this.CompareByRecordsTab.Controls.Add(this.AveragePriceBox);
            this.CompareByRecordsTab.Location = new System.Drawing.Point(4, 22);
            this.CompareByRecordsTab.Name = "CompareByRecordsTab";
            this.CompareByRecordsTab.Padding = new System.Windows.Forms.Padding(3);
            this.CompareByRecordsTab.Size = new System.Drawing.Size(752, 148);
            this.CompareByRecordsTab.TabIndex = 0;
            this.CompareByRecordsTab.Text = "Анализ цен позиций на заданный период";
            this.CompareByRecordsTab.UseVisualStyleBackColor = true;
            // 
            // CompareByRecordsInformation
            // 
            this.CompareByRecordsInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CompareByRecordsInformation.LabelText = "Резкие \"всплески\" и \"падения\" на графике часто говорят об ошибке сопоставления позиц" +
                "ий (позиция с настолько отличающейся от других позиций ценой, скорее всего, неу" +
                "местна в данной группе).";
            this.CompareByRecordsInformation.Location = new System.Drawing.Point(12, 116);
            this.CompareByRecordsInformation.Name = "CompareByRecordsInformation";
            this.CompareByRecordsInformation.Size = new System.Drawing.Size(734, 29);
            this.CompareByRecordsInformation.TabIndex = 12;
            // 
            // CompareByRevisionsTab
            // 
            this.CompareByRevisionsTab.Controls.Add(this.CompareByRevisionsGraph);
            this.CompareByRevisionsTab.Controls.Add(this.CompareByRevisionsInformation);
            this.CompareByRevisionsTab.Location = new System.Drawing.Point(4, 22);
            this.CompareByRevisionsTab.Name = "CompareByRevisionsTab";
            this.CompareByRevisionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.CompareByRevisionsTab.Size = new System.Drawing.Size(752, 148);
            this.CompareByRevisionsTab.TabIndex = 1;
            this.CompareByRevisionsTab.Text = "Анализ изменений цен выделенных позиций";
            this.CompareByRevisionsTab.UseVisualStyleBackColor = true;
            // 
            // CompareByRevisionsGraph
            // 
            this.CompareByRevisionsGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompareByRevisionsGraph.Location = new System.Drawing.Point(3, 3);
            this.CompareByRevisionsGraph.Name = "CompareByRevisionsGraph";
            this.CompareByRevisionsGraph.ScrollGrace = 0;
            this.CompareByRevisionsGraph.ScrollMaxX = 0;
            this.CompareByRevisionsGraph.ScrollMaxY = 0;
            this.CompareByRevisionsGraph.ScrollMaxY2 = 0;
            this.CompareByRevisionsGraph.ScrollMinX = 0;
            this.CompareByRevisionsGraph.ScrollMinY = 0;
            this.CompareByRevisionsGraph.ScrollMinY2 = 0;
            this.CompareByRevisionsGraph.SelectModifierKeys = System.Windows.Forms.Keys.None;
            this.CompareByRevisionsGraph.Size = new System.Drawing.Size(746, 126);
            this.CompareByRevisionsGraph.TabIndex = 12;
            this.CompareByRevisionsGraph.ZoomButtons = System.Windows.Forms.MouseButtons.Right;
            // 
            // CompareByRevisionsInformation
            // 
            this.CompareByRevisionsInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CompareByRevisionsInformation.LabelText = "Если цены на выбранную позицию слишком быстро растут, то, возможно, стоит подумать" +
                " о смене поставщика.";
            this.CompareByRevisionsInformation.Location = new System.Drawing.Point(3, 129);
            this.CompareByRevisionsInformation.Name = "CompareByRevisionsInformation";
            this.CompareByRevisionsInformation.Size = new System.Drawing.Size(746, 16);
            this.CompareByRevisionsInformation.TabIndex = 13;
            // 
            // CompareByRecordsGraph
            // 
            this.CompareByRecordsGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CompareByRecordsGraph.IsAutoScrollRange = true;
            this.CompareByRecordsGraph.IsShowHScrollBar = true;
            this.CompareByRecordsGraph.IsShowPointValues = true;
            this.CompareByRecordsGraph.IsShowVScrollBar = true;
            this.CompareByRecordsGraph.Location = new System.Drawing.Point(228, 7);
            this.CompareByRecordsGraph.Name = "CompareByRecordsGraph";
            this.CompareByRecordsGraph.ScrollGrace = 0;
            this.CompareByRecordsGraph.ScrollMaxX = 0;
            this.CompareByRecordsGraph.ScrollMaxY = 0;
            this.CompareByRecordsGraph.ScrollMaxY2 = 0;
            this.CompareByRecordsGraph.ScrollMinX = 0;
            this.CompareByRecordsGraph.ScrollMinY = 0;
            this.CompareByRecordsGraph.ScrollMinY2 = 0;
            this.CompareByRecordsGraph.Size = new System.Drawing.Size(518, 101);
            this.CompareByRecordsGraph.TabIndex = 13;
            // 
            // PriceRecordsInfoDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(792, 412);
            this.Controls.Add(this.CompareTabs);
            this.Controls.Add(this.RecordsInformation);
            this.Controls.Add(this.RecordsBox);
            this.Controls.Add(this.OKButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 450);
            this.Name = "PriceRecordsInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Информация о позициях прайс-листов";
            this.Load += new System.EventHandler(this.PriceRecordsInfoDialog_Load);
            this.CompareTabs.ResumeLayout(false);
            this.CompareByRecordsTab.ResumeLayout(false);
            this.CompareByRecordsTab.PerformLayout();
            this.CompareByRevisionsTab.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OKButton;
        private PriceRecordsBox RecordsBox;
        private InformationLabel RecordsInformation;
        private System.Windows.Forms.Label RevisionLabel;
        private System.Windows.Forms.ComboBox RevisionBox;
        private System.Windows.Forms.Label MinimumPriceLabel;
        private System.Windows.Forms.Label AveragePriceLabel;
        private System.Windows.Forms.Label MaximumPriceLabel;
        private System.Windows.Forms.TextBox MinimumPriceBox;
        private System.Windows.Forms.TextBox AveragePriceBox;
        private System.Windows.Forms.TextBox MaximumPriceBox;
        private System.Windows.Forms.TabControl CompareTabs;
        private System.Windows.Forms.TabPage CompareByRecordsTab;
        private System.Windows.Forms.TabPage CompareByRevisionsTab;
        private ZedGraph.ZedGraphControl CompareByRevisionsGraph;
        private InformationLabel CompareByRecordsInformation;
        private InformationLabel CompareByRevisionsInformation;
        private PriceRecordsChart CompareByRecordsGraph;
        #endregion
        }

    }

/*
 * Draws the price rows of a PriceRecordsBox as a ZedGraph chart. Build reads one price column,
 * plots each row's parsed price, then adds a flat average line and, when a percentage is given, an
 * upper and a lower limit line around that average. The tooltip handler names a point by the
 * curve's position in CurveList, so it depends on the order in which Build adds curves: prices
 * first, then the average, then the two limits.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using FENVINEX.Basement;
using System.Drawing;
using PriceMatcher.Core;
using PriceMatcher.Controls.Properties;

namespace PriceMatcher.Controls
{
    /// <summary>
    /// Содержит логику управления элемнтом в составе ControlLibrary
    /// </summary>
    public class PriceRecordsChart : ZedGraph.ZedGraphControl
    {
        /// <summary>
        /// Tooltip labels in "distributor: name" form, one per row in row order. They are rebuilt
        /// on every Build and read by the tooltip handler through a point's X value.
        /// </summary>
        string[] _recordsNames;

        /// <summary>
        /// Строит содержимое с учетом контроля недостающих элементов (без контроля разбежности цен)
        /// </summary>
        public void Build(PriceRecordsBox recordsBox, int revisionIndex, bool showXlabels)
        {
            // Passing -1 makes the limit curves be skipped, because they are drawn only for a
            // non-negative percentage.
            Build(recordsBox, revisionIndex, showXlabels, -1);
        }

        /// <summary>
        /// Строит содержимое с учетом контроля недостающих элементов и в соответствии с процентом разницы цен
        /// </summary>
        /// <param name="maxAllowedAvgDifference">
        /// Максимально допустимый процент разницы средней цены. 
        /// При отрицательном значении контроль не выполняется.
        /// </param>
        public void Build(PriceRecordsBox recordsBox, int revisionIndex, bool showXlabels, int maxAllowedAvgDifference)
        {
            GraphPane _graphPane = base.GraphPane;

            // Row i's label is stored at index i, matching the X value that row i gets on the
            // price curve.
            _recordsNames = new string[recordsBox.Items.Count];
            for (int i = 0; i < recordsBox.Items.Count; i++)
            {
                ListViewItem item = recordsBox.Items[i];
                _recordsNames[i] = string.Format("{0}: {1}",
                item.SubItems[Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_DISTRIBUTOR_INTERNAL].Text,
                item.SubItems[Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME_INTERNAL].Text);
            }
            if (showXlabels)
            {
                _graphPane.XAxis.Scale.TextLabels = _recordsNames;
            }

            // The handler is removed before it is added, so repeated Build calls leave exactly one
            // subscription instead of one more tooltip handler per call.
            base.PointValueEvent -= new PointValueHandler(PriceRecordsGraph_PointValueEvent);
            base.PointValueEvent += new PointValueHandler(PriceRecordsGraph_PointValueEvent);

            // Curves from an earlier Build are dropped, which keeps the tooltip handler's index
            // rules valid.
            _graphPane.CurveList.Clear();

            // The revision index is zero-based, while the axis title shows it one-based.
            _graphPane.YAxis.Title.Text = string.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COST, revisionIndex + 1);

            PointPairList _currentCurvePoints = new PointPairList();
            double _maxValue = double.MinValue;
            double _minValue = double.MaxValue;
            double _totalSum = 0;
            int _importedRecordsCount = 0;
            // A single combined price column, when present, is used for every revision; otherwise
            // the column name is built from the revision index.
            bool aloneColumnPrice = recordsBox.Columns.ContainsKey(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE_INTERNAL);
            for (int i = 0; i < recordsBox.Items.Count; i++)
            {
                string subItemName =
                    aloneColumnPrice ?
                    Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE_INTERNAL :
                    string.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, revisionIndex);
                string _currentItemCost = recordsBox.Items[i].SubItems[subItemName].Text;
                double number = double.MaxValue;
                int numberLength;
                // A parsed price adds to the maximum, the sum and the count that feed the average.
                // Only parsed rows are counted.
                if (_currentItemCost.ExtractDoubleNumber(out number, out numberLength, false))
                {
                    _currentCurvePoints.Add(i, number);
                    if (number > _maxValue)
                    {
                        _maxValue = number;
                    }
                    _totalSum += number;
                    _importedRecordsCount++;
                }
                else
                {
                    // ZedGraph treats double.MaxValue as a missing point. Because IsIgnoreMissing
                    // is false, the price line breaks at this row rather than joining its
                    // neighbours.
                    _currentCurvePoints.Add(i, double.MaxValue);
                }
            }
            // If no price was parsed, or the sum is not positive, _minValue stays double.MaxValue,
            // and the average and limit curves are not drawn.
            if (_totalSum > 0)
            {
                // Despite its name, _minValue holds the average from here on. Every later curve is
                // derived from it.
                _minValue = Project.CalculatePricesAverage(_maxValue, _totalSum, _importedRecordsCount);

            }



            string can = System.Globalization.CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol;

            LineItem currentCurve = _graphPane.AddCurve(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE,
                _currentCurvePoints, new ImagesProcessing().GetColorByIndex(0), ControlsCommonMethods.GetGraphSymbolByIndex(0));
            currentCurve.Symbol.Fill = new Fill(Color.White);
            currentCurve.Label.IsVisible = true;

            // The check is true only when the average was actually computed above.
            if (_minValue != double.MaxValue)
            {
                _currentCurvePoints = new PointPairList();
                for (int i = 0; i < recordsBox.Items.Count; i++)
                {
                    // A constant Y at every row index draws the average as a horizontal line
                    // across the whole chart.
                    _currentCurvePoints.Add(i, _minValue);
                }
                LineItem averageCurve = _graphPane.AddCurve(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_STAT_AVG,
                                                            _currentCurvePoints, new ImagesProcessing().GetColorByIndex(1),
                                                            SymbolType.None);
                averageCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                averageCurve.Label.IsVisible = true;

                if (maxAllowedAvgDifference >= 0)
                {
                    _currentCurvePoints = new PointPairList();
                    for (int i = 0; i < recordsBox.Items.Count; i++)
                    {
                        // Upper limit line. For an average of 200 and a percentage of 10, this
                        // gives 200 * 110 / 100 = 220.
                        _currentCurvePoints.Add(i, (_minValue * (100 + maxAllowedAvgDifference) / 100));
                    }
                    LineItem relatedCurve = _graphPane.AddCurve(Resources.PM_CONTROLS_PRICERECORDSGRAPH_MAXALLOWERAVGDIFFERENCE,
                                                                _currentCurvePoints, new ImagesProcessing().GetColorByIndex(2),
                                                                SymbolType.None);
                    relatedCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                    relatedCurve.Line.Width = 4;
                    relatedCurve.Label.IsVisible = true;

                    _currentCurvePoints = new PointPairList();
                    for (int i = 0; i < recordsBox.Items.Count; i++)
                    {
                        // Lower limit line. With the same numbers it gives 200 * 90 / 100 = 180.
                        // Both limits share one legend label and differ only in colour.
                        _currentCurvePoints.Add(i, (_minValue * (100 - maxAllowedAvgDifference) / 100));
                    }
                    relatedCurve = _graphPane.AddCurve(Resources.PM_CONTROLS_PRICERECORDSGRAPH_MAXALLOWERAVGDIFFERENCE,
                                                                _currentCurvePoints, new ImagesProcessing().GetColorByIndex(3),
                                                                SymbolType.None);
                    relatedCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                    relatedCurve.Line.Width = 4;
                    relatedCurve.Label.IsVisible = true;
                }
            }

            // Scales are recomputed for the new curves before the control is repainted.
            base.AxisChange();

            this.Invalidate();
        }


        /// <summary>
        /// Формирует выражение для отображения значения в точке графика
        /// </summary>
        string PriceRecordsGraph_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // The text depends on the curve's index. Index 0 is the price curve, named by its row
            // through X. Index 1 is the average, and indexes 2 and 3 are the limits. X is
            // converted back to an int because Build set it to the row index.
            PointPair _pair = curve[iPt];
            return string.Format(
                "{0} - {1}$",
                pane.CurveList.IndexOf(curve) > 1 ? Resources.PM_CONTROLS_PRICERECORDSGRAPH_MAXALLOWERAVGDIFFERENCE :
                pane.CurveList.IndexOf(curve) > 0 ? Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_STAT_AVG : _recordsNames[Convert.ToInt32(_pair.X)],
                _pair.Y);
        }


        /// <summary>
        /// Конструктор по-умолчанию
        /// </summary>
        public PriceRecordsChart()
            : base()
        {
            // Mouse editing and selection are turned off, and zooming needs the Alt key.
            base.EditButtons = MouseButtons.None;
            base.EditModifierKeys = Keys.None;
            base.ZoomModifierKeys = Keys.Alt;
            base.SelectModifierKeys = Keys.None;

            GraphPane _graphPane = base.GraphPane;
            _graphPane.IsIgnoreMissing = false;

            _graphPane.Title.IsVisible = false;
            _graphPane.XAxis.Title.Text = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME;
            _graphPane.XAxis.MajorGrid.IsVisible = true;

            _graphPane.YAxis.Scale.FontSpec.FontColor = Color.Red;
            _graphPane.YAxis.Title.FontSpec.FontColor = Color.Red;
            _graphPane.YAxis.Scale.Align = AlignP.Inside;
            // A text X axis shows the row labels that Build puts into TextLabels instead of
            // numeric ticks.
            _graphPane.XAxis.Type = AxisType.Text;

            _graphPane.XAxis.Scale.Min = 0;
            // A step of 1 gives one tick and one grid line per row.
            _graphPane.XAxis.Scale.MinorStep = 1;
            _graphPane.XAxis.Scale.MajorStep = 1;
            _graphPane.XAxis.Scale.IsVisible = true;

            _graphPane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45);
            base.IsShowHScrollBar = true;
            base.IsShowVScrollBar = true;
            base.IsAutoScrollRange = true;
            // This turns on point tooltips, which raise PointValueEvent and so reach the handler
            // that Build subscribes.
            base.IsShowPointValues = true;

            this.Invalidate();
        }
    }
}

/*
 * Draws a time-value chart of one data source's history into an off-screen bitmap, which the Paint
 * handler copies to the screen. UpdateControl loads the history from the Server singleton,
 * converts it to time/value pairs, works out the value range and a gap threshold, then repaints;
 * the property setters and Resize only repaint with the data already loaded. PaintControl computes
 * axis ticks with CalcXTicks and CalcYTicks, draws the grid, then draws the curve, using DateToX
 * and ValueToY to map data into the plot rectangle set by the offset constants. Values are drawn
 * either as a numeric line or, when the source maps some values to non-numeric strings, as a step
 * chart over text categories. UpdateControl, PaintControl and Resize all run under one static lock
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using BitFactory.Logging;
using System.Globalization;
using System.Linq;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Graphcontrol with display the change of a certain <see cref="DataSource"/> over a given time.
    /// </summary>
	public class GraphControl : UserControl
	{
        #region Fields
        /// <summary>
        /// Static, so every GraphControl instance shares it. Monitor locks are reentrant, so
        /// PaintControl taking it again from inside UpdateControl or the Resize handler does not
        /// block.
        /// </summary>
        private static readonly object _lock = new object();
        private Server _server;
        private ClientSettings _clientSettings;
        private DataSource _dataSource;
        private List<TimeValuePair> _drawingValues;
        /// <summary>
        /// Cleared only after InitializeComponent returns, so PaintControl ignores any repaint
        /// raised while the designer code is still running.
        /// </summary>
        private bool _initializing = true;
        private int _dataSourceID = -1;
        /// <summary>
        /// Together with _endTime's initial MinValue this makes _startTime &gt;= _endTime, so
        /// PaintControl draws nothing until both ends of a real window have been set.
        /// </summary>
        private DateTime _startTime = DateTime.MaxValue;
        private DateTime _endTime = DateTime.MinValue;
        private bool _numericValsExist = false;
        private double _maxValue = 100.0;
        private double _minValue = 0.0;
        private bool _filterValues = false;
        /// <summary>
        /// Serves two purposes: it widens the autoscaled range by 10% on each side in
        /// UpdateControl, and it is the smoothing weight in PaintControl when FilterValues is on.
        /// </summary>
        private const double FILTER_FACTOR = 0.1; //10%
        private double _YMajorTick = 0;
        private TimeSpan _XMajorTick;
        /// <summary>
        /// Largest gap in seconds between two samples that is still joined by a line; MaxValue
        /// joins every pair.
        /// </summary>
        private double _samplingTimeSeconds = double.MaxValue;
        private string _YMajorTickFormat = "#,##0";
        private bool _drawTextValues = false;
        /// <summary>
        /// Built in UpdateControl only when the source has value mappings. When text drawing is on,
        /// its last entry is always the unknown-value category. CalcYTicks stores each category's
        /// pixel row in it.
        /// </summary>
        private List<MappingCategory> _categories = null;

        /// <summary>
        /// Pixel margins between the control edge and the plot rectangle. DateToX, XToDate,
        /// ValueToY and YToValue all use the same margins, so the mappings invert each other.
        /// </summary>
        private const int X_AXIS_OFFSET_LEFT = 50;
        private const int X_AXIS_OFFSET_RIGHT = 20;
        private const int Y_AXIS_OFFSET_BOTTOM = 50;
        private const int Y_AXIS_OFFSET_TOP = 30;
        /// <summary>
        /// Drawing is skipped unless the plot area has at least this many pixels each way, so the
        /// control must be at least 130 px wide (60+50+20) and 140 px high (60+30+50).
        /// </summary>
        private const int MIN_GRAPH_AREA = 60;
        /// <summary>
        /// Minimum pixel spacing between x labels; it is also the width of each date label box.
        /// </summary>
        private const int MIN_X_DIST_MAJOR_TICKS = 60;
        private const int MIN_Y_DIST_MAJOR_TICKS = 20;
        private const int SMALL_MARGIN = 3;
        private const int Y_TEXT_HEIGHT = 10;

        private System.Drawing.Color _gridAxisColor = System.Drawing.Color.Black;
        private System.Drawing.Color _gridColor = System.Drawing.SystemColors.ControlDark;
        private System.Drawing.Color _curveColor = System.Drawing.Color.LimeGreen;
        private System.Drawing.Color _circleFillColor = System.Drawing.Color.White;
        private bool _drawCurve = false;
        /// <summary>
        /// Front buffer that the Paint handler copies. PaintControl replaces it with a newly drawn
        /// bitmap and disposes the old one. Its small initial size gives Paint something to draw
        /// before the first real paint.
        /// </summary>
        private Bitmap _bmpBuff = new Bitmap(10, 10);

        private const int POINT_DIAMETER = 5;

        /// <summary>
        /// Last mouse position. It starts at int.MinValue so the first MouseMove always counts as a
        /// change.
        /// </summary>
        private int _mouseX = int.MinValue;
        private int _mouseY = int.MinValue;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public GraphControl()
		{
			// Clearing the flag here, after InitializeComponent, is what enables drawing.
			InitializeComponent();
            _initializing = false;
		}
        #endregion

        #region Properties

        /// <summary>
        /// Start of time interval for the graph
        /// </summary>
        public DateTime StartTime
        {
            get 
            {
                return _startTime;
            }
            set
            {
                // Repaints only on change. The repaint reuses the loaded values; the history
                // filtered to the new window is fetched only by the next UpdateControl.
                if (_startTime != value)
                {
                    _startTime = value;
                    PaintControl();
                }
            }
        }

        /// <summary>
        /// End of time interval for the graph
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                // Setting StartTime and then EndTime repaints twice. A repaint is skipped while
                // the window is still empty or inverted.
                if (_endTime != value)
                {
                    _endTime = value;
                    PaintControl();
                }
            }
        }

        /// <summary>
        /// Maximum Value
        /// </summary>
        public double MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                // When UpdateControl is called with autoScale true, its computed range overwrites
                // this value.
                if (_maxValue != value)
                {
                    _maxValue = value;
                    PaintControl();
                }
            }
        }

        /// <summary>
        /// Minimum Value
        /// </summary>
        public double MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                if (_minValue != value)
                {
                    _minValue = value;
                    PaintControl();
                }
            }
        }

        /// <summary>
        /// Get and sets the DataSource that should be displayed.
        /// </summary>
        public int DataSourceID
        {
            get
            {
                return _dataSourceID;
            }
            set
            {
                // Only repaints with the old data. The new source's values appear after
                // UpdateControl is called.
                if (_dataSourceID != value)
                {
                    _dataSourceID = value;
                    PaintControl();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the values should be filtered or not
        /// </summary>
        public bool FilterValues
        {
            get
            {
                return _filterValues;
            }
            set
            {
                // Repaints even if the value is unchanged. Filtering happens at draw time, so no
                // reload is needed.
                _filterValues = value;
                PaintControl();
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Updates all data for the control.
        /// </summary>
        /// <param name="autoScale">Whether Max and Min value are calculated automatically or not.</param>
        public void UpdateControl(bool autoScale)
        {
            // The whole rebuild of _drawingValues, _categories and the range happens under the
            // lock, so PaintControl never sees half-built lists.
            lock (_lock)
            {
                try
                {
                    // Cleared first so that every early return leaves a grid without a curve; the
                    // finally block still repaints.
                    _drawCurve = false;

                    // Do nothing if no data source is selected.
                    if (_dataSourceID < 0)
                    {
                        return;
                    }

                    // The singletons are bound lazily on first use.
                    if (_server == null)
                    {
                        _server = Server.Instance;
                    }

                    if (_clientSettings == null)
                    {
                        _clientSettings = ClientSettings.Instance;
                    }

                    // Check if we should draw numbers or Text values
                    _dataSource = _server.GetDataSourceByID(_dataSourceID);
                    if (_dataSource == null)
                    {
                        return;
                    }
                    // Each mapped value that does not parse as a number becomes a category, in
                    // mapping order. If any exists, text mode is chosen and an unknown category is
                    // added last. When there are no mappings, _categories keeps its previous
                    // contents.
                    _drawTextValues = false;
                    List<MappingKeyValuePair> vsm = _dataSource.ValueStringMappings;
                    if (vsm != null)
                    {
                        _categories = new List<MappingCategory>();

                        // Check if there is any mapping to text value
                        double temp;
                        foreach (MappingKeyValuePair k in vsm)
                        {
                            if (!k.Value.DoubleTryParseMultiCulture(out temp))
                            {
                                MappingCategory cat = new MappingCategory();
                                cat.CategoryName = k.Value;
                                _categories.Add(cat);
                                _drawTextValues = true;
                            }
                        }
                        if (_drawTextValues)
                        {
                            MappingCategory cat = new MappingCategory();
                            cat.CategoryName = "(" + _clientSettings.GetLanguageString("lblUnknownValue") + ")";
                            _categories.Add(cat);
                        }
                    }

                    // Get a fresh data source history
                    DataSourceValue[] history = null;
                    DataLimitation lim = null;
                    try
                    {
                        // Uses the first graph configuration's limitation. Any exception here,
                        // such as an empty configuration list, falls back to a 48-hour window by
                        // time.
                        lim = _dataSource.GraphConfigurations[0].Limitation;
                    }
                    catch
                    {
                        lim = new DataLimitation();
                        lim.LimitationType = DataLimitationType.ByTime;
                        lim.LimitationData = new TimeSpan(48, 0, 0); // 48 hrs is default value
                    }

                    // NoLimitation is also turned into the 48-hour default, so the switch below
                    // always has a bounded query.
                    if (lim.LimitationType == DataLimitationType.NoLimitation)
                    {
                        lim.LimitationType = DataLimitationType.ByTime;
                        lim.LimitationData = new TimeSpan(48, 0, 0); // 48 hrs is default value
                    }
                    // ByCount casts LimitationData to int and ByTime casts it to TimeSpan. Either
                    // result is then cut to the inclusive window [_startTime, _endTime].
                    switch (lim.LimitationType)
                    {
                        case DataLimitationType.ByCount:
                            history = _server.GetDataSourceValueHistory(_dataSourceID, (int)lim.LimitationData).Where(dsv => dsv.Timestamp >= _startTime && dsv.Timestamp <= _endTime).ToArray();
                            break;
                        case DataLimitationType.ByTime:
                            history = _server.GetDataSourceValueHistory(_dataSourceID, (TimeSpan)lim.LimitationData).Where(dsv => dsv.Timestamp >= _startTime && dsv.Timestamp <= _endTime).ToArray();
                            break;

                    }
                    // Deferred query; the sort runs when the foreach below enumerates it.
                    var dsvOrdered = from dsv in history
                                     orderby dsv.Timestamp
                                     select dsv;

                    // With no samples in the window the method returns with _drawCurve false, and
                    // the range and sampling threshold keep their earlier values.
                    if (history.Length == 0)
                    {
                        return;
                    }

                    // Check if there are any numeric values that can be drawn
                    double minValue = double.MaxValue;
                    double maxValue = double.MinValue;
                    _numericValsExist = false;
                    List<double> time = new List<double>();
                    DateTime lastTime = DateTime.MinValue;
                    _drawingValues = new List<TimeValuePair>();
                    bool numericCurrentValue = false;

                    // The modes exclude each other: numeric mode keeps only parseable samples and
                    // text mode keeps only non-parseable ones. Numeric samples update min/max in
                    // both modes, and every sample, drawn or not, adds an interval.
                    foreach (DataSourceValue dsv in dsvOrdered)
                    {
                        TimeValuePair tvp = new TimeValuePair();
                        double value;
                        numericCurrentValue = dsv.Value.DoubleTryParseMultiCulture(out value);
                        // check numeric value
                        if (numericCurrentValue)
                        {
                            // check if max or min value
                            if (value > maxValue)
                            {
                                maxValue = value;
                            }
                            if (value < minValue)
                            {
                                minValue = value;
                            }
                            _numericValsExist = true; // Min & Max values are valid
                        }

                        //Determine values that are inside time window
                        if (numericCurrentValue && !_drawTextValues)
                        {
                            tvp.Time = dsv.Timestamp;
                            tvp.Value = value;

                            _drawingValues.Add(tvp);
                        }
                        else if (!numericCurrentValue && _drawTextValues)
                        {
                            tvp.Time = dsv.Timestamp;
                            tvp.StringValue = dsv.Value;
                            _drawingValues.Add(tvp);
                        }

                        // Determine sampling times
                        if (lastTime > DateTime.MinValue)
                        {
                            TimeSpan ts = dsv.Timestamp - lastTime;
                            time.Add(ts.TotalSeconds);
                        }
                        lastTime = dsv.Timestamp;

                    }

                    if (_drawingValues.Count > 0)
                    {
                        _drawCurve = true;
                    }

                    // Make sure that there is a range between min and max
                    if (_numericValsExist)
                    {
                        // A flat series gets a 1-unit range so ValueToY never divides by zero.
                        // Example: min 20, max 30 gives diff 10, then max 31 and min 19. Min 0,
                        // max 50 gives max 55 with min left at 0.
                        if (minValue == maxValue)
                        {
                            maxValue = minValue + 1;
                        }

                        double diff = maxValue - minValue;
                        maxValue = maxValue + diff * FILTER_FACTOR; // +10% 
                        if (minValue != 0) // prevents range below zero
                        {
                            minValue = minValue - diff * FILTER_FACTOR; // -10%
                        }
                    }
                    else
                    {
                        // When there are no numeric samples, a fixed 0..100 range is used.
                        minValue = 0;
                        maxValue = 100;
                    }

                    // Assign new values to control
                    if (autoScale)
                    {
                        _minValue = minValue;
                        _maxValue = maxValue;
                    }

                    // Calculate average sampling Time as T=2*Tav+6*sigma
                    if (time.Count > 10)
                    {

                        try
                        {
                            double avg = time.Average();
                            double std = Math.Sqrt(time.Select(v => (v - avg) * (v - avg)).Sum() / time.Count);
                            _samplingTimeSeconds = 2 * avg + 6 * std;
                        }
                        catch (Exception e)
                        {
                            _samplingTimeSeconds = double.MaxValue;
                            ErrHandler.Instance.LogError(eSeverity.Error, "Error occured when calculating std deviation for graph", e, true, true);

                        }
                    }
                    else
                    {
                        _samplingTimeSeconds = double.MaxValue;
                    }
                }
                catch (Exception ex)
                {
                    // On any failure the points are dropped; the finally block then repaints a
                    // grid only.
                    _drawingValues = null;
                    _drawCurve = false;
                    ErrHandler.Instance.LogError("An error occured when updating data for the graph", ex);
                }
                finally
                {
                    // Runs on every exit path, including the early returns inside the try.
                    PaintControl();
                }
            }
        }

		/// <summary>
		/// Redraws the control on a buffer bitmap.
		/// </summary>
		private void PaintControl()
		{
            // Taken again when called from UpdateControl or Resize; reentrancy makes that
            // harmless.
            lock (_lock)
            {
                if (_initializing)
                {
                    return;
                }
                // With an empty or inverted window the old buffer stays on screen unchanged.
                if (_startTime >= _endTime)
                {
                    return;
                }

                // Prevent drawing in too small area
                if (Width < MIN_GRAPH_AREA + X_AXIS_OFFSET_LEFT + X_AXIS_OFFSET_RIGHT ||
                    Height < MIN_GRAPH_AREA + Y_AXIS_OFFSET_TOP + Y_AXIS_OFFSET_BOTTOM)
                {
                    return;
                }

                // A full-size bitmap is drawn on every call and swapped into _bmpBuff only in the
                // finally block, so Paint never shows a half-drawn image.
                Bitmap bmp = new Bitmap(Width, Height);
                Graphics g = Graphics.FromImage(bmp);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //Prepare drawing
                Rectangle destRect = new Rectangle(0, 0, Width - 1, Height - 1);
                SolidBrush brush = new SolidBrush(System.Drawing.SystemColors.Control);
                Pen pen = new Pen(System.Drawing.SystemColors.Control);
                brush.Color = System.Drawing.SystemColors.Window;
                g.FillRectangle(brush, destRect);
                pen.Color = System.Drawing.SystemColors.ControlDark;
                // One-pixel separator line along the top edge.
                g.DrawLine(pen, 0, 0, Width, 0);

                // Draw Graph
                brush.Color = System.Drawing.SystemColors.Window;
                pen.Color = System.Drawing.SystemColors.ControlDarkDark;
                // Frame of the plot rectangle, using the same margins as the mapping methods.
                destRect = new Rectangle(X_AXIS_OFFSET_LEFT, Y_AXIS_OFFSET_TOP, Width - X_AXIS_OFFSET_LEFT - X_AXIS_OFFSET_RIGHT, Height - Y_AXIS_OFFSET_TOP - Y_AXIS_OFFSET_BOTTOM);
                g.DrawRectangle(pen, destRect);
                try
                {


                    // Determine minor and major ticks.
                    CalcXTicks();
                    CalcYTicks();

                    // Draw Grid
                    DrawGrid(g);
                    // Returning inside the try still runs the finally block, so the grid-only
                    // bitmap is shown.
                    if (!_drawCurve)
                    {
                        return;
                    }

                    // Draw content
                    brush.Color = _curveColor;
                    pen.Color = _curveColor;
                    pen.Width = 2;
                    // A Time of MinValue marks that there is no previous point yet.
                    TimeValuePair oldVal = new TimeValuePair();
                    TimeValuePair val = new TimeValuePair();
                    oldVal.Time = DateTime.MinValue;
                    oldVal.Value = double.MinValue;
                    oldVal.StringValue = "";

                    bool first = true;
                    foreach (TimeValuePair tvp in _drawingValues)
                    {
                        val = tvp;
                        // Step chart: a horizontal line at the previous level up to the current
                        // time, a vertical jump to the new level, then a dot. On the first pass
                        // oldVal holds the empty-string sentinel, which maps to the unknown row;
                        // first discards that row so no step is drawn from it.
                        if (_drawTextValues)
                        {
                            int oldY = ValueToY(oldVal.StringValue);
                            int y = ValueToY(val.StringValue);
                            if (first)
                            {
                                oldY = int.MinValue;
                                first = false;
                            }
                            if (oldY > int.MinValue && y > int.MinValue)
                            {
                                g.DrawLine(pen, DateToX(oldVal.Time), oldY, DateToX(val.Time), oldY);
                                if (oldY != y)
                                {
                                    g.DrawLine(pen, DateToX(val.Time), oldY, DateToX(val.Time), y);
                                }
                            }
                            if (y > int.MinValue)
                            {
                                DrawCircle(g, val.Time, val.StringValue);
                            }
                        }
                        else
                        {
                            // A segment is drawn only when the gap is below _samplingTimeSeconds.
                            // A longer gap instead gets a dot at the previous point, marking the
                            // end of a run.
                            if (oldVal.Time > DateTime.MinValue)
                            {
                                TimeSpan sampling = val.Time - oldVal.Time;
                                if (sampling.TotalSeconds < _samplingTimeSeconds)
                                {
                                    // Filter values if needed
                                    if (_filterValues)
                                    {
                                        // val is a struct copy, so _drawingValues keeps raw
                                        // values. Because the smoothed val becomes oldVal, the
                                        // smoothing compounds: from 0, raw values of 100 draw 10,
                                        // then 19, then 27.1. A gap resets this, since the next
                                        // segment starts from an unsmoothed value.
                                        val.Value = oldVal.Value + (val.Value - oldVal.Value) * FILTER_FACTOR;
                                    }

                                    g.DrawLine(pen, DateToX(oldVal.Time), ValueToY(oldVal.Value), DateToX(val.Time), ValueToY(val.Value));
                                }
                                else
                                {
                                    DrawCircle(g, oldVal.Time, oldVal.Value);
                                }
                            }
                        }
                        oldVal = val;
                    }
                    // After the loop val holds the last pair. In text mode its level is extended
                    // to the right edge; in numeric mode a dot marks the last point.
                    if (_drawTextValues)
                    {
                        int y = ValueToY(val.StringValue);
                        if (y > int.MinValue)
                        {
                            g.DrawLine(pen, DateToX(val.Time), y, DateToX(_endTime), y);
                        }
                    }
                    else
                    {
                        DrawCircle(g, val.Time, val.Value);
                    }
                }
                catch (Exception e)
                {
                    // Drawing errors are written as text in the corner of the bitmap instead of
                    // being thrown.
                    brush.Color = SystemColors.ControlText;
                    g.DrawString("ERROR (PaintControl): " + e.ToString(), new Font("Tahoma", 7), brush, 1, 1);
                }
                finally
                {
                    // bmp is always assigned at this point, so every paint that gets past the size
                    // checks swaps the buffer. Invalidate then makes the Paint handler copy it.
                    g.Dispose();
                    if (bmp != null)
                    {
                        _bmpBuff.Dispose();
                        _bmpBuff = bmp;
                        Invalidate();
                    }
                }
            }
		}

        /// <summary>
        /// Draws a small ring, filled with _circleFillColor and outlined in the curve colour. The
        /// offset of 2 centres the 5-px circle on the point.
        /// </summary>
        private void DrawCircle(Graphics g, DateTime time, double val)
        {
            SolidBrush dotBrush = new SolidBrush(_circleFillColor);
            g.FillEllipse(dotBrush, DateToX(time) - 2, ValueToY(val) - 2, POINT_DIAMETER, POINT_DIAMETER);
            Pen dotPen = new Pen(_curveColor);
            dotPen.Width = 1;
            g.DrawEllipse(dotPen, DateToX(time) - 2, ValueToY(val) - 2, POINT_DIAMETER, POINT_DIAMETER);
        }

        /// <summary>
        /// Same ring, placed on the row of a text category.
        /// </summary>
        private void DrawCircle(Graphics g, DateTime time, string val)
        {
            SolidBrush dotBrush = new SolidBrush(_circleFillColor);
            g.FillEllipse(dotBrush, DateToX(time) - 2, ValueToY(val) - 2, POINT_DIAMETER, POINT_DIAMETER);
            Pen dotPen = new Pen(_curveColor);
            dotPen.Width = 1;
            g.DrawEllipse(dotPen, DateToX(time) - 2, ValueToY(val) - 2, POINT_DIAMETER, POINT_DIAMETER);
        }

        /// <summary>
        /// Draws the grid with major and minor ticks.
        /// </summary>
        /// <param name="g">Graphics object used for drawing the grid </param>
        private void DrawGrid(Graphics g)
        {            
            // Prepare drawing
            Pen gridPen = new Pen(SystemColors.ControlDark);
            // Axis labels use _gridAxisColor through this brush.
            SolidBrush gridBrush = new SolidBrush(SystemColors.ControlDark);
            int y;
            double dVal;
            DateTime timeVal;

            // Font & StringFormat for Axis labels
            Font fontAxis = new Font("Tahoma", 7);
            Font fontAxisHeading = new Font("Tahoma", 8, FontStyle.Bold);

            StringFormat left = new StringFormat();
            StringFormat formatDate = new StringFormat();
            formatDate.Alignment = StringAlignment.Center;

            // Draw vertical lines, framed by assisting horizontal lines
            gridBrush.Color = _gridAxisColor;

            // Day grid. diff is the day-of-month, with fractions, modulo the tick length in days,
            // so lines fall on multiples of the tick counted from the month's days. Example: start
            // on the 3rd at 12:00 with a 2-day tick gives 3.5 % 2 = 1.5, so the loop starts at the
            // 2nd 00:00, skips it, and draws its first line on the 4th.
            if ((_endTime - _startTime).TotalHours > 24)
            {// Draw grid in days
                double diff = Math.Abs((_startTime.Day + _startTime.Hour / 24.0 + _startTime.Minute / (24.0 * 60) + _startTime.Second / (24.0 * 3600)) % _XMajorTick.TotalDays);
                timeVal = _startTime.AddDays(-diff);
                gridPen.Color = _gridColor;
                for (; timeVal <= _endTime; timeVal = timeVal.AddHours(_XMajorTick.TotalHours))
                {
                    if (timeVal < _startTime)
                    {
                        continue;
                    }
                    int x = DateToX(timeVal);
                    g.DrawLine(gridPen, x, Y_AXIS_OFFSET_TOP, x, Height - Y_AXIS_OFFSET_BOTTOM + SMALL_MARGIN);
                    // The label is centred under its line in a box as wide as the minimum tick
                    // spacing.
                    g.DrawString(timeVal.ToString("dd/MM"), fontAxis, gridBrush, new RectangleF(x - MIN_X_DIST_MAJOR_TICKS / 2, Height - Y_AXIS_OFFSET_BOTTOM + 2 * SMALL_MARGIN, MIN_X_DIST_MAJOR_TICKS, 10), formatDate);
                }
            }
            else
            {// Draw grid in hours
                // Hour grid. Example: start 13:30 with a 3 h tick gives 13.5 % 3 = 1.5, so the
                // loop starts at 12:00, skips it, and draws its first line at 15:00.
                double diff = Math.Abs((_startTime.Hour + _startTime.Minute / 60.0 + _startTime.Second / 3600.0) % _XMajorTick.TotalHours);
                timeVal = _startTime.AddHours(-diff);
                gridPen.Color = _gridColor;
                for (; timeVal <= _endTime; timeVal = timeVal.AddHours(_XMajorTick.TotalHours))
                {
                    if (timeVal < _startTime)
                    {
                        continue;
                    }
                    int x = DateToX(timeVal);
                    g.DrawLine(gridPen, x, Y_AXIS_OFFSET_TOP, x, Height - Y_AXIS_OFFSET_BOTTOM + SMALL_MARGIN);
                    g.DrawString(String.Format("{0}:00", timeVal.Hour.ToString("00")), fontAxis, gridBrush, new RectangleF(x - MIN_X_DIST_MAJOR_TICKS / 2, Height - Y_AXIS_OFFSET_BOTTOM + 2 * SMALL_MARGIN, MIN_X_DIST_MAJOR_TICKS, 10), formatDate);
                }
            }

            // Draw horizontal lines, framed by assisting vertical lines
            // Show labels, respecting which is the main tick
            if (_drawTextValues)
            {// Draw grid with text values    
                // One line per category at the row CalcYTicks assigned, with its name just right
                // of the y axis and below the line.
                foreach (MappingCategory cat in _categories)
                {
                    y = cat.YValue;
                    g.DrawLine(gridPen, X_AXIS_OFFSET_LEFT - SMALL_MARGIN, y, Width - X_AXIS_OFFSET_RIGHT, y);
                    g.DrawString(cat.CategoryName, fontAxisHeading, gridBrush, X_AXIS_OFFSET_LEFT + SMALL_MARGIN, y + SMALL_MARGIN, left);
                }
            }
            else
            {// Draw grid with numeric values
                left.Alignment = StringAlignment.Far;
                // The engineering unit is drawn right-aligned in the top-left margin.
                if (_dataSource != null && _dataSource.EngineeringUnit.Length > 0)
                { // Draw unit string within the upper left corner of the axis system
                    g.DrawString(_dataSource.EngineeringUnit, fontAxisHeading, gridBrush, new RectangleF(0, 2 * SMALL_MARGIN, X_AXIS_OFFSET_LEFT - 6, Y_AXIS_OFFSET_BOTTOM - 26), left);
                }
                // When the range spans zero, lines step up from 0 and down from -tick, so zero is
                // always a line. Only the zero line uses the axis colour; the colour switches
                // after the first pass.
                if (_minValue <= 0 && _maxValue >= 0)
                {// grid with minor and major lines, beginning with zero in center
                    gridPen.Color = _gridAxisColor;
                    for (dVal = 0; dVal <= _maxValue; dVal += _YMajorTick)
                    {
                        y = ValueToY(dVal);
                        g.DrawLine(gridPen, X_AXIS_OFFSET_LEFT - SMALL_MARGIN, y, Width - X_AXIS_OFFSET_RIGHT, y);
                        g.DrawString(dVal.ToString(_YMajorTickFormat), fontAxis, gridBrush, new RectangleF(0, y - 5, X_AXIS_OFFSET_LEFT - 6, Y_TEXT_HEIGHT), left);
                        gridPen.Color = _gridColor;
                    }
                    for (dVal = -_YMajorTick; dVal >= _minValue; dVal -= _YMajorTick)
                    {
                        y = ValueToY(dVal);
                        g.DrawLine(gridPen, X_AXIS_OFFSET_LEFT - SMALL_MARGIN, y, Width - X_AXIS_OFFSET_RIGHT, y);
                        g.DrawString(dVal.ToString(_YMajorTickFormat), fontAxis, gridBrush, new RectangleF(0, y - 5, X_AXIS_OFFSET_LEFT - 6, Y_TEXT_HEIGHT), left);
                    }
                }
                else
                {// grid with minor and major lines
                    // The start is rounded to a tick multiple and then lowered one more tick, so
                    // it lies at or below the minimum. Example: min 12.5, tick 5 gives 2.5, then
                    // 10, then 5; 5 and 10 are skipped and the first line is 15.
                    dVal = _minValue % _YMajorTick;
                    dVal = _minValue - dVal;
                    dVal -= _YMajorTick;
                    gridPen.Color = _gridColor;
                    for (; dVal <= _maxValue; dVal += _YMajorTick)
                    {
                        if (dVal >= _minValue)
                        {
                            y = ValueToY(dVal);
                            g.DrawLine(gridPen, X_AXIS_OFFSET_LEFT - SMALL_MARGIN, y, Width - X_AXIS_OFFSET_RIGHT, y);
                            g.DrawString(dVal.ToString(_YMajorTickFormat), fontAxis, gridBrush, new RectangleF(0, y - 5, X_AXIS_OFFSET_LEFT - 6, Y_TEXT_HEIGHT), left);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calculates a horizontal position from a datetime
        /// </summary>
        /// <param name="time">The time to convert</param>
        /// <returns>the x-value corresponding to the time </returns>
        private int DateToX(DateTime time)
        {
            // Times outside the window are clamped to the plot edges. Example: width 570 gives a
            // 500 px plot; 2.5 h into a 10 h window gives 50 + 125 = 175.
            if (time > _endTime)
            {
                return Width - X_AXIS_OFFSET_RIGHT-1; //Draw line at right border
            }
            if (time < _startTime)
            {
                return X_AXIS_OFFSET_LEFT;
            }
            TimeSpan totalTime = _endTime - _startTime;
            TimeSpan relTime = time - _startTime;
            int DiagramWidth = Width - X_AXIS_OFFSET_LEFT - X_AXIS_OFFSET_RIGHT;
            DiagramWidth = X_AXIS_OFFSET_LEFT + (int)(DiagramWidth * relTime.TotalMilliseconds / totalTime.TotalMilliseconds);

            return DiagramWidth;
        }

        /// <summary>
        /// Calculates a time from a given x position
        /// </summary>
        /// <param name="x">x-position to convert to a date</param>
        /// <returns>time corresponding to x-position</returns>
        private DateTime XToDate(int x)
        {
            // Inverse of DateToX, used only by the tooltip. Positions in the margins are clamped
            // to the window ends.
            if (x < X_AXIS_OFFSET_LEFT)
            {
                return _startTime;
            }
            if (x >= (Width - X_AXIS_OFFSET_RIGHT))
            {
                return _endTime;
            }
            if (_startTime >= _endTime)
            {
                return DateTime.MinValue;
            }
            DateTime time = DateTime.MinValue;

            x -= X_AXIS_OFFSET_LEFT;
            double diagramWidth = Width - X_AXIS_OFFSET_LEFT - X_AXIS_OFFSET_RIGHT;
            // Dividing by a double keeps the fraction; an int/int division here would truncate to
            // 0.
            double posRel = x / diagramWidth;
            TimeSpan rangeHours = _endTime - _startTime;
            time = _startTime.AddSeconds(rangeHours.TotalSeconds * posRel);
            return time;
        }

        /// <summary>
        /// Calculates a vertical position from a value
        /// </summary>
        /// <param name="val">The value that should be displayed</param>
        /// <returns>Vertical position of the controls' data display for given value</returns>
        private int ValueToY(double val)
        {            
            // Values above the range go one pixel below the top frame, and values below it go to
            // the bottom frame. Example: Height 280 gives a 200 px plot; 25 in 0..100 gives 280 -
            // 50 - 50 = 180.
            if (val > _maxValue)
            {
                return Y_AXIS_OFFSET_TOP + 1;
            }
            if (val < _minValue)
            {
                return Height - Y_AXIS_OFFSET_BOTTOM;
            }

            double range = _maxValue - _minValue;
            double valRel = val - _minValue;
            int DiagramHeight = Height - Y_AXIS_OFFSET_BOTTOM - Y_AXIS_OFFSET_TOP;
            DiagramHeight = Height - Y_AXIS_OFFSET_BOTTOM - (int)(DiagramHeight * valRel / range);
            
            return DiagramHeight;
        }

        /// <summary>
        /// Converts a vertical position on the control into a value
        /// </summary>
        /// <param name="y">Y position on screen</param>
        /// <returns>Computed value that should be shown on corresponding position on screen</returns>
        private double YToValue(int y)
        {            
            // Inverse of ValueToY, used only by the tooltip. Screen y grows downward, hence the 1
            // - y/h term.
            if (y < Y_AXIS_OFFSET_TOP)
            {
                return _maxValue;
            }
            if (y >= Height - Y_AXIS_OFFSET_BOTTOM)
            {
                return _minValue;
            }
            if (_minValue >= _maxValue)
            {
                return double.MinValue;
            }
            double diagramHeight = Height - Y_AXIS_OFFSET_TOP - Y_AXIS_OFFSET_BOTTOM;
            double range = _maxValue - _minValue;
            y -= Y_AXIS_OFFSET_TOP;
            return _minValue + range * (1 - (y / diagramHeight));

        }

        /// <summary>
        /// The match ignores case and surrounding whitespace. An unmatched string maps to the last
        /// category, the unknown row, so in text mode the result is a real row rather than
        /// int.MinValue.
        /// </summary>
        private int ValueToY(string val)
        {
            int returnval = int.MinValue;
            foreach (MappingCategory cat in _categories)
            {
                if (cat.CategoryName.ToLower().Trim() == val.ToLower().Trim())
                {
                    returnval = cat.YValue;
                    break;
                }
            }
            if (returnval == int.MinValue)
            {
                returnval = _categories[_categories.Count-1].YValue; // unknown value
            }
            return returnval;
        }

        /// <summary>
        /// Calculates minor and major y-ticks Depending on max and min values
        /// </summary>
		private void CalcYTicks()
		{
            if (_drawTextValues)
            {// text mapping
                // The plot height is split into equal bands, one per category, with each row in
                // the middle of its band and the first category at the bottom. Example: a 200 px
                // plot with 4 categories gives dist 50 and rows 205, 155, 105, 55 when Height is
                // 280.
                double yRange = Height - Y_AXIS_OFFSET_TOP - Y_AXIS_OFFSET_BOTTOM;
                int numberOfLines = _categories.Count();
                double dist = Math.Floor(yRange / numberOfLines);
                int y = (int)(Height - Y_AXIS_OFFSET_BOTTOM - dist / 2.0); //Center within equal partition

                // Fill y val for ech category
                for (int i = 0; i < _categories.Count(); i++)
                {
                    MappingCategory cat = _categories[i];
                    cat.YValue = y;
                    // MappingCategory is a struct, so the modified copy must be written back to
                    // the list.
                    _categories[i] = cat;
                    y -= (int)dist;
                }
                //Set _YMajorTick for compatibility reasons
                _YMajorTick = dist;

                return;
            }

			// The target line count is the plot height divided by 20 px, clamped to 1..10. The
			// range divided by that count is then rounded up in the 1-2-5 series from its leading
			// digit: 1 gives 2, 2-4 give 5, and 5-9 give 10.
			double diagramHeight = Height - Y_AXIS_OFFSET_BOTTOM - Y_AXIS_OFFSET_TOP;
            double range = _maxValue - _minValue;
			double distance;      // distance between y-axis lines

			// smallest distance between main axis lines
			distance = Math.Floor(diagramHeight / MIN_Y_DIST_MAJOR_TICKS);            
            if (distance < 1) distance = 1;
            if (distance > 10) distance = 10;
            

			bool decFound = false;
            distance = range / distance;
			
            string sDistance = distance.ToString(CultureInfo.InvariantCulture);

			double multiplierVal = 1.0;
			double multiplierIdx = 1.0;
			int firstNumber = 0;

			// use one of 1,2,5 x 10^x for main axis distance
			for (int i = 0; i < sDistance.Length; i++)
			{
				string s = sDistance.Substring(i, 1);
                if (s == ".")
                {
                    if (firstNumber != 0)
                    {
                        break;
                    }
                    decFound = true;
                    multiplierIdx = 0.1;
                    continue;
                }
                if (firstNumber == 0 && s != "0")
                {
                    int iTemp;
                    if (!int.TryParse(s, out iTemp))
                    {
                        continue;
                    }
                    firstNumber = iTemp;
                    if (decFound)
                    {
                        break; // e.g.: 0.09991234
                    }
                    continue;
                }
                
                if (decFound)
                    multiplierIdx /= 10;
                else
                    multiplierIdx *= 10;
			}
            switch (firstNumber)
            {
                case 0:
                    multiplierVal = 1;
                    break;
                case 1:
                    multiplierVal = 2;
                    break;
                case 2:
                case 3:
                case 4:
                    multiplierVal = 5;
                    break;
                default:
                    multiplierVal = 1;
                    multiplierIdx *= 10;
                    break;
            }

			// final distance for main axis ticks
			_YMajorTick = multiplierVal * multiplierIdx;

			// value format string for labels
			_YMajorTickFormat = "#,##0";
			// The label format gets one decimal place per factor of ten below 1, so 0.05 uses
			// "#,##0.00". The number of places is taken from the power of ten of the index.
			if (multiplierIdx < 1)	// fractional part to be shown
			{
				_YMajorTickFormat = _YMajorTickFormat + ".";
				// Example: an index of 0.1 gives 1 decimal, so the format is "#,##0.0".
				int decimals = (int)Math.Round(-Math.Log10(multiplierIdx));
				for (int d = 0; d < decimals; d++)
				{
					_YMajorTickFormat = _YMajorTickFormat + "0";
				}
			}
		}

        /// <summary>
        /// Calculates minor and major x-ticks Depending on time window
        /// </summary>
		private void CalcXTicks()
		{
			// total time range to be shown
			TimeSpan totalRange = _endTime - _startTime;
            // PaintControl guarantees at least 60 px here, so currentMainDistWidth is at least 1.
            int diagramWidth = Width - X_AXIS_OFFSET_LEFT - X_AXIS_OFFSET_RIGHT;

			// smallest distance MAIN axis lines
			double currentMainDistWidth = Math.Floor((double)diagramWidth / MIN_X_DIST_MAJOR_TICKS);
			// rounded distance of main axis lines in days or hours
			double roundedRange;
            bool calcInDays = false;
			
            // use days or hours
            if (totalRange.TotalHours > 24)
            {
                calcInDays = true;
                // roundedRange is the window length in days or hours divided by the number of
                // labels that fit. Example: a 500 px plot fits 8 labels, so a 24 h window gives
                // floor(24/8) = 3.
                roundedRange = Math.Floor(totalRange.TotalDays / currentMainDistWidth);
            }
            else
            {
                calcInDays = false;
                roundedRange = Math.Floor(totalRange.TotalHours / currentMainDistWidth);
            }

			// string representation of rounded range
			string sRange = roundedRange.ToString("0");
			// final calculated main axis distance in days or hours
			string newRangeMainAxis = "1";

			// first Character corresponds to quantisation value
			int roundedValue = int.Parse(sRange.Substring(0, 1));

			// The hour path reads only the first digit and ignores the string's length. Example: 3
			// gives a 6 h tick, and 0 gives 1 h.
			if (!calcInDays)
			{
				// calc distance in hours
				switch (roundedValue)
				{
					case 0:
						newRangeMainAxis = "1";
						break;
					case 1:
					case 2:
						newRangeMainAxis = "3";
						break;
					case 3:
					case 4:
					case 5:
						newRangeMainAxis = "6";
						break;
					default:
						newRangeMainAxis = "12";
						break;
				}
                _XMajorTick = new TimeSpan(int.Parse(newRangeMainAxis), 0, 0);
				return;
			}

			// calc distance in days
            switch (roundedValue)
            {
                case 0:
                case 1:
                    newRangeMainAxis = "1";
			        break;
                case 2:
                    newRangeMainAxis = "2";
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    newRangeMainAxis = "7";
                    break;
                default:
                    newRangeMainAxis = "10";
                    break;
            }
            // multiply with power of ten
            for (int i = 0; i < sRange.Length - 1; i++)
            {
                newRangeMainAxis += "0";
            }

            _XMajorTick = new TimeSpan(int.Parse(newRangeMainAxis),0, 0,0);

			return;
		}
        #endregion

        #region Event Handlers
        /// <summary>
        /// Redraws the buffer at the new size.
        /// </summary>
        private void GraphControl_Resize(object sender, EventArgs e)
        {
            lock (_lock)
            {
                PaintControl();
            }
        }

        /// <summary>
        /// Copies the latest buffer without taking the lock; a new buffer is shown on the next
        /// Paint after PaintControl invalidates.
        /// </summary>
        private void GraphControl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(_bmpBuff, 0, 0);
        }

        /// <summary>
        /// The tooltip updates only on an actual move inside the plot rectangle. It shows the time
        /// under the cursor and, in numeric mode, the value at the cursor height formatted by the
        /// data source. Any exception is swallowed.
        /// </summary>
        private void GraphControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.X != _mouseX || e.Y != _mouseY)
                {
                    if (_dataSource == null)
                    {
                        return;
                    }
                    _mouseX = e.X;
                    _mouseY = e.Y;
                    if (e.X < X_AXIS_OFFSET_LEFT || e.X > (Width - X_AXIS_OFFSET_RIGHT))
                    {
                        return;
                    }
                    if (e.Y < Y_AXIS_OFFSET_TOP || e.Y > (Height - Y_AXIS_OFFSET_BOTTOM))
                    {
                        return;
                    }
                    double value = double.MinValue;
                    DateTime time = XToDate(e.X);
                    if (!_drawTextValues)
                    {
                        value = YToValue(e.Y);
                        toolTip1.SetToolTip(this, time.ToShortDateString() + " " + time.ToShortTimeString() + "; " + _dataSource.GetFormattedValueAndUnit(value.ToString()));
                    }
                    else
                    {
                        toolTip1.SetToolTip(this, time.ToShortDateString() + " " + time.ToShortTimeString());
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Windows Form Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns toolTip1, so disposing it also disposes the tooltip.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // GraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "GraphControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphControl_MouseMove);
            this.Resize += new System.EventHandler(this.GraphControl_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Internal Structs
        /// <summary>
        /// Value type, so list elements are copies; CalcYTicks writes each one back after setting
        /// YValue.
        /// </summary>
        private struct MappingCategory
        {
            public string CategoryName;
            public int YValue;
        }

        /// <summary>
        /// Value type. Numeric mode fills Value and text mode fills StringValue, so only one of
        /// them is meaningful in each pair.
        /// </summary>
        private struct TimeValuePair
        {
            public DateTime Time;
            public double Value;
            public string StringValue;
        }
        #endregion
    }
}

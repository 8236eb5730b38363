/*
 * Draws a vertical bar chart into the off-screen buffer that the base control fills when it paints
 * its background. Assigning Data calls Refresh, which repaints the control.
 * FillBackgroundSecondaryBuffer draws the two axes first. Then, outside design time and only when
 * Data has items, it rounds the largest value up to a multiple of five, labels every other tick of
 * ten Y divisions, and lays the bars out left to right through DrawBar. _font is only built when
 * LabelTextDimension is assigned; setting TextFontName alone does not rebuild it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ColorsFunctions = CommonUtilities.ColorsFunctions;

namespace IxmeTia.HostApplication
{
    #region ZTBarChart
    public class ZTBarChart : ZTUserControlBase
    {
        IContainer components;
        private List<BarData> _data;
        private Color _foreColor;
        private FontDimension _textDimension;
        private ZTControlText.FontName _fontName;
        private Font _font;
        /// <summary>
        /// Margin in pixels kept on every side of the chart rectangle; the Y labels are drawn
        /// inside the left margin.
        /// </summary>
        const int AXIS_LOCATION_OFFSET = 40;
        const int Y_AXIS_DIVISION = 10;
        const int SEPARTORS_LENGTH=2;
        const int ROUND_UP_VALUE=5;

        /// <summary>
        /// Releases the components container when disposing, then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();

            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #region properties
        public string HexForeColor
        {
            get { return ColorsFunctions.GetRGBFromColor(_foreColor); }
            set { _foreColor = ColorsFunctions.GetColorFromRGB(value); }
        }
        public FontDimension LabelTextDimension
        {
            get { return this._textDimension; }
            set { _textDimension = value; SetBaseFont(); }
        }
        public ZTControlText.FontName TextFontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }
        // Data to show, it will always refresh the bar chart when using
        // the mutator method
        public List<BarData> Data
        {
            get { return this._data; }
            set { _data = value; Refresh(); }
        }
        #endregion
        #region constructors & destructors
        public ZTBarChart()
        {
            InitializeComponent();
        }
        #endregion

        #region protected methods
        protected override void FillBackgroundSecondaryBuffer(Graphics gfxOffBuffer)
        {
            base.FillBackgroundSecondaryBuffer(gfxOffBuffer);

            // coordinate systems
            Pen coordinatesPen = new Pen(_foreColor, 1);
            Rectangle chartRect = new Rectangle(AXIS_LOCATION_OFFSET,AXIS_LOCATION_OFFSET,Width-2*AXIS_LOCATION_OFFSET, Height-2*AXIS_LOCATION_OFFSET);
            gfxOffBuffer.DrawLine(coordinatesPen, chartRect.Left, chartRect.Bottom, chartRect.Left, chartRect.Top);	// Y Axis
            gfxOffBuffer.DrawLine(coordinatesPen, chartRect.Left, chartRect.Bottom, chartRect.Right, chartRect.Bottom);	// X Axis

            // Integer division, so a chart 305 pixels high gets 30-pixel steps, and the remainder
            // is not spread across the ticks.
            int yAxisStep = chartRect.Height / Y_AXIS_DIVISION;

            if (Utility.IsDesignTime == false && _data != null && _data.Count > 0)
            {
                int maxValue = (int) Math.Ceiling(_data.Select(d => d.Value).Max());
                // Always adds a full step, even on an exact multiple: a maximum of 23 gives 25
                // (23+5-3), and a maximum of 25 gives 30.
                int topValue = (maxValue + ROUND_UP_VALUE) - (maxValue % ROUND_UP_VALUE);
                // y axis draw
                for (int i = 0; i <= Y_AXIS_DIVISION; i++)
                {
                    int axisYLocation = chartRect.Top + yAxisStep * i;
                    gfxOffBuffer.DrawLine(coordinatesPen, chartRect.Left - SEPARTORS_LENGTH, axisYLocation, chartRect.Left, axisYLocation);
                    // Only even ticks get a label, so six labels are drawn, from the top value
                    // down to zero.
                    if (i % 2 == 0)
                    {
                        // Integer arithmetic: with topValue 25 and i=2 this gives 25*8/10 = 20.
                        string text = ((topValue * (Y_AXIS_DIVISION - i) / Y_AXIS_DIVISION).ToString());
                        var labelSize = gfxOffBuffer.MeasureString(text.ToString(), _font).ToSize();
                        // Right-aligns each label so that it ends at x=34, six pixels left of the
                        // axis, and centres it vertically on its tick.
                        gfxOffBuffer.DrawString(text, _font, new SolidBrush(_foreColor), 34 - labelSize.Width, axisYLocation - labelSize.Height / 2);
                    }
                }

                // Draw bars
                int basePoint = 0;
                // The gap left and right of each bar shrinks as bars are added: three bars give a
                // 20-pixel gap on each side.
                int spacing = 60 / _data.Count;
                // Splits what remains of the chart width evenly: a width of 520 with three bars
                // gives (520-120)/3 = 133 pixels per bar.
                int width = (chartRect.Width - 2 * spacing * _data.Count) / _data.Count;
                foreach (BarData dt in _data)
                {
                    // Steps past the left gap so that the bar starts there.
                    basePoint = basePoint + spacing;
                    DrawBar(gfxOffBuffer, chartRect, dt, topValue, basePoint, width);
                    // Moves past the bar and its right gap; the 2-pixel tick below marks the
                    // boundary between neighbouring bar slots.
                    basePoint = basePoint + spacing + width;
                    gfxOffBuffer.DrawLine(coordinatesPen, basePoint + chartRect.Left, chartRect.Bottom, basePoint + chartRect.Left, chartRect.Bottom + 2);
                }

            }
        }
        #endregion
        #region private methods
        private void DrawBar(Graphics gfxOffBuffer, Rectangle chartRect, BarData dt,int topValue, int basePoint, int width)
        {
            // Height is proportional to value over topValue: a value of 23 with topValue 25 in a
            // 300-pixel chart gives 276 pixels.
            int barHeight = (int)(chartRect.Height * dt.Value / topValue );
            // Anchors the bar on the X axis so that it grows upward by barHeight.
            Rectangle barRect = new Rectangle(chartRect.X + basePoint,chartRect.Y + chartRect.Height - barHeight, width, barHeight);
            gfxOffBuffer.FillRectangle(new SolidBrush(ColorsFunctions.GetColorFromRGB(dt.HexColor)), barRect);

            Size s;

            s = gfxOffBuffer.MeasureString(dt.Description, _font).ToSize();
            // Centres the description under the bar, 4 pixels below the X axis.
            gfxOffBuffer.DrawString(dt.Description, _font, new SolidBrush(_foreColor),
                chartRect.X + basePoint + (width - s.Width) / 2,
                chartRect.Bottom + 4);

            // The value label keeps the base font family but takes its size from the bar's own
            // DescriptionFontDimension.
            Font labelFont = new Font(_font.Name, FormFactor.GetLabelFontSize(dt.DescriptionFontDimension), FontStyle.Regular);
            s = gfxOffBuffer.MeasureString(dt.Value.ToString("0.00"), labelFont).ToSize();
            // Prints the value with two decimals, centred 4 pixels above the top of the bar.
            gfxOffBuffer.DrawString(dt.Value.ToString("0.00"), labelFont, new SolidBrush(_foreColor),
                chartRect.X + basePoint + (width - s.Width) / 2
                , chartRect.Y + chartRect.Height - barHeight - s.Height - 4);
        }

        private void SetBaseFont()
        {
            string fontName = string.Empty;
            float size = 50;
            // OpenSansLight selects the light family; every other value falls back to Open Sans.
            switch (this._fontName)
            {
                case ZTControlText.FontName.OpenSansLight:
                    fontName = "Open Sans Light";
                    break;
                default:
                    fontName = "Open Sans";
                    break;
            }
            // Overwrites the initial 50, so the size always comes from the label dimension.
            size = FormFactor.GetLabelFontSize(_textDimension);
            _font = new Font(fontName, size, FontStyle.Regular);
        }
        #endregion

    }
    #endregion
}

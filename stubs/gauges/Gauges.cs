// Stand-in for the gauge library that frmMain uses and that no registry here serves: only the
// types and members that the form and its designer call, drawn plainly with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;

namespace DevExpress.XtraGauges.Core.Model
{
    /// <summary>
    /// A coloured band of a scale, between two scale values.
    /// </summary>
    public class ScaleRange
    {
        public ScaleRange(float fStart, float fEnd, Color color)
        {
            StartValue = fStart;
            EndValue = fEnd;
            Color = color;
        }

        public float StartValue { get; set; }
        public float EndValue { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>
    /// A part of a gauge. Owner is the control that drew it last, repainted when the part changes.
    /// </summary>
    public abstract class GaugePart
    {
        internal Control Owner;

        protected void Changed()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }

    /// <summary>
    /// A scale's limits, value and bands.
    /// </summary>
    public abstract class ScaleBase : GaugePart
    {
        float fMin = 0;
        float fMax = 100;
        float fValue = 0;

        public float MinValue { get { return fMin; } set { fMin = value; Changed(); } }
        public float MaxValue { get { return fMax; } set { fMax = value; Changed(); } }
        public float Value { get { return fValue; } set { fValue = value; Changed(); } }
        public List<ScaleRange> Ranges { get; } = new List<ScaleRange>();

        /// <summary>
        /// Where a value lies between the limits, from 0 to 1; values outside are held at the ends.
        /// </summary>
        internal float Fraction(float f)
        {
            if (fMax <= fMin)
                return 0;
            return Math.Max(0, Math.Min(1, (f - fMin) / (fMax - fMin)));
        }

        internal void DrawLimits(Graphics g, Font font, PointF ptMin, PointF ptMax)
        {
            g.DrawString(fMin.ToString("0.#"), font, Brushes.Black, ptMin);
            g.DrawString(fMax.ToString("0.#"), font, Brushes.Black, ptMax);
        }
    }

    public abstract class GaugeBase : GaugePart
    {
        internal abstract void Draw(Graphics g, Rectangle rcBounds, Font font);
    }
}

namespace DevExpress.XtraGauges.Win
{
    /// <summary>
    /// Draws its gauges in its client area, under its Text as a caption when there is one.
    /// </summary>
    public class GaugeControl : Control
    {
        public GaugeControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public List<GaugeBase> Gauges { get; } = new List<GaugeBase>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = ClientRectangle;
            if (Text != "")
            {
                e.Graphics.DrawString(Text, Font, Brushes.Black, 2, 2);
                rc = Rectangle.FromLTRB(rc.Left, rc.Top + Font.Height + 4, rc.Right, rc.Bottom);
            }
            foreach (GaugeBase gauge in Gauges)
            {
                gauge.Owner = this;
                gauge.Draw(e.Graphics, rc, Font);
            }
        }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    public class LabelComponent : GaugePart
    {
        string sText = "";

        public string Text { get { return sText; } set { sText = value; Changed(); } }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class ArcScaleComponent : ScaleBase { }
    public class ArcScaleNeedleComponent { }
    public class ArcScaleBackgroundLayerComponent { }

    /// <summary>
    /// A round dial: each scale's bands on a 270° arc, its needle at the value, its limits at the
    /// arc's ends, and the labels' texts under the hub.
    /// </summary>
    public class CircularGauge : GaugeBase
    {
        public List<ArcScaleComponent> Scales { get; } = new List<ArcScaleComponent>();
        public List<LabelComponent> Labels { get; } = new List<LabelComponent>();

        internal override void Draw(Graphics g, Rectangle rcBounds, Font font)
        {
            float fSize = Math.Min(rcBounds.Width, rcBounds.Height) - 8;
            if (fSize < 20)
                return;
            PointF ptCentre = new PointF(rcBounds.Left + rcBounds.Width / 2f, rcBounds.Top + rcBounds.Height / 2f);
            float fRadius = fSize / 2;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.FillEllipse(Brushes.WhiteSmoke, ptCentre.X - fRadius, ptCentre.Y - fRadius, fSize, fSize);
            g.DrawEllipse(Pens.DimGray, ptCentre.X - fRadius, ptCentre.Y - fRadius, fSize, fSize);
            float fArc = fRadius * 0.8f;
            RectangleF rcArc = new RectangleF(ptCentre.X - fArc, ptCentre.Y - fArc, 2 * fArc, 2 * fArc);
            foreach (ArcScaleComponent scale in Scales)
            {
                scale.Owner = Owner;
                g.DrawArc(Pens.Black, rcArc, 135, 270);
                foreach (ScaleRange range in scale.Ranges)
                {
                    float fStart = scale.Fraction(range.StartValue);
                    using (Pen pen = new Pen(range.Color, fRadius / 10))
                        g.DrawArc(pen, rcArc, 135 + 270 * fStart, Math.Max(1, 270 * (scale.Fraction(range.EndValue) - fStart)));
                }
                double dAngle = (135 + 270 * scale.Fraction(scale.Value)) * Math.PI / 180;
                using (Pen pen = new Pen(Color.Red, 3))
                    g.DrawLine(pen, ptCentre, new PointF(ptCentre.X + fArc * (float)Math.Cos(dAngle), ptCentre.Y + fArc * (float)Math.Sin(dAngle)));
                scale.DrawLimits(g, font, new PointF(ptCentre.X - fArc, ptCentre.Y + fArc * 0.7f), new PointF(ptCentre.X + fArc * 0.55f, ptCentre.Y + fArc * 0.7f));
            }
            g.FillEllipse(Brushes.Black, ptCentre.X - 5, ptCentre.Y - 5, 10, 10);
            float fY = ptCentre.Y + fRadius * 0.25f;
            foreach (LabelComponent label in Labels)
            {
                label.Owner = Owner;
                SizeF size = g.MeasureString(label.Text, font);
                g.DrawString(label.Text, font, Brushes.Black, ptCentre.X - size.Width / 2, fY);
                fY += size.Height;
            }
        }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Linear
{
    public class LinearScaleComponent : ScaleBase { }
    public class LinearScaleBackgroundLayerComponent { }
    public class LinearScaleLevelComponent { }
    public class LinearScaleEffectLayerComponent { }

    /// <summary>
    /// Upright bars side by side, one a scale: its bands along the bar, a level up to the value,
    /// and its limits at the ends.
    /// </summary>
    public class LinearGauge : GaugeBase
    {
        public List<LinearScaleComponent> Scales { get; } = new List<LinearScaleComponent>();

        internal override void Draw(Graphics g, Rectangle rcBounds, Font font)
        {
            if (Scales.Count == 0)
                return;
            float fWidth = rcBounds.Width / (float)Scales.Count;
            float fTop = rcBounds.Top + font.Height + 4;
            float fHeight = rcBounds.Bottom - font.Height - 8 - fTop;
            for (int i = 0; i < Scales.Count; i++)
            {
                LinearScaleComponent scale = Scales[i];
                scale.Owner = Owner;
                float fLeft = rcBounds.Left + i * fWidth + fWidth / 3;
                float fBar = fWidth / 3;
                g.FillRectangle(Brushes.WhiteSmoke, fLeft, fTop, fBar, fHeight);
                foreach (ScaleRange range in scale.Ranges)
                {
                    float fLow = scale.Fraction(range.StartValue);
                    float fHigh = scale.Fraction(range.EndValue);
                    using (Brush brush = new SolidBrush(range.Color))
                        g.FillRectangle(brush, fLeft - 4, fTop + fHeight * (1 - fHigh), 4, fHeight * (fHigh - fLow));
                }
                float fLevel = fHeight * scale.Fraction(scale.Value);
                g.FillRectangle(Brushes.SteelBlue, fLeft, fTop + fHeight - fLevel, fBar, fLevel);
                g.DrawRectangle(Pens.DimGray, fLeft, fTop, fBar, fHeight);
                scale.DrawLimits(g, font, new PointF(fLeft, fTop + fHeight + 2), new PointF(fLeft, fTop - font.Height - 2));
            }
        }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.State
{
    public class StateIndicatorComponent : GaugePart
    {
        int iStateIndex = 0;

        public int StateIndex { get { return iStateIndex; } set { iStateIndex = value; Changed(); } }
    }

    /// <summary>
    /// A lamp an indicator: dark for state 0, lit for any other state.
    /// </summary>
    public class StateIndicatorGauge : GaugeBase
    {
        public List<StateIndicatorComponent> Indicators { get; } = new List<StateIndicatorComponent>();

        internal override void Draw(Graphics g, Rectangle rcBounds, Font font)
        {
            float fSize = Math.Min(rcBounds.Width / Math.Max(1, Indicators.Count), rcBounds.Height) - 4;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < Indicators.Count; i++)
            {
                Indicators[i].Owner = Owner;
                RectangleF rc = new RectangleF(rcBounds.Left + 2 + i * (fSize + 4), rcBounds.Top + 2, fSize, fSize);
                g.FillEllipse(Indicators[i].StateIndex == 0 ? Brushes.DarkSlateGray : Brushes.LimeGreen, rc);
                g.DrawEllipse(Pens.Black, rc);
            }
        }
    }
}

/*
 * Draws a polar chart of labelled arrows onto a Graphics surface taken from a form or group box.
 * Callers register vectors with CreateVector, set each one's Length and AngleDegrees, then call
 * Refresh, which draws the grid and then every vector in turn. DrawBlankChart must run before
 * DrawVector because it sets chartCentrePoint, the shared origin for all arrows. A vector's Length
 * is scaled against its Length100Percent, which maps to the chart radius.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingTest
{
    class VectorChart
    {
        private Graphics graphics;

        public Point TopLeftCorner { get; set; }

        public int ChartDiameterPixels { get; set; }

        public Pen GridLinePen { get; set; }

        public int InnerGridLineSpacing { get; set; }

        public float RadialGridSpacingDegrees { get; set; }

        public class Vector
        {
            public string Label { get; set; }

            public double Length { get; set; }

            public double AngleDegrees { get; set; }

            public Pen Pen { get; set; } = new Pen(Color.Red, 3);

            /// <summary>
            /// The Length that reaches the outer circle of the chart.
            /// </summary>
            public double Length100Percent { get; set; } = 220;
        }

        /// <summary>
        /// Vectors are drawn in insertion order, so later ones paint over earlier ones.
        /// </summary>
        private List<Vector> vectorList = new List<Vector>();

        /// <summary>
        /// Set only by DrawBlankChart; it stays at (0,0) until the first Refresh.
        /// </summary>
        private Point chartCentrePoint;

        public VectorChart(Form parentForm)
        {
            // Drawing through CreateGraphics is not kept by the control, so a repaint of the form
            // wipes the chart until Refresh is called again.
            graphics = parentForm.CreateGraphics();
            ChartDiameterPixels = 100;
            GridLinePen = new Pen(Color.Black, 1);
            InnerGridLineSpacing = 20;
            RadialGridSpacingDegrees = 30;
        }

        public VectorChart(GroupBox groupBox)
        {
            graphics = groupBox.CreateGraphics();
            ChartDiameterPixels = 100;
            GridLinePen = new Pen(Color.Black, 1);
            InnerGridLineSpacing = 20;
            RadialGridSpacingDegrees = 30;
        }

        /// <summary>
        /// The returned vector is still held in vectorList, so later changes to its Length or
        /// AngleDegrees appear on the next Refresh. Length starts at 0, so nothing is drawn until
        /// it is set.
        /// </summary>
        public Vector CreateVector(string label, Pen pen, double length100Percent)
        {
            Vector newVector = new Vector
            {
                Label = label,
                Pen = pen,
                Length100Percent = length100Percent
            };
            vectorList.Add(newVector);
            return newVector;
        }

        public void Refresh()
        {
            DrawBlankChart();
            foreach (var vector in vectorList)
            {
                DrawVector(vector);
            }
        }

        private void DrawVector(Vector vector)
        {
            // A zero full-scale is skipped so the scaling below never divides by zero.
            if (Math.Abs(vector.Length100Percent) > Double.Epsilon)
            {
                // Vectors under 1% of full-scale are not drawn; with Length100Percent 220 the
                // threshold is 2.2.
                if (Math.Abs(vector.Length) > Math.Abs(vector.Length100Percent/100))
                {
                    // With diameter 100, Length 110 and Length100Percent 220 this gives 50 * 110 /
                    // 220 = 25 pixels. Lengths over full-scale run past the rim.
                    int vectorLength = (int)(((double)ChartDiameterPixels/2)*vector.Length/vector.Length100Percent);

                    int visibleVectorLength = vectorLength;
                    // The shaft stops 4 pixels short so its square end stays under the arrowhead
                    // tip.
                    if (visibleVectorLength > 4)
                    {
                        visibleVectorLength -= 4;
                    }
                    Point endPoint = PolarToPoint(chartCentrePoint, vector.AngleDegrees, visibleVectorLength);
                    graphics.DrawLine(vector.Pen, chartCentrePoint, endPoint);

                    if (vectorLength > 4)
                    {
                        Point p1 = PolarToPoint(chartCentrePoint, vector.AngleDegrees, vectorLength);
                        // The arrowhead's back corners lie 150 degrees either side of the heading,
                        // at four times the pen width from the tip; a 3-pixel pen gives 12 pixels.
                        Point p2 = PolarToPoint(p1, vector.AngleDegrees + 150, (int)vector.Pen.Width * 4);
                        Point p3 = PolarToPoint(p1, vector.AngleDegrees - 150, (int)vector.Pen.Width * 4);
                        Point[] points = { p1, p2, p3 };
                        graphics.FillPolygon(new SolidBrush(vector.Pen.Color), points);

                        // print the label
                        Font drawFont = new Font("Arial", 10);
                        SolidBrush drawBrush = new SolidBrush(vector.Pen.Color);
                        // A negative angle stays negative after %, so it falls into the first
                        // branch.
                        double normalisedAngle = vector.AngleDegrees%360;
                        PointF drawingPoint = new PointF();
                        // The label offset is picked from the quadrant of the arrow's direction.
                        if (normalisedAngle < 45)
                        {
                            drawingPoint.X = p1.X - 35;
                            drawingPoint.Y = p1.Y - 15;
                        }
                        else if (normalisedAngle < 135)
                        {
                            drawingPoint.X = p1.X - 30;
                            drawingPoint.Y = p1.Y + 10;
                        }
                        else if (normalisedAngle < 225)
                        {
                            drawingPoint.X = p1.X + 10;
                            drawingPoint.Y = p1.Y - 10;
                        }
                        else
                        {
                            drawingPoint.X = p1.X + 6;
                            drawingPoint.Y = p1.Y - 6;
                        }
                        graphics.DrawString(vector.Label, drawFont, drawBrush, drawingPoint);
                    }

                }
            }
        }

        private void DrawBlankChart()
        {
            int chartRadiusPixels = ChartDiameterPixels/2;
            chartCentrePoint = new Point(TopLeftCorner.X + chartRadiusPixels, TopLeftCorner.Y + chartRadiusPixels);
            
            DrawCircle(chartCentrePoint, chartRadiusPixels, GridLinePen);

            // Dashed rings are drawn every InnerGridLineSpacing pixels strictly inside the rim;
            // spacing 20 with radius 50 gives rings at 20 and 40.
            int radius = InnerGridLineSpacing;
            Pen dashedPen = new Pen(GridLinePen.Color, GridLinePen.Width) { DashPattern = new float[] { 5, 3 } };
            while (radius < chartRadiusPixels)
            {
                DrawCircle(chartCentrePoint, radius, dashedPen);
                radius += InnerGridLineSpacing;
            }


            // Solid axes are drawn toward 0, 270, 180 and 90 degrees.
            Point p = new Point(chartCentrePoint.X + chartRadiusPixels, chartCentrePoint.Y);
            graphics.DrawLine(GridLinePen, chartCentrePoint, p);
            p = new Point(chartCentrePoint.X, chartCentrePoint.Y + chartRadiusPixels);
            graphics.DrawLine(GridLinePen, chartCentrePoint, p);
            p = new Point(chartCentrePoint.X - chartRadiusPixels, chartCentrePoint.Y);
            graphics.DrawLine(GridLinePen, chartCentrePoint, p);
            p = new Point(chartCentrePoint.X, chartCentrePoint.Y - chartRadiusPixels);
            graphics.DrawLine(GridLinePen, chartCentrePoint, p);

            // Dashed spokes start one spacing after 0. With 30 degrees they also land on 90, 180
            // and 270, drawing dashes over the solid axes.
            for (float angle = RadialGridSpacingDegrees; angle < 360; angle += RadialGridSpacingDegrees)
            {
                graphics.DrawLine(dashedPen, chartCentrePoint, PolarToPoint(chartCentrePoint, angle, chartRadiusPixels));
            }
        }

        private void DrawCircle(Point centre,int radius, Pen pen)
        {
            Rectangle tempRect = new Rectangle(centre.X-radius, centre.Y-radius, radius*2, radius*2);
            graphics.DrawEllipse(pen, tempRect);
        }

        private double DegreesToRadians(double angleDegrees)
        {
            return (Math.PI * angleDegrees) / 180.0;
        }

        /// <summary>
        /// Screen Y grows downward, so the sine term is subtracted to make angles run
        /// counterclockwise from the right. The int casts truncate toward zero.
        /// </summary>
        private Point PolarToPoint(Point startPoint, double angleDegrees, int distance)
        {
            return new Point
            {
                X = startPoint.X + (int)(Math.Cos(this.DegreesToRadians((angleDegrees))) * distance),
                Y = startPoint.Y - (int)(Math.Sin(this.DegreesToRadians((angleDegrees))) * distance)
            };
        }
    }
}

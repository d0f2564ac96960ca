using System.Drawing;
using System.Windows.Forms;
using Advantech.Graph;
using Xunit;

namespace AdamNET.Tests
{
    public class GraphTests
    {
        // A page's data tags: device bits light a lamp, a 12-bit reading moves a meter in
        // percent, and the operator's switch goes back to the device.
        [Fact]
        public void DataTagsDriveLightAndMeterAndFetchTheSwitch()
        {
            var light = new AdamLight();
            var lightTag = new DataTag { WinControl = light, StartIndex = 2 };
            Assert.True(lightTag.AssignData(new bool[] { false, true, false }));
            Assert.True(light.Value);

            var meter = new AdamMeter();
            var scale = new DataScale { SourceMin = 0, SourceMax = 4095, TargetMin = 0, TargetMax = 100 };
            var meterTag = new DataTag { WinControl = meter, DataScale = scale };
            Assert.True(meterTag.AssignData(new int[] { 2048 }));
            Assert.Equal(50.0f, meter.Value, 1);

            var sw = new AdamSwitch();
            var switchTag = new DataTag { WinControl = sw, DataMode = DataMode.DataWrite };
            Assert.False(switchTag.FetchData(out bool bOut));
            sw.Value = true;
            Assert.True(switchTag.FetchData(out bOut));
            Assert.True(bOut);
            Assert.False(switchTag.FetchData(out bOut));
        }

        // A label's tag shows one reading, then two once its TotalPoint is raised.
        [Fact]
        public void DataTagShowsTheReadingsAddedWhenItsTotalPointIsRaised()
        {
            var label = new Label();
            var tag = new DataTag { WinControl = label };
            Assert.True(tag.AssignData(new int[] { 7, 9 }));
            Assert.Equal("7", label.Text);
            tag.TotalPoint = 2;
            Assert.True(tag.AssignData(new int[] { 7, 9 }));
            Assert.Equal("7 9", label.Text);
        }

        // A meter's scale changed to 0~200 after its first reading: 2048 of 4095 then reads 100.
        [Fact]
        public void DataScaleChangedAfterAReadingScalesTheNextOneByItsNewLimits()
        {
            var meter = new AdamMeter();
            var scale = new DataScale { SourceMin = 0, SourceMax = 4095, TargetMin = 0, TargetMax = 100 };
            var tag = new DataTag { WinControl = meter, DataScale = scale };
            Assert.True(tag.AssignData(new int[] { 2048 }));
            Assert.Equal(50.0f, meter.Value, 1);
            scale.TargetMax = 200;
            Assert.True(tag.AssignData(new int[] { 2048 }));
            Assert.Equal(100.0f, meter.Value, 1);
        }

        // The first and last rows holding pixels mostly of the colour (lines are anti-aliased).
        private static int[] RowsOf(Control c, Color color)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            int top = int.MaxValue, bottom = -1;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color p = bmp.GetPixel(x, y);
                    if (System.Math.Abs(p.R - color.R) + System.Math.Abs(p.G - color.G) + System.Math.Abs(p.B - color.B) < 200)
                    { top = System.Math.Min(top, y); bottom = y; }
                }
            return new[] { top, bottom };
        }

        // The trend draws each pen at its value's height, shows a history window, and clears.
        [Fact]
        public void TrendDrawsValuesAtTheirHeight()
        {
            var trend = new AdamTrend { Size = new Size(200, 120), Pen0Color = Color.Red, Pen1Color = Color.Blue,
                MinimumY = 0, MaximumY = 100, VerLabOrientation = enumVerLabOrientation.Right };
            for (int i = 0; i < 30; i++)
                trend.UpdateGraph(new float[] { 75, 25 });
            int[] red = RowsOf(trend, Color.Red), blue = RowsOf(trend, Color.Blue);
            Assert.True(red[1] - red[0] <= 2 && blue[1] - blue[0] <= 2);
            Assert.InRange(red[0], 25, 35);     // 75 % of a ~113 px plot from its bottom
            Assert.InRange(blue[0], 80, 90);

            var history = new float[][] { new float[] { 10, 90 }, new float[] { 10, 90 }, new float[] { 10, 90 } };
            trend.UpdateGraphSequence(3, history, new bool[] { true, false });
            Assert.InRange(RowsOf(trend, Color.Red)[0], 100, 110);
            Assert.Equal(-1, RowsOf(trend, Color.Blue)[1]);

            trend.ClearGraph();
            Assert.Equal(-1, RowsOf(trend, Color.Red)[1]);
        }

        // A WSN node's battery indicator (4 segments, gray when off) falling from 100 to 30 keeps 2
        // segments lit.
        [Fact]
        public void BatteryIndicatorKeepsItsLowerSegmentsLitWhenTheLevelFalls()
        {
            AdamBatteryIndicator battery = new AdamWSNNode("ADAM-2017PZ(02h)", 0x1234, false, 0, false, 100).BatteryLevel;
            var bmp = new Bitmap(battery.Width, battery.Height);
            battery.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            battery.Value = 30;
            battery.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            int lit = 0;
            for (int i = 0; i < 4; i++)
                if (bmp.GetPixel(i * 6 + 4, 7).ToArgb() != Color.Gray.ToArgb())
                    lit++;
            Assert.Equal(2, lit);
        }

        // A WSN node given a red border before it is first painted draws its border red.
        [Fact]
        public void WsnNodeBorderColorSetBeforeItsFirstPaintIsDrawn()
        {
            var node = new AdamWSNNode("ADAM-2017PZ(02h)", 0x1234, false, 0, false, 100) { BorderColor = Color.Red };
            var bmp = new Bitmap(node.Width, node.Height);
            node.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(bmp.Width / 2, 0).ToArgb());
        }
    }
}

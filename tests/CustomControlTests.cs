/*
 * Renders the custom controls off screen and checks single pixels and regions of the result. Draw
 * paints a control into a bitmap of its own size, and Solid makes one-colour images whose position
 * is easy to find. AssertColor compares exact ARGB values, and HasInk detects drawn text by
 * finding any pixel that differs from the fill.
 */
using System.Drawing;
using System.Linq;
using CustomControl;
using Xunit;

namespace WriteProtectedSSD.Tests
{
    public class CustomControlTests
    {
        /// <summary>
        /// These are the fill colours the controls are expected to paint: the knob, the knob once
        /// ButtonChange is 1 and ButtonImage2 is set, and the round button's default scheme.
        /// </summary>
        static readonly Color Green = Color.FromArgb(0, 229, 157);
        static readonly Color Red = Color.FromArgb(224, 8, 8);
        static readonly Color Purple = Color.FromArgb(0x55, 0x24, 0xB4);

        static Bitmap Draw(System.Windows.Forms.Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        static Bitmap Solid(Color color, int size)
        {
            var bitmap = new Bitmap(size, size);
            using (var graphics = Graphics.FromImage(bitmap))
                graphics.Clear(color);
            return bitmap;
        }

        static void AssertColor(Color expected, Bitmap bitmap, int x, int y) =>
            Assert.Equal(expected.ToArgb(), bitmap.GetPixel(x, y).ToArgb());

        // True when some pixel of the rectangle is not the fill colour, as text leaves it.
        static bool HasInk(Bitmap bitmap, Color fill, Rectangle rectangle) =>
            Enumerable.Range(rectangle.Left, rectangle.Width).Any(x =>
                Enumerable.Range(rectangle.Top, rectangle.Height).Any(y => bitmap.GetPixel(x, y).ToArgb() != fill.ToArgb()));

        [Fact]
        public void SlideButtonDrawsItsKnobOnTheCheckedSide()
        {
            // On a 200 by 60 button the knob covers one half, so the middle row is sampled at x 50
            // for the left half and at x 150 for the right.
            using (var button = new SlideButton { Size = new Size(200, 60), BottomColor = Color.Blue, ButtonImage = new Bitmap(1, 1) })
            {
                button.Checked = true;
                var bitmap = Draw(button);
                AssertColor(Green, bitmap, 50, 30);
                AssertColor(Color.Blue, bitmap, 150, 30);

                button.Checked = false;
                bitmap = Draw(button);
                AssertColor(Color.Blue, bitmap, 50, 30);
                AssertColor(Green, bitmap, 150, 30);

                // ButtonChange 1 turns the knob red only once ButtonImage2 is set.
                button.ButtonChange = 1;
                AssertColor(Green, Draw(button), 150, 30);
                button.ButtonImage2 = new Bitmap(1, 1);
                AssertColor(Red, Draw(button), 150, 30);
            }
        }

        [Fact]
        public void RoundButtonCustomLocationFillsWithItsSchemeAndPlacesImageAndText()
        {
            using (var button = new RoundButton_SP1
            {
                Size = new Size(200, 60),
                Mode = RoundButton_SP1.RoundButtonStyle.CustomLocation,
                Image = Solid(Color.Blue, 10),
                ImageLocation = new Point(30, 10),
                Text = "MMMM",
                TextAlign = ContentAlignment.TopLeft,
                TextLocation = new Point(100, 20),
            })
            {
                var bitmap = Draw(button);
                // Point 170,45 lies inside the frame but away from both the image and the text, so
                // it shows the plain fill.
                AssertColor(Purple, bitmap, 170, 45);
                // The 10 pixel image drawn at 30,10 covers 30 to 39 across and 10 to 19 down, so
                // 35,15 falls inside it and 45,25 falls outside.
                AssertColor(Color.Blue, bitmap, 35, 15);
                AssertColor(Purple, bitmap, 45, 25);
                // TopLeft text starts at TextLocation 100,20. The band below row 40 stays empty,
                // which shows the text is not shifted down.
                Assert.True(HasInk(bitmap, Purple, new Rectangle(100, 20, 40, 15)));
                Assert.False(HasInk(bitmap, Purple, new Rectangle(100, 40, 40, 10)));

                // ButtonChange 1 switches the fill to WhiteSmoke, and the text is still drawn on
                // it.
                button.ButtonChange = 1;
                bitmap = Draw(button);
                AssertColor(Color.WhiteSmoke, bitmap, 170, 45);
                Assert.True(HasInk(bitmap, Color.WhiteSmoke, new Rectangle(100, 20, 40, 15)));
            }
        }

        [Fact]
        public void RoundButtonTwoImageDrawsImagesAtTheSidesAndTextBetween()
        {
            using (var button = new RoundButton_SP1
            {
                Size = new Size(300, 60),
                Mode = RoundButton_SP1.RoundButtonStyle.Two_Image,
                Image = Solid(Color.Blue, 10),
                ImageAlign = ContentAlignment.MiddleLeft,
                Image2 = Solid(Color.Red, 10),
                Image2Align = ContentAlignment.MiddleRight,
                Text = "MMMM",
                TextAlign = ContentAlignment.MiddleCenter,
            })
            {
                var bitmap = Draw(button);
                // Radius / 2 = 8 from the outer edges, centred in height.
                AssertColor(Color.Blue, bitmap, 13, 30);
                // The right image ends 8 pixels from the edge, at 292, so its 10 pixels span 282
                // to 291 and 287 is its centre column.
                AssertColor(Color.Red, bitmap, 300 - 8 - 5, 30);
                Assert.True(HasInk(bitmap, Purple, new Rectangle(130, 22, 40, 16)));
                // Centred text lands around x 150. The band from 40 to 80 lies between the left
                // image and the text, so it must stay blank.
                Assert.False(HasInk(bitmap, Purple, new Rectangle(40, 22, 40, 16)));

                // Without the left image the mode draws nothing inside the frame, as without Image2.
                button.Image = null;
                bitmap = Draw(button);
                Assert.False(HasInk(bitmap, Purple, new Rectangle(20, 20, 260, 20)));
            }
        }
    }
}

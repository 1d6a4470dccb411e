/*
 * Draws a rounded-corner button that does all of its own painting. Each paint cuts the control's
 * Region to a rounded path, fills that path, and lays out content according to Mode. It then
 * strokes a frame on a path inset by 1 pixel and, outside Base mode, adds a translucent hover or
 * press overlay. The mouse overrides store a state code in MouseStatus, and OnPaint reads it on
 * the next repaint. ButtonChange swaps the fill, frame and (in CustomLocation) text colors between
 * two fixed schemes, and its setter repaints at once; the other layout properties only take effect
 * on the next paint.
 */
using System;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace CustomControl
{
    /// <summary>
    /// Derives from Button, so clicks, focus, Text, Image, TextAlign and ImageAlign come from the
    /// base class; this class only replaces the painting.
    /// </summary>
    public class RoundButton_SP1 : Button
    {
        /// <summary>
        /// Selects the layout branch in OnPaint. Base hands content to Button's own painting.
        /// Two_Image splits the width into thirds for Image, Text and Image2. CustomLocation places
        /// Image and Text at fixed points.
        /// </summary>
        public enum RoundButtonStyle
        {
            Base = 0,
            Two_Image = 1,
            CustomLocation = 2,
        }

        /// <summary>
        /// 0 picks the default color scheme and 1 the alternate; any other value paints like 0. The
        /// setter calls Refresh, so the change is redrawn immediately.
        /// </summary>
        [Description("按鈕樣式"), Category("Special")]
        [DefaultValue(typeof(int))]
        public int ButtonChange
        {
            set { _ButtonChange = value; this.Refresh(); }
            get { return this._ButtonChange; }
        }
        /// <summary>
        /// Two_Image mode draws nothing inside the frame while this or Image is null, not even
        /// the other image or Text.
        /// </summary>
        [Description("右側圖片"), Category("Mode2")]
        [DefaultValue(typeof(Image))]
        public Image Image2 { set; get; }
        /// <summary>
        /// Used only in Two_Image mode, to place Image2 inside the right third of the width.
        /// </summary>
        [Description("右側圖片對齊方式"), Category("Mode2")]
        [DefaultValue(typeof(ContentAlignment))]
        public ContentAlignment Image2Align { set; get; } = ContentAlignment.TopRight;
        /// <summary>
        /// Percent size of Image2 in Two_Image mode, computed as Image2.Width * Image2Scale / 100
        /// with integer division. 100 keeps the size and 50 turns a 40x30 image into 20x15. A value
        /// that drops either side to zero makes the Bitmap constructor throw.
        /// </summary>
        [Description("右側圖片比例"), Category("Mode2")]
        [DefaultValue(typeof(uint))]
        public uint Image2Scale { set; get; } = 100;

        /// <summary>
        /// Top-left point of the scaled Image in CustomLocation mode, in client coordinates; the
        /// other modes ignore it.
        /// </summary>
        [Description("圖片座標"), Category("Mode3")]
        [DefaultValue(typeof(Point))]
        public Point ImageLocation { set; get; } = new Point(0, 0);
        /// <summary>
        /// Anchor point for Text in CustomLocation mode. TextAlign decides which corner or side of
        /// the text sits on this point; it does not move the point.
        /// </summary>
        [Description("文字座標"), Category("Mode3")]
        [DefaultValue(typeof(Point))]
        public Point TextLocation { set; get; } = new Point(0, 0);

        /// <summary>
        /// Corner radius in pixels for both the fill path and the frame; 0 gives plain rectangles.
        /// Two_Image mode also uses Radius / 2 as the margin from the top, bottom and outer edges.
        /// Setting it does not trigger a repaint by itself.
        /// </summary>
        [Description("圓角的圓半徑"), Category("Special")]
        [DefaultValue(typeof(int))]
        public int Radius { set; get; } = 16;
        /// <summary>
        /// Frame pen color for ButtonChange 0 and unknown values. Scheme 1 ignores it and strokes
        /// with the fixed fill color of scheme 0.
        /// </summary>
        [Description("外框顏色"), Category("Special")]
        [DefaultValue(typeof(Color))]
        public Color FrameColor { set; get; } = Color.Black;
        /// <summary>
        /// Pen width of the frame. The pen is centered on a path inset by 1 pixel, so a width of 2
        /// covers pixels 0 to 2 along each side.
        /// </summary>
        [Description("外框線寬"), Category("Special")]
        [DefaultValue(typeof(int))]
        public int FrameSize { set; get; } = 2;
        /// <summary>
        /// Also decides whether the hover/press overlay is drawn: Base mode never gets it.
        /// </summary>
        [Description("外觀模式(Base以外模式，預覽結果可能有誤差情形)"), Category("Special")]
        [DefaultValue(RoundButtonStyle.Base)]
        public RoundButtonStyle Mode { set; get; } = RoundButtonStyle.Base;
        /// <summary>
        /// Percent size of Image in Two_Image and CustomLocation modes, computed like Image2Scale.
        /// </summary>
        [Description("圖片比例"), Category("Special")]
        [DefaultValue(typeof(uint))]
        public uint ImageScale { set; get; } = 100;

        private int _ButtonChange = 0;
        /// <summary>
        /// Mouse state code read by OnPaint: 5 means outside (the start value, no overlay), 2 means
        /// hovering or released, 3 means pressed. Any other value draws no overlay.
        /// </summary>
        private int MouseStatus = 5;
        /// <summary>
        /// Set only by InitializeComponent; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Flat style with a zero border removes the base button's own frame. UserPaint with
        /// AllPaintingInWmPaint routes all drawing through OnPaint. ResizeRedraw repaints on every
        /// size change, so the rounded Region and the column layout are recomputed.
        /// </summary>
        public RoundButton_SP1()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// MouseEnter and MouseUp both yield 2, so releasing while still over the button returns to
        /// the hover overlay.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseStatus = 2;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseStatus = 5;
        }

        /// <summary>
        /// The pressed state lasts until MouseUp or MouseLeave overwrites it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MouseStatus = 3;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseStatus = 2;
        }

        /// <summary>
        /// Paints in a fixed order so that later layers cover earlier ones: fill, mode content,
        /// frame, then the mouse overlay. DoubleBuffered is switched on at the start of the paint
        /// and off again at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Button's own painting runs first and is then covered by OnPaintBackground and the
            // rounded fill. Base mode calls base.OnPaint again further down to put the button's
            // content back on top.
            base.OnPaint(e);
            //繪製基底
            base.OnPaintBackground(e);                                              //呼叫基底的OnPaintBackground

            //切換雙緩衝
            this.DoubleBuffered = true;

            // These quality settings apply to every path, string and image drawn below on this
            // Graphics.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;                                                           //抗鋸齒強化模式HighQuality
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;                                                 //影像繪製的品質
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;                                           //插補值品質

            // GP is the whole client rectangle rounded by Radius. It is reused for the Region, the
            // fill and the mouse overlay, and is disposed when this block ends.
            using (GraphicsPath GP = this.GetRoundPath2(this.ClientRectangle))
            {
                // Setting Region hides the corners outside GP and stops them from taking clicks.
                // It is rebuilt on every paint, so size or Radius changes show after the next
                // repaint.
                this.Region = new Region(GP);                                                                               //讓物件捨去掉不要畫的部分
                //底色
                switch (ButtonChange)
                {
                    // Scheme 0 and unknown values fill with the same fixed opaque color; scheme 1
                    // uses that color for its frame instead.
                    case 0: e.Graphics.FillPath(new SolidBrush(Color.FromArgb(0XFF, 0X55, 0X24, 0XB4)), GP); break;
                    case 1: e.Graphics.FillPath(new SolidBrush(Color.WhiteSmoke), GP); break;
                    default: e.Graphics.FillPath(new SolidBrush(Color.FromArgb(0XFF, 0X55, 0X24, 0XB4)), GP); break;
                }
                // x and y are reused by each placement step below as the drawing point of the
                // current item.
                var x = 0;
                var y = 0;
                switch (Mode)
                {
                    // Base mode leaves Text and Image to Button's own painting, drawn over the
                    // rounded fill.
                    case RoundButtonStyle.Base:
                        base.OnPaint(e);
                        break;
                    // Two_Image divides Width into three equal columns: Image on the left, Text in
                    // the middle, Image2 on the right.
                    case RoundButtonStyle.Two_Image:
                        //左方圖片
                        if (Image2 != null && Image != null)
                        {
                            // Columns use integer division, so with Width 300 they span 0-100,
                            // 100-200 and 200-300. For TopCenter with a 40-pixel-wide image, x =
                            // |300/6 - 40/2| = |50 - 20| = 30, which centers the image on 50; the
                            // Right cases end the image at 100. Math.Abs keeps x non-negative when
                            // the image is wider than its column: a 150-wide image at Right gives
                            // |100 - 150| = 50.
                            switch (ImageAlign)
                            {
                                case ContentAlignment.TopLeft:
                                    x = Radius / 2;
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.TopCenter:
                                    x = Math.Abs(Width / 6 - Image.Width / 2);
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.TopRight:
                                    x = Math.Abs(Width / 3 - Image.Width);
                                    y = Radius / 2;
                                    break;
                                // The Middle rows center on the unscaled height: Height 60 with
                                // Image.Height 40 gives y = 10.
                                case ContentAlignment.MiddleLeft:
                                    x = Radius / 2;
                                    y = Math.Abs(Height - Image.Height) / 2;
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    x = Math.Abs(Width / 6 - Image.Width / 2);
                                    y = Math.Abs(Height - Image.Height) / 2;
                                    break;
                                case ContentAlignment.MiddleRight:
                                    x = Math.Abs(Width / 3 - Image.Width);
                                    y = Math.Abs(Height - Image.Height) / 2;
                                    break;
                                // The Bottom rows leave Radius / 2 below the image: Height 60,
                                // Image.Height 40 and Radius 16 give y = 60 - 40 - 8 = 12.
                                case ContentAlignment.BottomLeft:
                                    x = Radius / 2;
                                    y = Math.Abs(Height - Image.Height - Radius / 2);
                                    break;
                                case ContentAlignment.BottomCenter:
                                    x = Math.Abs(Width / 6 - Image.Width / 2);
                                    y = Math.Abs(Height - Image.Height - Radius / 2);
                                    break;
                                case ContentAlignment.BottomRight:
                                    x = Math.Abs(Width / 3 - Image.Width);
                                    y = Math.Abs(Height - Image.Height - Radius / 2);
                                    break;
                            }
                            // The offsets above come from the unscaled Image size. The bitmap
                            // drawn here has the size scaled by ImageScale and is positioned only
                            // by its top-left corner (x, y).
                            using (Bitmap Bmp = new Bitmap(Image, new Size((int)(Image.Width * ImageScale / 100), (int)(Image.Height * ImageScale / 100))))
                                e.Graphics.DrawImageUnscaled(Bmp, new Rectangle(x, y, Image.Width, Image.Height));

                            //按鈕文字
                            var _SF = new StringFormat();
                            // Text is anchored at a point in the middle column, and the
                            // StringFormat aligns it to that point. Near starts the text at
                            // Width/3, Center centers it on Width/3 + Width/6, and Far ends it at
                            // Width*2/3; with Width 300 these are 100, 150 and 200. Vertical
                            // anchors are Radius/2, Height/2 and Height - Radius/2.
                            switch (TextAlign)
                            {
                                case ContentAlignment.TopLeft:
                                    _SF.Alignment = StringAlignment.Near;
                                    _SF.LineAlignment = StringAlignment.Near;
                                    x = this.Width / 3;
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.TopCenter:
                                    _SF.Alignment = StringAlignment.Center;
                                    _SF.LineAlignment = StringAlignment.Near;
                                    x = this.Width / 3 + this.Width / 6;
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.TopRight:
                                    _SF.Alignment = StringAlignment.Far;
                                    _SF.LineAlignment = StringAlignment.Near;
                                    x = this.Width * 2 / 3;
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    _SF.Alignment = StringAlignment.Near;
                                    _SF.LineAlignment = StringAlignment.Center;
                                    x = this.Width / 3;
                                    y = this.Height / 2;
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    _SF.Alignment = StringAlignment.Center;
                                    _SF.LineAlignment = StringAlignment.Center;
                                    x = this.Width / 3 + this.Width / 6;
                                    y = this.Height / 2;
                                    break;
                                case ContentAlignment.MiddleRight:
                                    _SF.Alignment = StringAlignment.Far;
                                    _SF.LineAlignment = StringAlignment.Center;
                                    x = this.Width * 2 / 3;
                                    y = this.Height / 2;
                                    break;
                                case ContentAlignment.BottomLeft:
                                    _SF.Alignment = StringAlignment.Near;
                                    _SF.LineAlignment = StringAlignment.Far;
                                    x = this.Width / 3;
                                    y = this.Height - Radius / 2;
                                    break;
                                case ContentAlignment.BottomCenter:
                                    _SF.Alignment = StringAlignment.Center;
                                    _SF.LineAlignment = StringAlignment.Far;
                                    x = this.Width / 3 + this.Width / 6;
                                    y = this.Height - Radius / 2;
                                    break;
                                case ContentAlignment.BottomRight:
                                    _SF.Alignment = StringAlignment.Far;
                                    _SF.LineAlignment = StringAlignment.Far;
                                    x = this.Width * 2 / 3;
                                    y = this.Height - Radius / 2;
                                    break;
                            }
                            // Text in Two_Image mode is always drawn in ForeColor, whatever
                            // ButtonChange is.
                            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), x, y, _SF);

                            //右方圖片
                            switch (Image2Align)
                            {
                                // Image2 goes in the right third. Left cases start at Width*2/3,
                                // Center cases center on Width*2/3 + Width/6, and Right cases end
                                // Radius/2 from the right edge. With Width 300, Radius 16 and a
                                // 40-pixel Image2, x is 200, 230 and |300 - 40 - 8| = 252.
                                case ContentAlignment.TopLeft:
                                    x = this.Width * 2 / 3;
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.TopCenter:
                                    x = this.Width * 2 / 3 + this.Width / 6 - Image2.Width / 2;
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.TopRight:
                                    x = Math.Abs(this.Width - Image2.Width - Radius / 2);
                                    y = Radius / 2;
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    x = this.Width * 2 / 3;
                                    y = Math.Abs(this.Height - Image2.Height) / 2;
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    x = this.Width * 2 / 3 + this.Width / 6 - Image2.Width / 2;
                                    y = Math.Abs(this.Height - Image2.Height) / 2;
                                    break;
                                case ContentAlignment.MiddleRight:
                                    x = Math.Abs(this.Width - Image2.Width - Radius / 2);
                                    y = Math.Abs(this.Height - Image2.Height) / 2;
                                    break;
                                case ContentAlignment.BottomLeft:
                                    x = this.Width * 2 / 3;
                                    y = Math.Abs(this.Height - Image2.Height - Radius / 2);
                                    break;
                                case ContentAlignment.BottomCenter:
                                    x = this.Width * 2 / 3 + this.Width / 6 - Image2.Width / 2;
                                    y = Math.Abs(this.Height - Image2.Height - Radius / 2);
                                    break;
                                case ContentAlignment.BottomRight:
                                    x = Math.Abs(this.Width - Image2.Width - Radius / 2);
                                    y = Math.Abs(this.Height - Image2.Height - Radius / 2);
                                    break;
                            }
                            // Scaled like Image but with Image2Scale; the offsets above again use
                            // the unscaled Image2 size.
                            using (Bitmap Bmp = new Bitmap(Image2, new Size((int)(Image2.Width * Image2Scale / 100), (int)(Image2.Height * Image2Scale / 100))))
                                e.Graphics.DrawImageUnscaled(Bmp, x, y, Image2.Width, Image2.Height);
                        }
                        break;
                    // CustomLocation takes positions from properties, not from the alignments.
                    // Image is drawn at ImageLocation only when set, and Text is drawn at
                    // TextLocation whether or not there is an image.
                    case RoundButtonStyle.CustomLocation:
                        if (this.Image != null)
                            using (Bitmap Bmp = new Bitmap(this.Image, new Size((int)(this.Image.Width * ImageScale / 100), (int)(this.Image.Height * ImageScale / 100))))
                                e.Graphics.DrawImageUnscaled(Bmp, new Rectangle(ImageLocation.X, ImageLocation.Y, this.Image.Width, this.Image.Height));

                        var _SF2 = new StringFormat();
                        // TextAlign only picks which part of the text touches TextLocation.
                        // BottomRight puts the text's lower-right corner on that point; TopLeft
                        // puts its upper-left corner there.
                        switch (this.TextAlign)
                        {
                            case ContentAlignment.TopLeft:
                                _SF2.Alignment = StringAlignment.Near;
                                _SF2.LineAlignment = StringAlignment.Near;
                                break;
                            case ContentAlignment.TopCenter:
                                _SF2.Alignment = StringAlignment.Center;
                                _SF2.LineAlignment = StringAlignment.Near;
                                break;
                            case ContentAlignment.TopRight:
                                _SF2.Alignment = StringAlignment.Far;
                                _SF2.LineAlignment = StringAlignment.Near;
                                break;
                            case ContentAlignment.MiddleLeft:
                                _SF2.Alignment = StringAlignment.Near;
                                _SF2.LineAlignment = StringAlignment.Center;
                                break;
                            case ContentAlignment.MiddleCenter:
                                _SF2.Alignment = StringAlignment.Center;
                                _SF2.LineAlignment = StringAlignment.Center;
                                break;
                            case ContentAlignment.MiddleRight:
                                _SF2.Alignment = StringAlignment.Far;
                                _SF2.LineAlignment = StringAlignment.Center;
                                break;
                            case ContentAlignment.BottomLeft:
                                _SF2.Alignment = StringAlignment.Near;
                                _SF2.LineAlignment = StringAlignment.Far;
                                break;
                            case ContentAlignment.BottomCenter:
                                _SF2.Alignment = StringAlignment.Center;
                                _SF2.LineAlignment = StringAlignment.Far;
                                break;
                            case ContentAlignment.BottomRight:
                                _SF2.Alignment = StringAlignment.Far;
                                _SF2.LineAlignment = StringAlignment.Far;
                                break;
                        }
                        // Scheme 1 draws the text in a fixed black with alpha 240 instead of
                        // ForeColor; 0 and other values use ForeColor.
                        switch (ButtonChange)
                        {
                            case 0: e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.TextLocation.X, this.TextLocation.Y, _SF2); break;
                            case 1: e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(Color.FromArgb(240, 0x00, 0x00, 0x00)), this.TextLocation.X, this.TextLocation.Y, _SF2); break;
                            default: e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.TextLocation.X, this.TextLocation.Y, _SF2); break;
                        }
                        break;
                }

                //外框
                using (GraphicsPath GP2 = GetRoundPath2(new Rectangle(1, 1, this.ClientRectangle.Width - 2, this.Height - 2)))
                {
                    //繪製路徑線條與外框粗細
                    switch (ButtonChange)
                    {
                        // The frame is stroked on a path inset 1 pixel from the client edges,
                        // after the content, so it lies on top of any image that reaches the
                        // border.
                        case 0: e.Graphics.DrawPath(new Pen(FrameColor, FrameSize) { Alignment = PenAlignment.Center }, GP2); break;
                        case 1: e.Graphics.DrawPath(new Pen(Color.FromArgb(0XFF, 0X55, 0X24, 0XB4), FrameSize) { Alignment = PenAlignment.Center }, GP2); break;
                        default: e.Graphics.DrawPath(new Pen(FrameColor, FrameSize) { Alignment = PenAlignment.Center }, GP2); break;
                    }
                }

                // The overlay covers content and frame alike and is limited only by GP. Base mode
                // draws no overlay even though MouseStatus is still updated.
                if (Mode != RoundButtonStyle.Base)
                {
                    switch (MouseStatus)
                    {
                        case 2:                                                                         // 滑鼠停留按鈕時
                            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(120, 0xa0, 0xa0, 0xa0)), GP); break;
                        case 3:                                                                         // 滑鼠按下按鈕時
                            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(60, 0xfa, 0xfa, 0xfa)), GP); break;
                        case 5:                                                                         // 滑鼠離開按鈕時
                            break;
                    }
                }
            }
            this.DoubleBuffered = false;
        }

        // 按鈕形狀外觀 圓角
        private GraphicsPath GetRoundPath(RectangleF Rect)
        {
            // Builds the rounded outline from four arcs of diameter 2 * Radius, taken clockwise
            // from the top-left corner, with straight edges added between them and the figure
            // closed at the end.
            float R = this.Radius * 2.0F;
            GraphicsPath GP = new GraphicsPath();
            GP.AddArc(Rect.X, Rect.Y, R, R, 180, 90);
            GP.AddLine(Rect.X + Radius, Rect.Y, Rect.Width - Radius, Rect.Y);
            GP.AddArc(Rect.X + Rect.Width - R, Rect.Y, R, R, 270, 90);
            GP.AddLine(Rect.X + Rect.Width, Rect.Y + Radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - Radius);
            GP.AddArc(Rect.X + Rect.Width - R, Rect.Y + Rect.Height - R, R, R, 0, 90);
            GP.AddLine(Rect.Width - Radius, Rect.Y + Rect.Height, Rect.X + Radius, Rect.Y + Rect.Height);
            GP.AddArc(Rect.X, Rect.Y + Rect.Height - R, R, R, 90, 90);
            GP.AddLine(Rect.X, Rect.Y + Rect.Height - Radius, Rect.X, Rect.Y + Radius);
            GP.CloseFigure();
            return GP;
        }

        // 按鈕形狀外觀
        private GraphicsPath GetRoundPath2(Rectangle Rect)
        {
            // Radius 0 gives a plain rectangle. Otherwise one square of side 2*Radius is moved to
            // each corner in turn and a quarter arc is added there; GraphicsPath joins consecutive
            // arcs with straight lines, and CloseFigure adds the left edge. For Rect (0,0,100,40)
            // and Radius 16, the squares sit at (0,0), (68,0), (68,8) and (0,8).
            GraphicsPath GP = new GraphicsPath();
            if (Radius == 0)
            {
                GP.AddRectangle(Rect);
            }
            else
            {
                // 設定圓角大小
                var diameter = Radius * 2;
                Rectangle arc = new Rectangle(Rect.Location, new Size(diameter, diameter));
                GP.AddArc(arc, 180 - 1, 90);

                // 右上角
                arc.X = Rect.Right - diameter;
                GP.AddArc(arc, 270, 90);

                // 右下角
                arc.Y = Rect.Bottom - diameter;
                GP.AddArc(arc, 0, 90);

                // 左下角
                arc.X = Rect.Left;
                GP.AddArc(arc, 90, 90);
                GP.CloseFigure();
            }
            return GP;
        }

        /// <summary>
        /// components is set only by InitializeComponent; while it is null, only the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

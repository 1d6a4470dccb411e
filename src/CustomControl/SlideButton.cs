/*
 * Draws a two-position slider button. Each paint draws a rounded track inset 10% on each side,
 * filled with BottomColor and dimmed when disabled. When ButtonImage is set, it adds a rounded
 * knob over the left half (Checked true) or right half (false) with an image stretched onto it.
 * The Region is rebuilt every paint from the track plus the knob, so only those areas show and
 * take clicks, and a translucent overlay from the state recorded by the mouse overrides is painted
 * over that region. Every public property setter stores its value and calls Refresh, so changes
 * repaint at once.
 */
using System;
using System.Linq;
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
    /// Inherits Button for click handling; nothing here changes Checked on a click, so the owner
    /// sets it.
    /// </summary>
    public class SlideButton : Button
    {
        private int _Radius = 16;
        private Color _BottomColor = Color.Black;
        private Image _ButtonImage = null;
        private Image _ButtonImage2 = null;
        private bool _Checked = false;
        private int _ButtonChange = 0;
        /// <summary>
        /// Codes read by the overlay switch in OnPaint: 5 means outside with no overlay, 2 means
        /// hover, 3 means pressed.
        /// </summary>
        private int MouseStatus = 5;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so that components exists for Dispose. The style flags
        /// then hand all drawing to OnPaint and repaint on every resize.
        /// </summary>
        public SlideButton()
        {
            InitializeComponent();
            DoubleBuffered = true;
            FlatStyle = FlatStyle.Flat;                                                 //平面的按鈕外觀
            FlatAppearance.BorderSize = 0;                                              //邊框寬度
                                                                                        //設定控制項
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Corner radius of the track only; the knob always uses radius 20, and 0 makes the track a
        /// plain rectangle.
        /// </summary>
        [Description("圓角的圓半徑"), Category("Special")]
        [DefaultValue(typeof(int))]
        public int Radius
        {
            set { _Radius = value; this.Refresh(); }
            get { return this._Radius; }
        }
        /// <summary>
        /// Track fill color, drawn before the disabled tint and the knob.
        /// </summary>
        [Description("底色"), Category("Special")]
        [DefaultValue(typeof(Color))]
        public Color BottomColor
        {
            set { _BottomColor = value; this.Refresh(); }
            get { return this._BottomColor; }
        }
        /// <summary>
        /// Knob image for the normal state. While it is null no knob is drawn at all, even if
        /// ButtonImage2 is set, and the Region shrinks to the track.
        /// </summary>
        [Description("按鈕圖示"), Category("Special")]
        [DefaultValue(typeof(Image))]
        public Image ButtonImage
        {
            set { _ButtonImage = value; this.Refresh(); }
            get { return this._ButtonImage; }
        }
        /// <summary>
        /// Drawn instead of ButtonImage, on the alternate knob color, only when ButtonChange is 1
        /// and both images are set.
        /// </summary>
        [Description("按鈕圖示2"), Category("Special")]
        [DefaultValue(typeof(Image))]
        public Image ButtonImage2
        {
            set { _ButtonImage2 = value; this.Refresh(); }
            get { return this._ButtonImage2; }
        }
        /// <summary>
        /// Only decides which half the knob is drawn on; the setter is the only place _Checked
        /// changes.
        /// </summary>
        [Description("按鈕圖示位置(左:true; 右:false)"), Category("Special")]
        [DefaultValue(typeof(bool))]
        public bool Checked
        {
            set { _Checked = value; this.Refresh(); }
            get { return this._Checked; }
        }
        /// <summary>
        /// 1 selects ButtonImage2 and the alternate knob color when ButtonImage2 is set; any other
        /// value uses ButtonImage.
        /// </summary>
        [Description("按鈕樣式"), Category("Special")]
        [DefaultValue(typeof(int))]
        public int ButtonChange
        {
            set { _ButtonChange = value; this.Refresh(); }
            get { return this._ButtonChange; }
        }

        /// <summary>
        /// AutoSize is forced off before the base setup, so the slider keeps its set size instead
        /// of sizing itself to its content.
        /// </summary>
        protected override void OnCreateControl()
        {
            this.AutoSize = false;
            base.OnCreateControl();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            MouseStatus = 3;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            MouseStatus = 2;
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            MouseStatus = 2;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseStatus = 5;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Paints back to front: clear, track, disabled tint, knob fill, knob image, then the mouse
        /// overlay.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //清除繪製內容
            e.Graphics.Clear(this.BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;                                                                //抗鋸齒強化模式HighQuality
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;                                                      //影像繪製的品質
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;                                                //插補值品質
            //繪製
            using (GraphicsPath GP = this.GetRoundPath2(this.ClientRectangle, this.Radius))
            {
                // The track is inset by 10% of the size on each side, with (int) dropping
                // fractions: Width 100 and Height 40 give a track at (10,4) of size 80x32.
                using (GraphicsPath GP2 = this.GetRoundPath2(new Rectangle(
                    new Point((int)(this.Width * 0.1), (int)(this.Height * 0.1))
                    , new Size(
                        (int)(this.Width * 0.8)
                        , (int)(this.Height * 0.8))
                    ), this.Radius))
                {
                    // RG starts as the track and later gains the knob; it becomes both the
                    // control's Region and the overlay area.
                    Region RG = new Region(GP2);                                                                                    //讓物件捨去掉不要畫的部分
                    e.Graphics.FillPath(new SolidBrush(this.BottomColor), GP2);                                                     //設定區域
                    // When disabled, the track gets a translucent dark tint over BottomColor but
                    // under the knob.
                    if (!this.Enabled)
                        e.Graphics.FillPath(new SolidBrush(Color.FromArgb(180, 0x32, 0x32, 0x32)), GP2);
                    if (ButtonImage != null)
                    {
                        GraphicsPath GPS;
                        // Checked true puts the knob on the left half, false on the right. For a
                        // 100x40 control, the knob path is (0,0,50,39) or (50,0,50,39) with corner
                        // radius 20, so it reaches beyond the inset track and enlarges the Region.
                        if (this.Checked == true)
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            GPS = GetRoundPath2(new Rectangle(0, 0,
                                this.Width * 50 / 100
                                , this.Height - 1), 20);
                            // With ButtonChange 1 and ButtonImage2 set, the knob uses one fixed
                            // fill color and ButtonImage2; otherwise it uses another fixed fill
                            // color and ButtonImage.
                            if (this.ButtonImage2 != null && _ButtonChange == 1)
                            {
                                e.Graphics.FillPath(new SolidBrush(System.Drawing.Color.FromArgb(224, 8, 8)), GPS);                      //設定區域
                                using (Bitmap Bmp = new Bitmap(this.ButtonImage2))
                                {                                                                                               //讀取圖檔
                                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                                    // The image is stretched to half the width minus 1 and 95% of
                                    // the height, starting 1 pixel in: (1,1,49,38) for a 100x40
                                    // control.
                                    e.Graphics.DrawImage(Bmp, new Rectangle(1, 1,
                                        (this.Width * 50 / 100) - 1
                                        , this.Height * 95 / 100));                                                            //顯示目前狀態的圖片
                                }
                            }
                            else
                            {
                                e.Graphics.FillPath(new SolidBrush(System.Drawing.Color.FromArgb(0, 229, 157)), GPS);                   //設定區域
                                using (Bitmap Bmp = new Bitmap(this.ButtonImage))
                                {                                                                                               //讀取圖檔
                                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                                    e.Graphics.DrawImage(Bmp, new Rectangle(1, 1,
                                        (this.Width * 50 / 100) - 1
                                        , this.Height * 95 / 100));                                                            //顯示目前狀態的圖片
                                }
                            }
                        }
                        else
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            GPS = GetRoundPath2(new Rectangle(this.Width * 50 / 100, 0,
                                this.Width * 50 / 100
                                , this.Height - 1), 20);
                            if (this.ButtonImage2 != null && _ButtonChange == 1)
                            {
                                e.Graphics.FillPath(new SolidBrush(System.Drawing.Color.FromArgb(224, 8, 8)), GPS);                     //設定區域
                                using (Bitmap Bmp = new Bitmap(this.ButtonImage2))
                                {                                                                                              //讀取圖檔
                                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                                    // On the right half the same size starts 1 pixel past the
                                    // middle: (51,1,49,38) for a 100x40 control.
                                    e.Graphics.DrawImage(Bmp, new Rectangle(this.Width * 50 / 100 + 1, 1,
                                        this.Width * 50 / 100 - 1
                                        , this.Height * 95 / 100));                                                           //顯示目前狀態的圖片
                                }
                            }
                            else
                            {
                                e.Graphics.FillPath(new SolidBrush(System.Drawing.Color.FromArgb(0, 229, 157)), GPS);                  //設定區域
                                using (Bitmap Bmp = new Bitmap(this.ButtonImage))
                                {                                                                                              //讀取圖檔
                                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                                    e.Graphics.DrawImage(Bmp, new Rectangle(this.Width * 50 / 100 + 1, 1,
                                        this.Width * 50 / 100 - 1
                                        , this.Height * 95 / 100));                                                           //顯示目前狀態的圖片
                                }
                            }
                        }
                        // Union copies the knob area into RG before the path is disposed, so the
                        // Region set below covers both track and knob.
                        RG.Union(GPS);
                        GPS.Dispose();
                    }
                    this.Region = RG;                                      //讓物件捨去掉不要畫的部分
                    // The overlay fills the whole region, knob included; codes other than 2 and 3
                    // draw nothing.
                    switch (MouseStatus)
                    {
                        case 2: e.Graphics.FillRegion(new SolidBrush(Color.FromArgb(120, 0xa0, 0xa0, 0xa0)), RG); break;
                        case 3: e.Graphics.FillRegion(new SolidBrush(Color.FromArgb(60, 0xfa, 0xfa, 0xfa)), RG); break;
                        case 5: break;
                    }
                }
            }
        }

        // 按鈕形狀外觀 圓角
        private GraphicsPath GetRoundPath(RectangleF Rect)
        {
            // Builds a rounded outline from four arcs of diameter 2 * Radius (the property, not a
            // parameter), clockwise from the top-left corner, with straight edges between them and
            // the figure closed.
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
        private GraphicsPath GetRoundPath2(Rectangle Rect, int radius = 0)
        {
            // radius defaults to 0, which gives a plain rectangle; the track passes Radius and the
            // knob passes 20. Otherwise a square of side 2*radius is moved to each corner and a
            // quarter arc is added there, with GraphicsPath joining the arcs by straight lines.
            // For the 80x32 track at (10,4) with radius 16, the squares sit at (10,4), (58,4),
            // (58,4) and (10,4): the 32-pixel diameter equals the track height, so both ends are
            // fully round.
            GraphicsPath GP = new GraphicsPath();
            if (radius == 0)
            {
                GP.AddRectangle(Rect);
            }
            else
            {
                // 設定圓角大小
                var diameter = radius * 2;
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
        /// components comes from InitializeComponent in the constructor and is released here before
        /// the base disposal.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

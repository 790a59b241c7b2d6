/*
 * Windows Forms button that paints its own rounded face: a vertical gradient built around a
 * working ARGB colour, a gloss band, inner and outer borders, and an optional image, bold title,
 * text and arrow. Mouse events move the control between leave, enter and down modes, each setting
 * the working colour, the border colour and which split line is drawn. A timer then steps the
 * working colour toward the enter or initial colour, repainting on each tick until the two match.
 * In split mode the face is divided into a main area and a strip SplitDistance pixels wide, and a
 * release in the strip opens the context menu. The window region is rebuilt from the same corner
 * geometry on handle creation and on every resize.
 */
using LanteFen.WinformComponents.Style;
using LanteFen.WinformComponents.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace LanteFen.WinformComponents
{
    #region 自定义的Button组件
    /// <summary>
    /// 自定义的Button组件
    /// </summary>
    public class ButtonEx : Button
    {
        /// <summary>
        /// When false, DrawBackground paints nothing. OnMouseEnter saves this value in
        /// _tempInitializeUI and forces it true, and LeaveRefresh restores it, so such a button
        /// shows its face only while hovered or pressed.
        /// </summary>
        private bool _initializeUI = true;
        private bool _tempInitializeUI = true;
        private Color _titleColor = Color.Black;
        private Color _initialColor = Color.FromArgb(186, 209, 240);
        private Color _mouseEnterColor = Color.FromArgb(255, 214, 78);
        private Color _mouseDownColor = Color.FromArgb(255, 128, 0);
        private Color _initialBorderColor = Color.FromArgb(152, 187, 213);
        private Color _mouseEnterBorderColor = Color.FromArgb(196, 177, 118);
        private Color _mouseDownBorderColor = Color.FromArgb(128, 64, 0);
        private ArcDirection _arcDirection = ArcDirection.All;
        /// <summary>
        /// Chooses the colour the timer fades toward, the split line colour, and whether the
        /// pressed inner border is drawn.
        /// </summary>
        private CurrentMode _currentMode = CurrentMode.MouseLeave;
        /// <summary>
        /// Largest per-tick change of one colour channel during a fade. Zero makes enter and leave
        /// jump straight to the target colour.
        /// </summary>
        private int _speciallySpeed = 20;
        /// <summary>
        /// Pointer position in client coordinates, captured on enter (X only), on move (split mode
        /// only) and on down. It decides which split section is highlighted and whether a release
        /// opens the menu.
        /// </summary>
        private int _tempX = 0;
        private int _tempY = 0;
        private ImageDirection _imageDirection = ImageDirection.Left;
        /// <summary>
        /// The offset and scaled image size are computed by DrawImage on each paint and read
        /// afterwards by DrawString, DrawText and the text placement. With no image they keep
        /// whatever values they last held, starting at zero.
        /// </summary>
        private int _offsetX = 0;
        private int _offsetY = 0;
        private int _imgHeight = 0;
        private int _imgWidth = 0;
        private int _imageDistance = 10;
        private int _splitDistance = 0;
        /// <summary>
        /// SetArc uses this value as the width and height of each rounded corner's arc box.
        /// </summary>
        private int _radius = 6;
        private string _buttonTitle;
        /// <summary>
        /// Caps the scaled image height (Left/Right) or width (Top/Bottom). A zero component leaves
        /// that dimension uncapped.
        /// </summary>
        private Size _imageSize = new Size(0, 0);
        /// <summary>
        /// Used only by a right-pointing arrow's menu. A Y of zero means the menu opens at the
        /// pointer instead.
        /// </summary>
        private Point _menuLocation = new Point(0, 0);
        private ArrowDirection _arrowDirection = ArrowDirection.None;
        private bool _keepPress = false;
        private bool _isPressed = false;
        private bool _showSplit = false;
        /// <summary>
        /// Colour of the outer border actually painted. It is set on creation, on every mouse
        /// transition, in LeaveRefresh and by the InitialColorRBorder setter.
        /// </summary>
        private Color _borderColor;
        /// <summary>
        /// True from enter, down or up until LeaveRefresh runs. It gates pointer tracking in
        /// OnMouseMove and the split highlight.
        /// </summary>
        private bool _mouseEnter = false;
        /// <summary>
        /// The fade timer. Only its Tick handler advances the working colour toward the target.
        /// </summary>
        private Timer _speciallyTimer = new Timer();
        /// <summary>
        /// Working colour channels. They form the middle gradient stop and the base that
        /// ChangeColor lightens, and the brightness of this colour picks the arrow colour.
        /// </summary>
        private int _tempA;
        private int _tempR;
        private int _tempG;
        private int _tempB;
        /// <summary>
        /// Per-tick step for each channel. It is recomputed on every tick, so these initial values
        /// are never used for a step.
        /// </summary>
        private int _stepR = 1;
        private int _stepG = 1;
        private int _stepB = 1;
        private int _stepA = 1;

        public ButtonEx()
        {
            // SupportsTransparentBackColor must be set before BackColor is set to Transparent
            // below, otherwise Windows Forms rejects the transparent colour. UserPaint lets
            // OnPaint draw the whole face, and ResizeRedraw repaints it after every size change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.BackColor = Color.Transparent;
            // A 5 ms interval. The visible fade speed therefore depends on both this interval and
            // SpeciallySpeed.
            _speciallyTimer.Interval = 5;
            _speciallyTimer.Tick += _speciallyTimer_Tick;
        }

        #region 公共变量
        #region Y属性
        /// <summary>
        /// 绘制椭圆的半径
        /// </summary>
        [Description("绘制椭圆的半径")]
        [DefaultValue(6)]
        [Category("Y属性")]
        public int Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                // Only the painted outline changes at once. The window region built in
                // OnCreateControl and OnSizeChanged keeps its previous corners until the next
                // resize.
                this.Refresh();
            }
        }
        
        /// <summary>
        /// 按钮标题
        /// </summary>
        [DefaultValue("")]
        [Category("Y属性")]
        [Description("按钮标题(仅当图片位置为左/右时生效)")]
        public string ButtonTitle
        {
            // DrawString draws the title in bold only for the Left and Right image directions, and
            // only when Text is non-empty.
            get { return _buttonTitle; }
            set
            {
                _buttonTitle = value;
                this.Refresh();
            }
        }
        
        /// <summary>
        /// 特殊菜单展开位置
        /// </summary>
        [Category("Y属性"), Description("展现菜单的位置")]
        public Point MenuLocation
        {
            get { return _menuLocation; }
            // No repaint is needed, because this value is read only when the mouse is released.
            set { _menuLocation = value; } 
        }
        /// <summary>
        /// 标题字体颜色
        /// </summary>
        [Description("标题颜色")]
        [Category("Y属性")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TitleColor
        {
            get { return _titleColor; }
            // No repaint here; the new colour appears on the next paint.
            set { _titleColor = value; }
        }
        /// <summary>
        /// 绘制分隔按钮的距离
        /// </summary>
        [Description("绘制分隔按钮位置")]
        [DefaultValue(0)]
        [Category("Y属性")]
        public int SplitDistance
        {
            get { return _splitDistance; }
            set { _splitDistance = value; this.Refresh(); }
        }
        /// <summary>
        /// 渐变速度
        /// </summary>
        [Description("渐变速度(该值越小渐变时间越快)")]
        [DefaultValue(20)]
        [Category("Y属性")]
        public int SpeciallySpeed
        {
            get { return _speciallySpeed; }
            // No repaint here. The value is read by OnMouseEnter, LeaveRefresh and each timer
            // tick.
            set { _speciallySpeed = value; }
        }
        /// <summary>
        /// 绘制椭圆的方向
        /// </summary>
        [Category("Y属性"), Description("绘制圆角的方位")]
        [DefaultValue(ArcDirection.All)]
        public ArcDirection ArcDirection
        {
            get { return _arcDirection; }
            set
            {
                _arcDirection = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 绘制图片的位置
        /// </summary>
        [Description("图片绘制方位")]
        [Category("Y属性")]
        [DefaultValue(ImageDirection.Left)]
        public ImageDirection ImageDirection
        {
            get { return _imageDirection; }
            set
            {
                _imageDirection = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 图片相对边框的间距
        /// </summary>
        [Description("图片相对边距")]
        [Category("Y属性")]
        [DefaultValue(10)]
        public int ImageDistance
        {
            // Margin between the image and the control edges on every side. DrawArrow also uses it
            // to inset the arrow from the right or bottom edge.
            get { return _imageDistance; }
            set
            {
                _imageDistance = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 图片的大小
        /// </summary>
        [Category("Y属性"), Description("图片大小")]
        public System.Drawing.Size ImageSize
        {
            get { return _imageSize; }
            set
            {
                _imageSize = value;
                this.Refresh();
            }
        }
        #endregion
        #region Y行为
        /// <summary>
        /// 是否绘制本组件为分割按钮类型
        /// </summary>
        [Category("Y行为"), DefaultValue(false), Description("是否绘制为分隔按钮")]
        public bool ShowSplit
        {
            get { return _showSplit; }
            set { _showSplit = value; this.Refresh(); }
        }
        /// <summary>
        /// 绘制箭头的方向
        /// </summary>
        [DefaultValue(ArrowDirection.None)]
        [Category("Y行为"), Description("绘制箭头的方向")]
        public ArrowDirection ArrowDirection
        {
            get { return _arrowDirection; }
            set
            {
                _arrowDirection = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 是否保持鼠标点击样式
        /// </summary>
        [Category("Y行为"), DefaultValue(false), Description("按钮被点击过后是否保持样式")]
        public bool KeepPress
        {
            get { return _keepPress; }
            // Read only in OnMouseUp and LeaveRefresh, so changing it does not repaint.
            set { _keepPress = value; }
        }
        /// <summary>
        /// 是否立即绘制界面
        /// </summary>
        [Category("Y行为"), Description("是否进行初始化绘制"), DefaultValue(true)]
        public bool InitializeUI
        {
            get { return _initializeUI; }
            set
            {
                _initializeUI = value;
                this.Refresh();
            }
        } 
        #endregion
        #region Y外观
        /// <summary>
        /// 鼠标没有操作时的颜色
        /// </summary>
        [Description("初始化颜色"), Category("Y外观")]
        public Color InitialColor
        {
            get { return _initialColor; }
            set
            {
                _initialColor = value;
                // Resetting the working colour makes the next paint show the new colour at once,
                // without a fade, even while the button is hovered.
                _tempA = _initialColor.A;
                _tempR = _initialColor.R;
                _tempG = _initialColor.G;
                _tempB = _initialColor.B;
                ColorHelper temp = new ColorHelper(_initialColor);
                // The border takes the face colour with its ColorHelper brightness set to 60 when
                // BC is below 50, or to 30 otherwise. Its alpha is 100, or 0 when this face colour
                // is fully transparent.
                if (temp.BC < 50)
                    temp.SetBrightness(60);
                else
                    temp.SetBrightness(30);
                if (_initialColor.A > 0)
                    _initialBorderColor = Color.FromArgb(100, temp.GetColor());
                else
                    _initialBorderColor = Color.FromArgb(0, temp.GetColor());
                this.Refresh();
            }
        }
        /// <summary>
        /// 鼠标悬浮时的颜色
        /// </summary>
        [Description("鼠标移进时颜色"), Category("Y外观")]
        public Color MouseEnterColor
        {
            get { return _mouseEnterColor; }
            set
            {
                _mouseEnterColor = value;
                ColorHelper temp = new ColorHelper(_mouseEnterColor);
                if (temp.BC < 50)
                    temp.SetBrightness(60);
                else
                    temp.SetBrightness(30);
                // Same brightness rule as InitialColor, but the alpha follows the current initial
                // border colour rather than this colour. The working colour is left untouched.
                if (_initialBorderColor.A > 0)
                    _mouseEnterBorderColor = Color.FromArgb(100, temp.GetColor());
                else
                    _mouseEnterBorderColor = Color.FromArgb(0, temp.GetColor());
                this.Refresh();
            }
        }
        /// <summary>
        /// 鼠标按下时的颜色
        /// </summary>
        [Description("鼠标按下时颜色"), Category("Y外观")]
        public Color MouseDownColor
        {
            get { return _mouseDownColor; }
            set
            {
                _mouseDownColor = value;
                ColorHelper temp = new ColorHelper(_mouseDownColor);
                if (temp.BC < 50)
                    temp.SetBrightness(60);
                else
                    temp.SetBrightness(30);
                // Like MouseEnterColor, the alpha comes from the initial border colour. An
                // explicit MouseDownColorRBorder set afterwards overrides the derived value.
                if (_initialBorderColor.A > 0)
                    _mouseDownBorderColor = Color.FromArgb(100, temp.GetColor());
                else
                    _mouseDownBorderColor = Color.FromArgb(0, temp.GetColor());
                this.Refresh();
            }
        }

        /// <summary>
        /// 鼠标没有操作时的边框颜色
        /// </summary>
        [Category("Y外观"), Description("初始边框颜色")]
        public Color InitialColorRBorder
        {
            get { return _initialBorderColor; }
            set
            {
                _initialBorderColor = value;
                // Also updates the live border, so the change shows at once even while the button
                // is hovered or pressed.
                _borderColor = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 鼠标悬浮时的边框颜色
        /// </summary>
        [Category("Y外观"), Description("鼠标移进时边框颜色")]
        public Color MouseEnterColorRBorder
        {
            get { return _mouseEnterBorderColor; }
            set
            {
                // The live border is not changed here; the value is picked up on the next
                // OnMouseEnter or OnMouseUp.
                _mouseEnterBorderColor = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 鼠标按下时的边框颜色
        /// </summary>
        [Description("鼠标按下时边框颜色"), Category("Y外观")]
        public Color MouseDownColorRBorder
        {
            get { return _mouseDownBorderColor; }
            set
            {
                _mouseDownBorderColor = value;
                this.Refresh();
            }
        } 
        #endregion
        #endregion


        #region 公共属性
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Text is painted by DrawString rather than by the base control, so every change
                // repaints.
                base.Text = value;
                this.Refresh();
            }
        }
        #endregion

        #region override方法
        /// <summary>
        /// 重写鼠标移动事件
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            // The position is tracked only while the pointer is over a split button. Each move
            // repaints, so the split highlight follows the pointer from one section to the other.
            if (_mouseEnter && _showSplit)
            {
                _tempX = this.PointToClient(Cursor.Position).X;
                _tempY = this.PointToClient(Cursor.Position).Y;
                this.Refresh();
            }
            base.OnMouseMove(mevent);
        }
        /// <summary>
        /// 重写尺寸改变事件
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // SetArc treats rec.Width and rec.Height as the right and bottom coordinates. For a
            // 100 by 30 control with radius 6, the arc boxes therefore start at x -1 and x 100,
            // and at y -1 and y 30.
            Rectangle rec = new Rectangle(new Point(-1, -1), new Size(this.Width + _radius, this.Height + _radius));
            Region oldRegion = this.Region;
            GraphicsPath graphicsPath = new GraphicsPath();
            SetArc(rec, graphicsPath);
            this.Region = new Region(graphicsPath);
            graphicsPath.Dispose();
            // The previous region is disposed only after the new one has replaced it, so the
            // control never refers to a disposed region.
            if (oldRegion != null)
                oldRegion.Dispose();
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// 鼠标移进时
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _borderColor = this.MouseEnterColorRBorder;
            // The caller's InitializeUI is saved so LeaveRefresh can restore it; forcing it true
            // makes hover visible even when initial painting is off.
            _tempInitializeUI = _initializeUI;
            _initializeUI = true;
            _currentMode = CurrentMode.MouseEnter;
            _tempX = this.PointToClient(Cursor.Position).X;
            _mouseEnter = true;
            // The enter fade does not touch alpha, so the working alpha jumps to 200 here. The
            // leave fade later steps it back to InitialColor.A.
            _tempA = 200;
            // With speed zero the channels are set to the target at once. The first timer tick
            // then finds them equal and stops the timer.
            if (_speciallySpeed == 0)
            {
                _tempR = _mouseEnterColor.R;
                _tempG = _mouseEnterColor.G;
                _tempB = _mouseEnterColor.B;
            }
            _speciallyTimer.Start();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Seeds the working colour and live border before the first paint, then builds the
            // same region as OnSizeChanged for the size at creation.
            _tempA = _initialColor.A;
            _tempR = _initialColor.R;
            _tempG = _initialColor.G;
            _tempB = _initialColor.B;
            this._borderColor = _initialBorderColor;
            Rectangle rec = new Rectangle(new Point(-1, -1), new Size(this.Width + _radius, this.Height + _radius));
            Region oldRegion = this.Region;
            GraphicsPath graphicsPath = new GraphicsPath();
            SetArc(rec, graphicsPath);
            this.Region = new Region(graphicsPath);
            graphicsPath.Dispose();
            if (oldRegion != null)
                oldRegion.Dispose();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            // Drawing order matters: the background goes first, DrawImage then sets the offsets
            // that DrawString uses for placement, and the arrow is drawn on top. The base OnPaint
            // is not called, so the stock button text and image are not drawn.
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.High;
            GraphicsPath graphicsPath = new GraphicsPath();
            Rectangle backRec = new Rectangle(new Point(0, 0), new Size(this.Width - 1, this.Height - 1));
            SetArc(backRec, graphicsPath);
            DrawBackground(g, graphicsPath);
            DrawImage(g);
            DrawString(g);
            DrawArrow(g);
            graphicsPath.Dispose();
        }
        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The shared leave logic also runs when a sibling KeepPress button is pressed.
            LeaveRefresh();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // The down colour is applied immediately with no fade, and the timer is not started
            // for this transition.
            this._tempR = MouseDownColor.R;
            this._tempG = MouseDownColor.G;
            this._tempB = MouseDownColor.B;
            _borderColor = this.MouseDownColorRBorder;
            _initializeUI = true;
            _currentMode = CurrentMode.MouseDown;
            _tempX = this.PointToClient(Cursor.Position).X;
            _tempY = this.PointToClient(Cursor.Position).Y;
            _mouseEnter = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Releasing returns the face instantly to the enter colour and border, whichever
            // branch below runs.
            this._tempR = MouseEnterColor.R;
            this._tempG = MouseEnterColor.G;
            this._tempB = MouseEnterColor.B;
            _borderColor = this.MouseEnterColorRBorder;
            _currentMode = CurrentMode.MouseEnter;
            _initializeUI = true;
            _mouseEnter = true;
            // A release in the strip _splitDistance wide at the right (image Left) or the bottom
            // (image Top) opens ContextMenuStrip at the pointer, or for a right arrow at MenuLocation
            // when its Y is set. It skips base.OnMouseUp, so no Click is raised and KeepPress is
            // not applied.
            if (_imageDirection == ImageDirection.Left && _tempX > this.Width - _splitDistance && _showSplit)
            {
                // Any other arrow direction shows no menu for a release in the strip.
                if (_arrowDirection == ArrowDirection.PointToDown)
                {
                    if (this.ContextMenuStrip != null)
                    {
                        // Opacity is reset to 1 before the menu is shown in both Left branches.
                        this.ContextMenuStrip.Opacity = 1;
                        this.ContextMenuStrip.Show(this, mevent.X, mevent.Y);
                    }
                }
                else
                     if (_arrowDirection == ArrowDirection.PointToRight)
                {
                    if (this.ContextMenuStrip != null)
                    {
                        this.ContextMenuStrip.Opacity = 1;
                        if (_menuLocation.Y == 0)
                            this.ContextMenuStrip.Show(this, mevent.X, mevent.Y);
                        else
                            this.ContextMenuStrip.Show(this, _menuLocation);
                    }
                }
            }
            else if (_imageDirection == ImageDirection.Top && _tempY > this.Height - _splitDistance && _showSplit)
            {
                // The Top split opens its menu only for a down arrow, and there Opacity is left
                // unchanged.
                if (_arrowDirection == ArrowDirection.PointToDown)
                {
                    if (this.ContextMenuStrip != null)
                        this.ContextMenuStrip.Show(this, mevent.X, mevent.Y);
                }
            }
            else
            {
                base.OnMouseUp(mevent);
                // KeepPress acts like a radio group: this button stays pressed and every other
                // ButtonEx with the same parent is released and faded back. Siblings are matched
                // by exact type.
                if (_keepPress)
                {
                    _isPressed = true;
                    // Any exception is swallowed, for example when Parent is null. In that case
                    // _isPressed stays set and no sibling is released.
                    try
                    {
                        foreach (Control con in this.Parent.Controls)
                        {
                            if (typeof(ButtonEx) == con.GetType() && con != this)
                            {
                                (con as ButtonEx)._isPressed = false;
                                (con as ButtonEx).LeaveRefresh();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //忽略异常
                    }
                }
            }
        }
        #endregion
        #region 绘制方法
        private void DrawImage(Graphics g)
        {
            if (this.Image != null)
            {
                // Both offsets start at ImageDistance. The Top and Bottom cases below overwrite
                // _offsetX to centre the image horizontally.
                _offsetY = _imageDistance;
                _offsetX = _imageDistance;
                if (_imageDirection == ImageDirection.Left || _imageDirection == ImageDirection.Right)
                {
                    _imgHeight = this.Height - _offsetY * 2;
                    if (_imgHeight > _imageSize.Height && _imageSize.Height != 0)
                        _imgHeight = _imageSize.Height;
                    // Aspect ratio is kept. With Height 40, ImageDistance 10 and a 32 by 16 image,
                    // the height is 20 and the width is 20 / 16 × 32 = 40.
                    _imgWidth = (int)(Convert.ToDouble(_imgHeight) / Image.Height * Image.Width);
                }
                else if (_imageDirection == ImageDirection.Top || _imageDirection == ImageDirection.Bottom)
                {
                    _imgWidth = this.Width - _offsetX * 2;
                    if (_imgWidth > _imageSize.Width && _imageSize.Width != 0)
                        _imgWidth = _imageSize.Width;
                    // Mirrors the case above: the width fills the control minus two margins,
                    // capped by ImageSize.Width, and the height follows the image ratio.
                    _imgHeight = (int)(Convert.ToDouble(_imgWidth) / Image.Width * Image.Height);
                }
                switch (_imageDirection)
                {
                    case ImageDirection.Left:
                        g.DrawImage(Image, new Rectangle(_offsetX, _offsetY, _imgWidth, _imgHeight));
                        break;
                    case ImageDirection.Right:
                        // The image sits ImageDistance from the right edge, while _offsetX stays
                        // at ImageDistance. DrawString relies on that value to place the title on
                        // the left.
                        g.DrawImage(Image, new Rectangle(Width - _imgWidth - _offsetX, _offsetY, _imgWidth, _imgHeight));
                        break;
                    case ImageDirection.Top:
                        _offsetX = this.Width / 2 - _imgWidth / 2;
                        g.DrawImage(Image, new Rectangle(_offsetX, _offsetY, _imgWidth, _imgHeight));
                        break;
                    case ImageDirection.Bottom:
                        _offsetX = this.Width / 2 - _imgWidth / 2;
                        g.DrawImage(Image, new Rectangle(_offsetX, Height - _imgHeight - _offsetY, _imgWidth, _imgHeight));
                        break;
                }
            }
        }
        private void DrawString(Graphics g)
        {
            // A disabled button draws both its title and its text in gray, ignoring TitleColor and
            // ForeColor.
            Color titleColor = this.Enabled ? _titleColor : Color.Gray;
            Color foreColor = this.Enabled ? this.ForeColor : Color.Gray;
            // Nothing is drawn without Text, not even ButtonTitle.
            if(!string.IsNullOrEmpty(Text))
            {
                // The height of the whole Text is measured once. Half of it lifts the title above
                // centre, but only in the Right case.
                int height = (int)g.MeasureString(Text, this.Font).Height;

                Font titleFont = new Font(this.Font, FontStyle.Bold);
                SolidBrush titleBrush = new SolidBrush(titleColor);
                SolidBrush foreBrush = new SolidBrush(foreColor);
                int titleOffset = 0;
                if (!string.IsNullOrEmpty(_buttonTitle))
                    titleOffset = height / 2;

                switch (_imageDirection)
                {
                    case ImageDirection.Left:
                        if (!string.IsNullOrEmpty(_buttonTitle))
                            g.DrawString(_buttonTitle, titleFont, titleBrush, new PointF(_offsetX + _imgWidth + 4, Font.Size / 2));
                        // DrawText works out its own position from UseMnemonic, the image offsets
                        // and the control size.
                        DrawText( g , Text, foreColor, this.Font, foreBrush, new PointF(_offsetX + _imgWidth + 4, Height / 2 - Font.Size + 1));
                        break;
                    case ImageDirection.Right:
                        if (!string.IsNullOrEmpty(_buttonTitle))
                            g.DrawString(_buttonTitle, titleFont, titleBrush, new PointF(_offsetX, Height / 2 - Font.Size + 1- titleOffset));
                        DrawText(g, Text, foreColor, this.Font, foreBrush, new PointF(_offsetX + _imgWidth + 4, Height / 2 - Font.Size + 1));
                        break;
                    case ImageDirection.Top:
                        DrawText(g, Text, foreColor, this.Font, foreBrush, new PointF(_offsetX + _imgWidth + 4, Height / 2 - Font.Size + 1));
                        break;
                    case ImageDirection.Bottom:
                        DrawText(g, Text, foreColor, this.Font, foreBrush, new PointF(_offsetX + _imgWidth + 4, Height / 2 - Font.Size + 1));
                        break;
                }
                titleFont.Dispose();
                titleBrush.Dispose();
                foreBrush.Dispose();
            }
        }

        private void DrawText(Graphics g ,string text, Color foreColor, Font font, Brush brush, PointF pointf)
        {
            string[] strText = null;
            if (this.UseMnemonic)
                strText = text.Replace("&" , string.Empty).Replace("\\n" , "\n").Split( '\n');
            else
                strText = text.Replace("\\n" , "\n").Split( '\n');
            // Size is measured on the original Text, including ampersands and backslash-n
            // sequences, so the centring below treats all lines as one string.
            int width = (int)g.MeasureString(Text, this.Font).Width;
            int height = (int)g.MeasureString(Text, this.Font).Height;
            // Centred placement for mnemonics, using integer division. Width 100 with text 40
            // pixels wide gives a left edge of 30.
            float left = (this.Width - width) /2 ;
            float top = (this.Height - height) / 2 + 1;
            if (!this.UseMnemonic)
            {
                // Without mnemonics the text starts 4 pixels right of the image. With Height 30
                // and Font.Size 9 the first line's top is 15 − 9 + 1 = 7.
                left = _offsetX + _imgWidth + 4;
                top =   this.Height / 2 - this.Font.Size + 1;
            }
            Font underlineFont = new Font(this.Font, FontStyle.Underline);
            foreach (string s in strText)
            {
                if(!this.UseMnemonic)
                    g.DrawString(s, this.Font, brush, new PointF(left, top) , StringFormat.GenericTypographic);
                else
                {
                    float tempWidth = left;
                    foreach (char c in s)
                    {
                        if (this.UseMnemonic)
                            g.DrawString(Convert.ToString(c), text.Contains("&" + c) ? underlineFont : this.Font, brush, new PointF(tempWidth, top));
                        else
                            g.DrawString(Convert.ToString(c), this.Font, brush, new PointF(tempWidth, top));
                        // The x advance uses the regular font's measured width for each character,
                        // with the default format that adds padding around each glyph.
                        tempWidth += g.MeasureString(Convert.ToString(c), this.Font).Width;
                    }
                       
                }
                // Lines advance by the font size plus 3. With Font.Size 9, successive tops are 7,
                // 19, 31 and so on.
                top += Font.Size +3;
            }
            underlineFont.Dispose();
        }

        /// <summary>
        /// Picks the arrow colour against the working face colour: a near-black arrow when the face
        /// is bright and a light one otherwise.
        /// </summary>
        private void DrawArrow(Graphics g)
        {
            // Scale factor for the arrow geometry. At 1, i / 2 is 0 under integer division.
            int i = 1;
            // Brightness is judged on the working colour, so the arrow colour can switch mid-fade.
            ColorHelper bcolor = new ColorHelper(Color.FromArgb(_tempR, _tempG, _tempB));
            ColorHelper fcolor = new ColorHelper(this.ForeColor);
            if (bcolor.GetBrightness() > 50)
            {
                fcolor.BC = 1;
                fcolor.SC = 80;
            }
            else
            {
                fcolor.BC = 99;
                fcolor.SC = 20;
            }
            Color c = fcolor.GetColor();
            Point[] p;
            switch (_arrowDirection)
            {
                case ArrowDirection.PointToDown:
                    if (_imageDirection == ImageDirection.Left)
                    {
                        p = new Point[3];
                        // A 6-pixel-wide triangle ImageDistance from the right edge. With Width
                        // 100, Height 30 and distance 10, its points are (82,15), (88,15) and
                        // (85,17).
                        p[0] = new Point(Width - 8 * i - _imageDistance, Height / 2 - i / 2);
                        p[1] = new Point(Width - 2 * i - _imageDistance, Height / 2 - i / 2);
                        p[2] = new Point(Width - 5 * i - _imageDistance, Height / 2 + i * 2);
                        g.FillPolygon(new SolidBrush(c), p);
                    }
                    else if(_imageDirection == ImageDirection.Top)
                    {
                        p = new Point[3];
                        // Sits just above the bottom margin, near the horizontal centre, shifted
                        // left by ImageDistance.
                        p[0] = new Point(Width / 2 + 8 * i - _imageDistance, Height - _imageDistance - 5 * i);
                        p[1] = new Point(Width / 2 + 2 * i - _imageDistance, Height - _imageDistance - 5 * i);
                        p[2] = new Point(Width / 2 + 5 * i - _imageDistance, Height - _imageDistance - 2 * i);
                        g.FillPolygon(new SolidBrush(c), p);
                    }
                    break;
                case ArrowDirection.PointToRight:
                    if(_imageDirection == ImageDirection.Left)
                    {
                        // Placed past the split line. With Width 100, SplitDistance 30 and
                        // ImageDistance 10, offsetX is 90 and, for Height 30, the triangle is
                        // (94,11), (98,15), (94,19).
                        int offsetX = Width - _splitDistance + 2 * _imageDistance;
                        p = new Point[3];
                        p[0] = new Point(offsetX + 4, this.Height / 2 - 4 * i);
                        p[1] = new Point(offsetX + 4 +4 * i, this.Height / 2);
                        p[2] = new Point(offsetX + 4, this.Height / 2 + 4 * i);
                        g.FillPolygon(new SolidBrush(c), p);
                    }
                    // The Right and Bottom image directions draw no arrow.
                    break;
            }
        }

        /// <summary>
        /// Lightens the working colour by the given amounts, clamping each channel at 255. Working
        /// (200,186,209,240) plus (0,35,24,9) gives (200,221,233,249).
        /// </summary>
        private Color ChangeColor(int a, int r, int g, int b)
        {
            if(a + this._tempA > 255)
                a = 255;
            else
                a = a + this._tempA;
            if (r + this._tempR > 255)
                r = 255;
            else
                r = r + this._tempR;
            if (g + this._tempG > 255)
                g = 255;
            else
                g = g + this._tempG;
            if (b + this._tempB > 255)
                b = 255;
            else
                b = b + this._tempB;
            return Color.FromArgb(a, r, g, b);
        }
        private void DrawBackground(Graphics g , GraphicsPath graphicsPath)
        {
            // With InitializeUI false, nothing of the face, borders or split is painted, only the
            // image, text and arrow.
            if (_initializeUI == true)
            {
                LinearGradientBrush linearGradientBack;
                Rectangle backRec = new Rectangle(new Point(0, 0), new Size(this.Width - 1, this.Height - 1));
                graphicsPath = new GraphicsPath();
                SetArc(backRec, graphicsPath);
                // The transparent end colours are replaced by the InterpolationColors set below.
                linearGradientBack = new LinearGradientBrush(backRec,
                         Color.Transparent, Color.Transparent, LinearGradientMode.Vertical);
                // Stops at 0, 0.3, 0.35 and 1: lighter shades at the top, the exact working colour
                // from 35 percent, and a different lighter shade at the bottom.
                float[] relativeIntensities = { 0f, 0.3f , 0.35f, 1f };
                Color[] relativeColors = {
                    ChangeColor(0, 35, 24, 9)  ,ChangeColor(0, 13, 8, 3),Color.FromArgb(_tempA
                    , _tempR, _tempG, _tempB),ChangeColor(0,28,29,14) };
                ColorBlend colorBlend = new ColorBlend();
                colorBlend.Colors = relativeColors;
                colorBlend.Positions = relativeIntensities;
                linearGradientBack.InterpolationColors = colorBlend;

                g.FillPath(linearGradientBack, graphicsPath);

                graphicsPath.Dispose();
                backRec = new Rectangle(new Point(0, 0), new Size(this.Width, this.Height / 3));
                graphicsPath = new GraphicsPath();
                var tempRadius = _radius;
                // SetArc reads the _radius field, so the band is drawn one step less rounded by
                // changing the field and restoring it right after.
                _radius -= 1;
                SetArc(backRec, graphicsPath);
                // The white gloss over the top third, and the light inner border below, are
                // skipped for faces with working alpha 80 or less.
                if (_tempA > 80)
                    g.FillPath(new SolidBrush(Color.FromArgb(60, 255, 255, 255)), graphicsPath);
                _radius = tempRadius;
                graphicsPath.Dispose();

                //绘制分割线
                if (_showSplit && _mouseEnter)
                    DrawSplit(g);
                //绘制Button的边框
                if (_currentMode == CurrentMode.MouseDown)
                {
                    // Pressed look: a 2-pixel dark inner border. Its rectangle is full Height
                    // tall, so its bottom edge reaches the control edge.
                    backRec = new Rectangle(new Point(1, 1), new Size(this.Width - 2, this.Height));
                    graphicsPath = new GraphicsPath();
                    SetArc(backRec, graphicsPath);
                    g.DrawPath(new Pen((Color.FromArgb(50, 20, 20, 20)), 2), graphicsPath);
                }
                else
                {
                    backRec = new Rectangle(new Point(1, 1), new Size(this.Width - 2, this.Height - 1));
                    graphicsPath = new GraphicsPath();
                    SetArc(backRec, graphicsPath);
                    if (_tempA > 80)
                        g.DrawPath(new Pen(Color.FromArgb(100, 250, 250, 250), 2.5F), graphicsPath);
                }
                if (_showSplit == true)
                {
                    //绘制分割线
                    if (_imageDirection == ImageDirection.Top)
                    {
                        // The line colour follows the mode's border colour. In MouseLeave mode no
                        // split line is drawn, even with ShowSplit on.
                        switch (_currentMode)
                        {
                            case CurrentMode.MouseEnter:
                                g.DrawLine(new Pen(_mouseEnterBorderColor), new Point(1, this.Height - _splitDistance), new Point(this.Width - 1, this.Height - _splitDistance));
                                break;
                            case CurrentMode.MouseDown:
                                g.DrawLine(new Pen(_mouseDownBorderColor), new Point(1, this.Height - _splitDistance), new Point(this.Width - 1, this.Height - _splitDistance));
                                break;
                        }
                    }
                    else if (_imageDirection == ImageDirection.Left)
                    {
                        switch (_currentMode)
                        {
                            case CurrentMode.MouseEnter:
                                g.DrawLine(new Pen(_mouseEnterBorderColor), new Point(Width - _splitDistance, 0), new Point(Width - _splitDistance, this.Height));
                                break;
                            case CurrentMode.MouseDown:
                                g.DrawLine(new Pen(_mouseDownBorderColor), new Point(Width - _splitDistance, 0), new Point(Width - _splitDistance, this.Height));
                                break;
                        }
                    }
                }
                graphicsPath.Dispose();
                backRec = new Rectangle(new Point(0, 0), new Size(this.Width - 1, this.Height - 1));
                graphicsPath = new GraphicsPath();
                SetArc(backRec, graphicsPath);
                // The outer border is drawn last, in the live border colour, so it sits above the
                // gloss, split and inner borders.
                g.DrawPath(new Pen(_borderColor, .9f), graphicsPath);

                graphicsPath.Dispose();
                linearGradientBack.Dispose();
            }

        }
        private void SetArc(Rectangle rec, GraphicsPath graphicsPath)
        {
            // Each corner gets an arc box of _radius when rounded, or 1 for an effectively square
            // corner. Enum values not listed keep all four corners at 1.
            int arcX = 1;
            int arcX1 = 1;
            int arcY = 1;
            int arcY1 = 1;
            switch (_arcDirection)
            {
                case ArcDirection.All:
                    arcX = _radius;
                    arcY = _radius;
                    arcX1 = _radius;
                    arcY1 = _radius;
                    break;
                case ArcDirection.Right:
                    arcX = 1;
                    arcX1 = _radius;
                    arcY = 1;
                    arcY1 = _radius;
                    break;
                case ArcDirection.Left:
                    arcX = _radius;
                    arcX1 = 1;
                    arcY = _radius;
                    arcY1 = 1;
                    break;
                case ArcDirection.Bottom:
                    arcX = 1;
                    arcX1 = 1;
                    arcY = _radius;
                    arcY1 = _radius;
                    break;
                case ArcDirection.Top:
                    arcX = _radius;
                    arcX1 = _radius;
                    arcY = 1;
                    arcY1 = 1;
                    break;
            }
            // Corners run top-left (arcX), top-right (arcX1), bottom-right (arcY1), bottom-left
            // (arcY). Right and bottom arcs are placed from rec.Width and rec.Height, not from
            // rec.X + Width.
            graphicsPath.AddArc(rec.X, rec.Y, arcX, arcX, 180, 90);
            // For rec (0,0,99,29) with radius 6 and All, the arc boxes start at (0,0), (93,0),
            // (93,23) and (0,23).
            graphicsPath.AddArc(rec.Width - arcX1, rec.Y, arcX1, arcX1, 270, 90);
            graphicsPath.AddArc(rec.Width - arcY1, rec.Height - arcY1, arcY1, arcY1, 0, 90);
            graphicsPath.AddArc(rec.X, rec.Height - arcY, arcY, arcY, 90, 90);
            graphicsPath.CloseFigure();
        }

        private void DrawSplit(Graphics g)
        {
            // The highlight uses white at alpha 200, drawn with corner size 4.
            Color cl = Color.FromArgb(200, 255, 255, 255);
            var splitX = this.Width - _splitDistance;
            var splitY = this.Height - _splitDistance;

            SolidBrush brush = new SolidBrush(cl);
            if (_imageDirection == ImageDirection.Left)
            {
                // The section not under the pointer is filled: pointer in the main area fills the
                // strip, pointer in the strip fills the main area.
                if (_tempX < this.Width - _splitDistance && _mouseEnter)
                {
                    // Because SetArc uses Width as the right coordinate, this strip spans x =
                    // split + 1 to Width − 2. With Width 100 and SplitDistance 30, that is 71 to
                    // 98.
                    Rectangle mainRec = new Rectangle(new Point(splitX + 1, 1), new Size(this.Width - 2, this.Height - 1));
                    GraphicsPath graphicsPath = new GraphicsPath();
                    var tempRadius = _radius;
                    _radius = 4;
                    SetArc(mainRec, graphicsPath);
                    _radius = tempRadius;
                    g.FillPath(brush, graphicsPath);
                }
                else if (_mouseEnter)
                {
                    // With the same numbers the main area spans x = 1 to 69, ending just before
                    // the split line at 70.
                    Rectangle mainRec = new Rectangle(new Point(1, 1), new Size(Width - _splitDistance - 1, this.Height - 1));
                    GraphicsPath graphicsPath = new GraphicsPath();
                    var tempRadius = _radius;
                    _radius = 4;
                    SetArc(mainRec, graphicsPath);
                    _radius = tempRadius;
                    g.FillPath(brush, graphicsPath);
                }
            }
            else if (_imageDirection == ImageDirection.Top)
            {
                if (_tempY < this.Height - _splitDistance && _mouseEnter)
                {
                    // Vertical counterpart: the strip runs from splitY + 1 down to Height − 1.
                    Rectangle mainRec = new Rectangle(new Point(1, splitY + 1), new Size(this.Width - 1, this.Height - 1));
                    GraphicsPath graphicsPath = new GraphicsPath();
                    var tempRadius = _radius;
                    _radius = 4;
                    SetArc(mainRec, graphicsPath);
                    _radius = tempRadius;
                    g.FillPath(brush, graphicsPath);
                }
                else if (_mouseEnter)
                {
                    Rectangle mainRec = new Rectangle(new Point(1, 1), new Size(this.Width - 1, this.Height - _splitDistance - 1));
                    GraphicsPath graphicsPath = new GraphicsPath();
                    var tempRadius = _radius;
                    _radius = 4;
                    SetArc(mainRec, graphicsPath);
                    _radius = tempRadius;
                    g.FillPath(brush, graphicsPath);
                }
            }
        }
        #endregion
        #region 内部方法
        private void LeaveRefresh()
        {
            // Equivalent to "not kept pressed". A KeepPress button that is pressed skips
            // everything and keeps its down colour and border.
            if (!_keepPress || (_keepPress && !_isPressed))
            {
                _borderColor = this.InitialColorRBorder;
                // Restores the InitializeUI value saved in OnMouseEnter.
                _initializeUI = _tempInitializeUI;
                _currentMode = CurrentMode.MouseLeave;
                _mouseEnter = false;
                // With speed zero, alpha is not reset here, so it stays at the 200 set on enter.
                if (_speciallySpeed == 0)
                {
                    _tempR = _initialColor.R;
                    _tempG = _initialColor.G;
                    _tempB = _initialColor.B;
                    this.Refresh();
                }
                else
                {

                    // Stopping before starting restarts the interval, so the first leave step
                    // comes a full tick later even if an enter fade was running.
                    _speciallyTimer.Stop();
                    _speciallyTimer.Start();
                }
            }
        }

       
        
        #endregion

        public void RefreshStyle(ButtonStyle buttonStyle)
        {
            // Setting InitialColor also resets the working colour, so a hovered button shows the
            // initial face until the next mouse event.
            this.InitialColor = buttonStyle.InitialBackColor;
            this.InitialColorRBorder = buttonStyle.InitialBorderColor;
            this.MouseDownColor = buttonStyle.MouseDownBackColor;
            this.MouseDownColorRBorder = buttonStyle.MouseDownBorderColor;
            this.MouseEnterColor =   buttonStyle.MouseEnterBackColor;
            this.MouseEnterColorRBorder = buttonStyle.MouseEnterBorderColor;
            this.TitleColor = buttonStyle.TitleColor;
            this.ForeColor = buttonStyle.ForeColor;
        }
        private void _speciallyTimer_Tick(object sender, EventArgs e)
        {
            switch (_currentMode)
            {
                case CurrentMode.MouseEnter:
                    // In enter mode a channel moves by SpeciallySpeed while more than that away,
                    // then by 1, so it never overshoots. With speed 20, R goes 186, 206, 226, 246,
                    // then 247 up to 255.
                    if (Math.Abs(this.MouseEnterColor.R - this._tempR) > _speciallySpeed)
                        _stepR = _speciallySpeed;
                    else
                        _stepR = 1;
                    if (Math.Abs(this.MouseEnterColor.G - this._tempG) > _speciallySpeed)
                        _stepG = _speciallySpeed;
                    else
                        _stepG = 1;
                    if (Math.Abs(this.MouseEnterColor.B - this._tempB) > _speciallySpeed)
                        _stepB = _speciallySpeed;
                    else
                        _stepB = 1;
                    if (MouseEnterColor.R < this._tempR)
                        _tempR -= _stepR;
                    else if (MouseEnterColor.R > this._tempR)
                        _tempR += _stepR;
                    if (MouseEnterColor.G < this._tempG)
                        _tempG -= _stepG;
                    else if (MouseEnterColor.G > this._tempG)
                        _tempG += _stepG;
                    if (MouseEnterColor.B < this._tempB)
                        _tempB -= _stepB;
                    else if (MouseEnterColor.B > this._tempB)
                        _tempB += _stepB;
                    // Alpha is not faded here, so only the three colour channels are compared, by
                    // value, which also lets a named or translucent MouseEnterColor stop the timer.
                    if (Color.FromArgb(255, MouseEnterColor).ToArgb() == Color.FromArgb(this._tempR, this._tempG, this._tempB).ToArgb())
                        _speciallyTimer.Stop();
                    else
                        this.Refresh();
                    break;
                case CurrentMode.MouseLeave:
                    // Leave mode uses "less than", so a difference exactly equal to the speed
                    // still takes one full step. Alpha fades too: from 200 toward 255 it goes 220,
                    // 240, then 1 per tick.
                    if (Math.Abs(this.InitialColor.R - this._tempR) < _speciallySpeed)
                        _stepR = 1;
                    else
                        _stepR = _speciallySpeed;
                    if (Math.Abs(this.InitialColor.G - this._tempG) < _speciallySpeed)
                        _stepG = 1;
                    else
                        _stepG = _speciallySpeed;
                    if (Math.Abs(this.InitialColor.B - this._tempB) < _speciallySpeed)
                        _stepB = 1;
                    else
                        _stepB = _speciallySpeed;
                    if (Math.Abs(this.InitialColor.A - this._tempA) < _speciallySpeed)
                        _stepA = 1;
                    else
                        _stepA = _speciallySpeed;
                    if (InitialColor.R < this._tempR)
                        _tempR -= _stepR;
                    else if (InitialColor.R > this._tempR)
                        _tempR += _stepR;
                    if (InitialColor.G < this._tempG)
                        _tempG -= _stepG;
                    else if (InitialColor.G > this._tempG)
                        _tempG += _stepG;
                    if (InitialColor.B < this._tempB)
                        _tempB -= _stepB;
                    else if (InitialColor.B > this._tempB)
                        _tempB += _stepB;

                    if (InitialColor.A < this._tempA)
                        _tempA -= _stepA;
                    else if (InitialColor.A > this._tempA)
                        _tempA += _stepA;

                    // This comparison includes alpha, so the timer stops only when all four
                    // channels equal InitialColor.
                    if (InitialColor.ToArgb() == Color.FromArgb(this._tempA, this._tempR, this._tempG, this._tempB).ToArgb())
                        _speciallyTimer.Stop();
                    else
                        this.Refresh();
                    break;
                default:
                    // In MouseDown mode a running timer is not stopped. It keeps repainting until
                    // a later mouse event changes the mode.
                    this.Refresh();
                    break;
            }
        }
    }
    #endregion
}

/*
 * Shows a pannable, zoomable and rotatable view of an image by copying a rectangle of the source
 * picture, Camera, onto a canvas bitmap that the base PictureBox displays. Assigning Image keeps
 * the picture as OriginalImage, resets Camera to a 1:1 view from the top-left corner, and creates
 * a blank canvas of the same size with its own Graphics. Mouse dragging, the wheel, Zoom, AutoZoom
 * and the rotate methods change Camera (and, for rotation, both bitmaps) and then call UpdateImage
 * to redraw. Resizing the control resets Camera, so any zoom or pan is lost. Save writes
 * OriginalImage, not the canvas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Core.Common;

namespace SelnoDex.Core.Controls
{
    public class PictureBoxEx : PictureBox
    {
        /// <summary>
        /// Pointer position in client pixels at mouse-down or at the last drag step; each move pans
        /// by the difference from it.
        /// </summary>
        private int _oldX;
        private int _oldY;
        /// <summary>
        /// Set by a press of any mouse button and cleared on release.
        /// </summary>
        private bool _isDraging;

        #region 自定义属性

        public Image OriginalImage { get; set; }

        /// <summary>
        /// Rectangle of OriginalImage, in its pixels, that is stretched over the control's Width by
        /// Height; a rectangle smaller than the control means the picture is magnified.
        /// </summary>
        public RectangleF Camera { get; set; }

        public float MinFactor { get; set; }

        public float MaxFactor { get; set; }

        public Graphics Graphics { get; private set; }

        public float Factor { get; private set; } = 1f; // 缩放因子
        
        #endregion

        #region 重写事件

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _isDraging = true;
            _oldX = e.X;
            _oldY = e.Y;
            Cursor = Cursors.SizeAll;              
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {              
            if (_isDraging)
            {
                // Screen movement is scaled to image pixels and subtracted, so the picture follows
                // the pointer: with Camera.Width 800 on a 400-wide control, a 10 px drag to the
                // right moves Camera.X left by 20.
                var px = Camera.X - (e.X - _oldX) * Camera.Width / Width;
                var py = Camera.Y - (e.Y - _oldY) * Camera.Height / Height;
                Camera = new RectangleF(px, py, Camera.Width, Camera.Height);

                _oldX = e.X;
                _oldY = e.Y;

                UpdateImage();
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isDraging = false;
            Cursor = Cursors.Default;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One wheel notch up (Delta 120) gives f = -1, which shrinks Camera by ZoomRatio and
            // magnifies; because of integer division, deltas under 120 give 0.
            Zoom(-e.Delta / 120, e.X, e.Y);
            base.OnMouseWheel(e);
        }

        protected void UpdateImage()
        {
            if (Graphics == null || OriginalImage == null) return;
            // The background fill comes first, so parts of the view that fall outside the source
            // picture show BackColor instead of the previous frame.
            Graphics.FillRectangle(new SolidBrush(BackColor), 0, 0, Width, Height);
            var disRegion = new RectangleF(0, 0, Width, Height);
            Graphics.DrawImage(OriginalImage, disRegion, Camera, GraphicsUnit.Pixel);
            Refresh();
        }

        public void Zoom(float f, float x, float y)
        {
            float px = Camera.X;
            float py = Camera.Y;
            float width = Camera.Width;
            float height = Camera.Height;
            float w = Width;
            float h = Height;

            var ratio = width / w;
            // ratio is image pixels per screen pixel; zooming in stops once it falls below 0.2
            // (over 5x magnification), and zooming out stops once it exceeds 10.
            if (ratio < .2 && f < 0 || ratio > 10 && f > 0)
                return;

            f = (float)Math.Pow(ZoomRatio, f);
            // Offsetting by x*(1-f)*width/w keeps the image point under (x, y) fixed: at 1:1 on a
            // 400-wide control with x = 100 and f = 1/1.2, Camera.X grows by about 16.7 and Width
            // drops to about 333.
            Camera = new RectangleF(px + x * (1 - f) * width / w, py + y * (1 - f) * height / h, width * f, height * f);

            UpdateImage();
        }

        public void Zoom(float f)
        {
            //确定当前左上角坐标、宽度、高度
            float px = Camera.X;
            float py = Camera.Y;
            float width = Camera.Width;
            float height = Camera.Height;
            float w = Width;

            //确定缩放比率
            var ratio = width / w;
            if (ratio < .2 && f < 0 || ratio > 10 && f > 0)
                return;

            //通过改变左上角坐标和宽度、高度实现缩放
            f = (float)Math.Pow(ZoomRatio, f);
            // Same as the pointer form with the point set to the Camera centre, so the middle of
            // the view stays put.
            Camera = new RectangleF(px + width / 2f * (1f - f), py + height / 2f * (1f - f), width * f, height * f);

            UpdateImage();
        }

        /// <summary>
        /// 自动缩放，所有图像适应控件大小
        /// </summary>
        public void AutoZoom()
        {
            //确定原图像大小和像素控件大小
            float fIH = Image.Width;
            float fIV = Image.Height;
            float fPH = Width;
            float fPV = Height;

            //确定缩放比率
            float fZoom = Math.Max(fIH / fPH, fIV / fPV);
            // The larger ratio makes the whole picture fit, and the other axis is centred with a
            // negative offset: an 800x400 image on a 400x400 control gives Camera (0, -200, 800,
            // 800).
            bool useH = (fIH / fPH > fIV / fPV);
            float fLeft = useH ? 0 : (fIH - fPH * fZoom) / 2f;
            float fTop = useH ? (fIV - fPV * fZoom) / 2f : 0;

            //通过改变左上角坐标和宽度、高度实现缩放
            Camera = new RectangleF(fLeft, fTop, fZoom * fPH, fZoom * fPV);
            UpdateImage();
        }

        public void RotateToLeft()
        {
            //确定当前左上角坐标、宽度、高度
            float px = Camera.X;
            float py = Camera.Y;
            float width = Camera.Width;
            float height = Camera.Height;
            // Turning the picture 270° clockwise moves a point (x, y) to (y, iw - x); mapping the
            // view centre the same way keeps the same content in view, and the size stays as it is
            // because the control itself does not turn.
            float iw = OriginalImage.Width;

            //坐标旋转270度（顺时针）
            Camera = new RectangleF(py + height / 2f - width / 2f, iw - px - width / 2f - height / 2f, width, height);
            var type = RotateFlipType.Rotate270FlipNone;
            this.Image.RotateFlip(type);
            this.OriginalImage.RotateFlip(type);
            UpdateImage();
        }

        public void RotateToRight()
        {
            //确定当前左上角坐标、宽度、高度
            float px = Camera.X;
            float py = Camera.Y;
            float width = Camera.Width;
            float height = Camera.Height;
            // A 90° clockwise turn moves (x, y) to (ih - y, x); the Camera centre is mapped the
            // same way so the view stays on the same content.
            float ih = OriginalImage.Height;

            //坐标旋转90度（顺时针）
            Camera = new RectangleF(ih - py - height / 2f - width / 2f, px + width / 2f - height / 2f, width, height);
            var type = RotateFlipType.Rotate90FlipNone;
            this.Image.RotateFlip(type);
            this.OriginalImage.RotateFlip(type);
            UpdateImage();
        }
        
        /// <summary>
        /// 保存旋转后的图片 
        /// </summary>
        /// <param name="path">路径</param>
        public Image Save(string path)
        {
            // PictureBoxEx 的 Image 属性是旋转后的，只是为了展示
            // 真实的记录存储的是 OriginalImage
            this.OriginalImage.Save(ToAbsolutePath(path), System.Drawing.Imaging.ImageFormat.Jpeg);

            // The picture is written as JPEG, and a separate copy is returned, so later rotations
            // of this control do not change what the caller holds.
            return (Image)this.OriginalImage.Clone();
        }

        /// <summary>
        /// 转换绝对路径：含“:”的（以及 Unix 上以“/”开头的）原样返回，否则去掉开头的斜杠后接在程序目录之后
        /// </summary>
        protected static string ToAbsolutePath(string path)
        {
            if (string.IsNullOrEmpty(path) || path.Contains(":") || System.IO.Path.DirectorySeparatorChar == '/' && path.StartsWith("/"))
            {
                return path;
            }
            // For example "\img\a.jpg" becomes the program directory string followed by
            // "img\a.jpg"; null or empty paths come back unchanged.
            return CommonUtil.GetCurrentDirectory() + path.TrimStart('\\').TrimStart('/');
        }
        #endregion

        #region 重写属性

        private void Init()
        {
            this.Factor = 1f; //缩放因子
            this.Camera = new RectangleF(0, 0, this.Width, this.Height);
        }

        public new Image Image
        {
            get => base.Image;
            set
            {
                // Assigning null leaves the current picture and canvas in place.
                if (value == null)
                {
                    return;
                }
                this.OriginalImage = value;
                Init();
                this.Graphics?.Dispose();
                var oldBitmap = base.Image;
                // The canvas matches the picture's size; the old canvas is disposed only after the
                // new one is set, and not when it is the object just assigned.
                var bitmap = new Bitmap(value.Width, value.Height);
                this.Graphics = Graphics.FromImage(bitmap);
                base.Image = bitmap;
                if (oldBitmap != null && !ReferenceEquals(oldBitmap, value))
                {
                    oldBitmap.Dispose();
                }
            }
        }

        public new Size Size
        {
            get => base.Size;
            set
            {
                // Any size change discards zoom and pan and returns to a 1:1 view from the
                // top-left corner.
                this.Camera = new RectangleF(0, 0, value.Width, value.Height);
                base.Size = value;
            }
        }

        /// <summary>
        /// Base of the power used by both Zoom methods; each unit of f scales Camera by this
        /// factor.
        /// </summary>
        public float ZoomRatio { get; set; } = 1.2f;
        #endregion
        
        protected override void OnResize(EventArgs e)
        {
            // Same reset as the Size setter, for resizes that do not go through that property.
            this.Camera = new RectangleF(0, 0, Width, Height);
            base.OnResize(e);
        }
    }
}

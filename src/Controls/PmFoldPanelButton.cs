/*
 * A small square icon button built on a docked PmPictureBox, whose picture comes from an
 * ImageCollection by index. Mouse events on the picture box switch between the normal, hover and
 * pressed indexes. A click raises OnButtonClick with the button itself as sender. The size starts
 * at 16 pixels scaled by DpiTools.DpiScaling, and ScaleButton can fix it to a zoom factor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Controls
{
    public class PmFoldPanelButton : DevExpress.XtraEditors.XtraUserControl
    {
        public delegate void ButtonClickEventHandler(PmFoldPanelButton aSender);
        public event ButtonClickEventHandler OnButtonClick;

        public delegate void MouseHoverEventHandler(PmFoldPanelButton aSender);
        public event MouseHoverEventHandler OnButtonHover;

        private System.ComponentModel.IContainer components = null;
        private PmPictureBox pictureBoxIcon;

        private DevExpress.Utils.ImageCollection _imageList;
        /// <summary>
        /// _imageIndex is the resting image. For it, -1 means no picture; for hover and pressed, -1
        /// means the mouse event leaves the picture unchanged.
        /// </summary>
        private int _imageIndex = -1;
        private int _hoverImageIndex = -1;
        private int _disabledImageIndex = -1;
        private int _pressedImageIndex = -1;

        #region Properties
        public DevExpress.Utils.ImageCollection ImageList
        {
            get { return _imageList; }
            // Reapplies the stored index, so a list assigned after ImageIndex still shows the
            // right image.
            set
            {
                _imageList = value;
                SetImageIndex(_imageIndex);
            }
        }

        [DefaultValue(-1)]
        [Editor(typeof(DevExpress.Utils.Design.ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DevExpress.Utils.ImageList("ImageList")]

        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            // An index of -1 clears the picture. An index beyond the list's end, or set while
            // there is no list, leaves the current picture but is still stored and applied once a
            // list arrives.
            set
            {
                SetImageIndex(value);
                _imageIndex = value;
            }
        }

        [DefaultValue(-1)]
        [Editor(typeof(DevExpress.Utils.Design.ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DevExpress.Utils.ImageList("ImageList")]
        public int HoverImageIndex
        {
            get
            {
                return _hoverImageIndex;
            }
            // Only stored here; it takes effect on the next mouse enter or mouse up.
            set
            {
                _hoverImageIndex = value;
            }
        }

        [DefaultValue(-1)]
        [Editor(typeof(DevExpress.Utils.Design.ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DevExpress.Utils.ImageList("ImageList")]
        public int DisabledImageIndex
        {
            get
            {
                return _disabledImageIndex;
            }
            set
            {
                _disabledImageIndex = value;
            }
        }

        [DefaultValue(-1)]
        [Editor(typeof(DevExpress.Utils.Design.ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DevExpress.Utils.ImageList("ImageList")]
        public int PressedImageIndex
        {
            get
            {
                return _pressedImageIndex;
            }
            // Only stored here; it takes effect on the next mouse down.
            set
            {
                _pressedImageIndex = value;
            }
        }

        /// <summary>
        /// Scale button to scale factor
        /// </summary>
        public void ScaleButton(float aUserZoomFactor)
        {
            // Minimum and maximum are set to the same value, which pins both the picture box and
            // the button to one square size. Example: zoom 1.5 at a DpiScaling of 1.25 gives 16 ×
            // 1.5 × 1.25 = 30 pixels.
            Size minSize = new Size((int)(16 * aUserZoomFactor * DpiTools.DpiScaling),
                (int)(16 * aUserZoomFactor * DpiTools.DpiScaling));

            this.pictureBoxIcon.MinimumSize = this.pictureBoxIcon.MaximumSize = minSize;
            this.MinimumSize = this.MaximumSize = minSize;
        }

        #endregion

        public PmFoldPanelButton()
        {
            InitializeComponent();
            // Must follow InitializeComponent, whose fixed 16-pixel size it replaces with the
            // DPI-scaled one, e.g. 24 pixels at a scaling of 1.5.
            this.pictureBoxIcon.Size = new System.Drawing.Size((int)(16 * DpiTools.DpiScaling), (int)(16 * DpiTools.DpiScaling));
        }

        /// <summary>
        /// Shows the image at the given index when a list exists and the index is below its count;
        /// otherwise the picture stays as it is, except that -1 clears it.
        /// </summary>
        private void SetImageIndex(int aImageIndex)
        {
            if (aImageIndex == -1)
            {
                pictureBoxIcon.Image = null;
                return;
            }
            else if ((_imageList != null) && (aImageIndex < _imageList.Images.Count))
            {
                pictureBoxIcon.Image = _imageList.Images[aImageIndex];
            }
        }

        private void pictureBoxIcon_MouseEnter(object sender, EventArgs e)
        {
            if (_hoverImageIndex != -1)
            {
                SetImageIndex(_hoverImageIndex);
            }
        }

        /// <summary>
        /// Restores the resting image and hides any hint currently shown through
        /// ProLocalization.TTController.
        /// </summary>
        private void pictureBoxIcon_MouseLeave(object sender, EventArgs e)
        {
            SetImageIndex(_imageIndex);

            ProLocalization.TTController.HideHint();
        }

        private void pictureBoxIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (_pressedImageIndex != -1)
            {
                SetImageIndex(_pressedImageIndex);
            }
        }

        /// <summary>
        /// The pointer is taken to be still over the icon, so the hover image returns when one is
        /// set, otherwise the resting image.
        /// </summary>
        private void pictureBoxIcon_MouseUp(object sender, MouseEventArgs e)
        {
            if (_hoverImageIndex != -1)
            {
                SetImageIndex(_hoverImageIndex);
            }
            else
            {
                SetImageIndex(_imageIndex);
            }
        }

        /// <summary>
        /// Raises OnButtonClick only when a handler is attached, passing this button rather than
        /// the picture box.
        /// </summary>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            if (OnButtonClick != null)
                OnButtonClick(this);
        }

        private void pictureBoxIcon_Hover(object sender, EventArgs e)
        {
            if (OnButtonHover != null)
                OnButtonHover(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxIcon = new PmPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxIcon.TabIndex = 0;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            this.pictureBoxIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxIcon_MouseDown);
            this.pictureBoxIcon.MouseEnter += new System.EventHandler(this.pictureBoxIcon_MouseEnter);
            this.pictureBoxIcon.MouseLeave += new System.EventHandler(this.pictureBoxIcon_MouseLeave);
            this.pictureBoxIcon.MouseHover += new System.EventHandler(this.pictureBoxIcon_Hover);
            this.pictureBoxIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxIcon_MouseUp);
            // 
            // PmFoldPanelButton
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxIcon);
            this.MinimumSize = new System.Drawing.Size(16, 16);
            this.Name = "PmFoldPanelButton";
            this.Size = new System.Drawing.Size(16, 16);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

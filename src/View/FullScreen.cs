/*
 * Shows one image file in a maximized window, zoomed to fit. CreatePreviewImage re-encodes the
 * file as JPEG into memory and disposes the file-backed image, so the file is not held open while
 * shown. Dispose also frees the displayed image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace View
{
    public class FullScreen : Form
    {
        private PictureBox ptbFullSize;
        private Panel pnImage;
        private System.ComponentModel.IContainer components = null;
        public FullScreen(string path)
        {
            InitializeComponent();

            ptbFullSize.Image = CreatePreviewImage(path);
        }

        private Image CreatePreviewImage(string path)
        {
            var ms = new MemoryStream();
            var image = Image.FromFile(path);
            image.Save(ms, ImageFormat.Jpeg);
            image.Dispose();
            // The MemoryStream stays open because GDI+ needs the source stream for as long as an
            // image loaded from it is in use.
            return Image.FromStream(ms);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                ptbFullSize.Image?.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullScreen));
            this.ptbFullSize = new System.Windows.Forms.PictureBox();
            this.pnImage = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFullSize)).BeginInit();
            this.pnImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptbFullSize
            // 
            this.ptbFullSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptbFullSize.Location = new System.Drawing.Point(0, 0);
            this.ptbFullSize.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ptbFullSize.Name = "ptbFullSize";
            this.ptbFullSize.Size = new System.Drawing.Size(588, 366);
            this.ptbFullSize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbFullSize.TabIndex = 0;
            this.ptbFullSize.TabStop = false;
            // 
            // pnImage
            // 
            this.pnImage.AutoScroll = true;
            this.pnImage.Controls.Add(this.ptbFullSize);
            this.pnImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnImage.Location = new System.Drawing.Point(0, 0);
            this.pnImage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnImage.Name = "pnImage";
            this.pnImage.Size = new System.Drawing.Size(588, 366);
            this.pnImage.TabIndex = 1;
            // 
            // FullScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 366);
            this.Controls.Add(this.pnImage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FullScreen";
            this.ShowInTaskbar = false;
            this.Text = "FullScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ptbFullSize)).EndInit();
            this.pnImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

// Stand-in for the DevExpress WinForms suite: the picture editor (PictureEdit) and its settings, written from this project's callers.
// Hosts a PictureBox; EditValue is an Image or the bytes of one.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox picture = new PictureBox();

        public PictureEdit() { SetInner(picture); Size = new Size(100, 96); }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image { get => picture.Image; set => EditValue = value; }

        protected override void UpdateDisplay()
        {
            var v = EditValue;
            if (v is byte[] bytes && bytes.Length > 0)
                try { picture.Image = Image.FromStream(new MemoryStream(bytes)); } catch (ArgumentException) { picture.Image = null; }
            else picture.Image = v as Image;
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (picture == null) return;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
                // Squeeze maps to PictureBox Zoom here, so a small picture is enlarged to fill the
                // editor. DevExpress Squeeze shrinks only a picture larger than the editor and
                // shows a smaller one at its own size.
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: picture.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: picture.SizeMode = PictureBoxSizeMode.Normal; break;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        protected override BaseEdit CreateEditorInstance() => new PictureEdit();
        public override string GetDisplayText(object value) => "";
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
}

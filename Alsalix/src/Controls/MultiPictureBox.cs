using System.Windows.Forms;

namespace Alsalix.Controls
{
    /// <summary>
    /// A PictureBox that shows one image of an ImageList, chosen by SelectedIndex.
    /// </summary>
    public class MultiPictureBox : PictureBox
    {
        private ImageList _ImageCollection;
        private int _SelectedIndex;

        public ImageList ImageCollection
        {
            get { return _ImageCollection; }
            set
            {
                _ImageCollection = value;
                ShowSelectedImage();
            }
        }

        /// <summary>
        /// An index the list does not hold (yet) leaves the current image in place.
        /// </summary>
        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            set
            {
                _SelectedIndex = value;
                ShowSelectedImage();
            }
        }

        private void ShowSelectedImage()
        {
            if (_ImageCollection != null && _SelectedIndex >= 0 && _SelectedIndex < _ImageCollection.Images.Count)
                this.Image = _ImageCollection.Images[_SelectedIndex];
        }
    }
}

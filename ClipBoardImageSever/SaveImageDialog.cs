/*
 * Lets the user shrink one image and save it to a path fixed at construction. On load it copies
 * the scale checkboxes and limits from the dialog returned by
 * SaveImagesDialog.GetSaveImagesDialog, so both dialogs open with the same options. Clicking save
 * gets the image from the ImageData, passes it through ImageDataConverter.ShrinkImage with the
 * checked limits, and writes it to the path. A null image or any exception shows a message and
 * closes the dialog without an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PririVel.Util;
using ScreenAlbumData;

namespace ClipBoardImageSever
{
    public partial class SaveImageDialog : Form
    {
        ImageData saveImageData;
        string saveFilePath = string.Empty;
        /// <summary>
        /// The path is stored as given and is first used when the save button writes the image.
        /// </summary>
        public SaveImageDialog(ImageData imgData,string saveFilePath)
        {
            this.InitializeComponent();
            this.saveImageData = imgData;
            this.saveFilePath = saveFilePath;
        }

        private void SaveImageDialog_Load(object sender, EventArgs e)
        {
            // Copying these values overrides the designer defaults, under which only width
            // shrinking is checked and both limits are 450.
            SaveImagesDialog f = SaveImagesDialog.GetSaveImagesDialog();
            this.cBHeightShrinking.Checked = f.cBHeightShrinking.Checked;
            this.cBWidthShrinking.Checked = f.cBWidthShrinking.Checked;
            // Value must lie between this control's Minimum and Maximum (1 to 1200 for height, 1
            // to 1920 for width), or the assignment throws.
            this.nUDHeightShrink.Value = f.nUDHeightShrink.Value;
            this.nUDWidthShrink.Value = f.nUDWidthShrink.Value;
        }

        private void cbEnableImageScale_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void bCansel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting Cancel before Close gives a ShowDialog caller a definite Cancel result.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMessenger.Instance.ShowMessage(
                    this,
                    MessageBoxIcon.Error,
                    ex,
                    "ED"
                );
            }
        }


        private void cBWidthShrinking_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                Image tsImage = this.saveImageData.getSaveImage();
                if (tsImage == null)
                {
                    ErrorMessenger.Instance.ShowMessage(
                        this,
                        MessageBoxIcon.Error,
                        "E027"
                    );
                    this.Close(); 
                    return;
                }
                // Each unchecked box passes false with its limit, so ShrinkImage gets both
                // settings for each side.
                tsImage = ImageDataConverter.ShrinkImage(
                    tsImage,
                    this.cBWidthShrinking.Checked,
                    (int)this.nUDWidthShrink.Value,
                    this.cBHeightShrinking.Checked,
                    (int)this.nUDHeightShrink.Value
                );
                try
                {
                    tsImage.Save(this.saveFilePath);
                }
                catch
                {
                    // Only a failed write names the image; failures while getting or shrinking it
                    // reach the outer catch and its E103 message.
                    MessageBox.Show(
                        this.saveImageData.ImageName + "の保存に失敗しました。",
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    this.Close();
                    return;
                }
            }
            catch
            {
                ErrorMessenger.Instance.ShowMessage(
                    this,
                    MessageBoxIcon.Error,
                    "E103"
                );
                this.Close();
                return;
            }
            // A reported failure closes the dialog above without OK, like a null image.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

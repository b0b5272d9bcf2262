/*
 * Shows a catalog product's photo and lets the user replace it from a file picker, by dropping a
 * file, an HTML image reference or an embedded data image onto the form, or clear it. Every change
 * goes first to the project's SetCatalogProductPhoto, and the product's Photo, the picture box and
 * Changed are updated only when that call returns without a caught exception. Drag handling runs
 * ProcessDragEnter twice: on DragEnter only to set the allowed effect, and on DragDrop again to
 * get the image and its extension. The read-only flag, fixed in the constructor, disables both
 * buttons once Load has run and makes the file upload and clear methods return early.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;
using PriceMatcher.Controls.Properties;

namespace PriceMatcher.Controls
{
    public partial class ProductPhotoDialog : RestorableForm
    {
        private ImagesProcessing _imagesProcessing;
        private Project _project;
        private CatalogProduct _product;

        /// <summary>
        /// Set to true after each successful upload or clear and never reset here, so callers can
        /// read Changed after the dialog closes to learn whether the product's photo was sent.
        /// </summary>
        private bool _changed;
        public bool Changed
        {
            get
            { return _changed; }
        }

        private bool _readOnly;

        public CatalogProduct Product
        {
            get
            { return _product; }
        }

        public ImageContainer Photo
        {
            get
            { return new ImageContainer( _product.Photo, _product.PhotoFormat); }
        }

        /// <summary>
        /// Runs from the Load handler, after InitializeComponent has created the controls. It is
        /// also where _imagesProcessing is created, and the upload and drag paths use that object.
        /// </summary>
        private void Initialize()
        {
            _imagesProcessing = new ImagesProcessing();

            PhotoBox.Image = _product.Photo;

            if (_readOnly)
            {
                PhotoButton.Enabled = false;
                ClearPhotoButton.Enabled = false;
            }
        }

        private void UploadPhoto()
        {
            if (_readOnly)
            { return; }

            // Cancelling the picker leaves the product and the picture box untouched.
            if (PhotoFileDialog.ShowDialog(this) != DialogResult.OK)
            { return; }

            Image newPhoto = null;

            Cursor = Cursors.WaitCursor;
            
            // Each catch resets the cursor and shows a message for its case: an unreadable image
            // format, a missing file or a bad path. The finally block resets the cursor on the
            // success path too.
            try
            {
                newPhoto = Image.FromFile(PhotoFileDialog.FileName);
            }
            catch (OutOfMemoryException)
            {
                Cursor = Cursors.Default;
                Dialogs.ShowError(this, Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_PHOTO_ERROR_OUTOFMEMORY);
                return;
            }
            catch (FileNotFoundException)
            {
                Cursor = Cursors.Default;
                Dialogs.ShowError(this, Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_PHOTO_ERROR_NOTFOUND);
                return;
            }
            catch(ArgumentException)
            {
                Cursor = Cursors.Default;
                Dialogs.ShowError(this, Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_PHOTO_ERROR_URI);
                return;
            }
            catch(InvalidCastException)
            {
                Cursor = Cursors.Default;
                Dialogs.ShowError(this, Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_PHOTO_ERROR_FORMAT);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // The extension keeps its leading dot and case, e.g. "shelf.JPG" gives ".JPG". A name
            // without one falls back to the string that ImagesProcessing gives for Bmp.
            string imageFormat = Path.GetExtension(PhotoFileDialog.FileName);
            if (string.IsNullOrEmpty(imageFormat))
            {
                imageFormat = _imagesProcessing.ImageFormatAsString(ImageFormat.Bmp);
            }

            DoUploadPhoto(newPhoto, imageFormat);
        }

        /// <summary>
        /// The project call comes before any local change, so a WebResponseException or
        /// ExternalException leaves the product and the picture box as they were. Other exceptions
        /// are not caught here.
        /// </summary>
        private void DoUploadPhoto(Image newPhoto, string extension)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                _project.SetCatalogProductPhoto(_product, new ImageContainer(newPhoto, extension));
            }
            catch (WebResponseException wre)
            {
                Dialogs.ShowError(this, wre.Message);
                return;
            }
            catch (ExternalException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            _product.Photo = newPhoto;
            PhotoBox.Image = newPhoto;

            _changed = true;
        }

        /// <summary>
        /// Passes null instead of a container. Only WebResponseException is caught, and no wait
        /// cursor is shown.
        /// </summary>
        private void ClearPhoto()
        {
            if (_readOnly)
            { return; }

            try
            {
                _project.SetCatalogProductPhoto(_product, null);
            }
            catch (WebResponseException wre)
            {
                Dialogs.ShowError(this, wre.Message);
                return;
            }

            _product.Photo = null;
            PhotoBox.Image = null;

            _changed = true;
        }

        /// <summary>
        /// Effect is set to None first, so every early return rejects the drop, and it becomes Copy
        /// only once an image object exists. HTML formats are checked before FileDrop, so data
        /// carrying both takes the HTML path. The extension defaults to the Bmp string, which a
        /// data URI never replaces.
        /// </summary>
        private void ProcessDragEnter(ref DragEventArgs e, out Image img, out string extension, out Exception exception)
        {
            IDataObject dataObject = e.Data;
            string[] formats = dataObject.GetFormats();

            List<String> formatList = new List<string>();
            formatList.AddRange(formats);

            img = null;

            byte[] imageBuffer = null;

            e.Effect = DragDropEffects.None;

            exception = null;

            extension = _imagesProcessing.ImageFormatAsString(ImageFormat.Bmp);

            if (formatList.Contains("text/html") || formatList.Contains("msSourceUrl"))
            {
                // text/html is preferred; msSourceUrl is read only when the HTML data is null.
                object dateObj = dataObject.GetData("text/html");
                if (dateObj == null)
                {
                    dateObj = dataObject.GetData("msSourceUrl");
                }

                string html = dateObj as string;

                MemoryStream stream = dateObj as MemoryStream;

                // When the data arrives as a stream rather than a string, a zero second byte is
                // taken as UTF-16 text: "<" is encoded 3C 00, so buffer[1] is 0. Anything else is
                // read as ASCII. A buffer shorter than two bytes throws inside the try and is
                // returned through exception.
                if (string.IsNullOrEmpty(html) && stream != null )
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, (int)stream.Length);

                    try
                    {
                        if (buffer[1] == 0)
                        {
                            html = Encoding.Unicode.GetString(buffer);
                        }
                        else
                        {
                            html = Encoding.ASCII.GetString(buffer);
                        }
                    }
                    catch (Exception e1)
                    {
                        exception = e1;
                        return;
                    }
                }

                string htmlString = html;

                // ".*" is greedy and does not cross line breaks, so when one line holds several
                // tags, the last src="..." on that line is the one captured in group 1.
                Match match = new Regex(@"<img.*src=""([^""]*)""").Match(html);

                if (match.Success)
                {
                    htmlString = (match.Groups[1]).Value;
                }
                else if (htmlString.EndsWith("\0"))
                {
                    htmlString = htmlString.Substring(0, htmlString.Length - 1);
                }

                try
                {
                    // For "data:image/png;base64,AAAA" the decode starts 7 characters after
                    // "base64,", i.e. at "AAAA".
                    if (htmlString.StartsWith("data:image"))
                    {
                        imageBuffer = Convert.FromBase64String(htmlString.Substring(htmlString.IndexOf("base64,") + 7));
                    }
                    else
                    {
                        // The extension is taken from the address's path, without host or query,
                        // and keeps its leading dot, e.g. ".png". A path with none gives an empty
                        // one, and the photo keeps the format of the decoded image.
                        Uri imageUri = new Uri(htmlString);
                        extension = Path.GetExtension(imageUri.AbsolutePath);
                        // The bytes are fetched over the address now; a failed download or a bad
                        // URI lands in the catch below.
                        imageBuffer = _imagesProcessing.GetPictureBytesFromUri(imageUri);
                    }
                }
                catch (Exception e1)
                {
                    exception = e1;
                    return;
                }
            }
            else if (formatList.Contains("FileDrop"))
            {
                // Only the first dropped file is used, and it is loaded right away, so the
                // FileDrop branch returns without using imageBuffer.
                string[] fileUris = dataObject.GetData("FileDrop") as string[];

                try
                {
                    extension = Path.GetExtension(fileUris[0]);
                    img = Image.FromFile(fileUris[0]);
                }
                catch (Exception e1)
                {
                    exception = e1;
                    return;
                } 

                e.Effect = DragDropEffects.Copy;

                return;
            }

            // No recognised format, or nothing to decode, leaves the effect at None and img null.
            if (imageBuffer == null)
                return;

            try
            {
                img = _imagesProcessing.GetPictureByBytes(imageBuffer);
            }
            catch (Exception e1)
            {
                exception = e1;
                return;
            }

            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Runs the whole extraction again on drop, so an address is downloaded a second time. If
        /// no image comes back and there is no exception, the drop is ignored silently.
        /// </summary>
        private void ProcessDragDrop(ref DragEventArgs e)
        {
            Image img = null;

            Exception exception = null;

            string extension = _imagesProcessing.ImageFormatAsString(ImageFormat.Bmp);

            ProcessDragEnter(ref e, out img, out extension, out exception);

            if (img == null)
            {
                if (exception != null)
                {
                    Dialogs.ShowError(this, string.Format(Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_PHOTO_ERROR_DRAG, exception.Message));
                }

                return;
            }

            DoUploadPhoto(img, extension);
        }

        /// <summary>
        /// Only stores the arguments; the controls are filled later, when Load calls Initialize.
        /// </summary>
        public ProductPhotoDialog(Project project, CatalogProduct product, bool readOnly)
        {
            _project = project;
            _product = product;
            _readOnly = readOnly;
            InitializeComponent();
        }

        private void ProductPhotoDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void PhotoButton_Click(object sender, EventArgs e)
        {
            UploadPhoto();
        }

        private void PhotoBox_Click(object sender, EventArgs e)
        {
            UploadPhoto();
        }

        private void ClearPhotoButton_Click(object sender, EventArgs e)
        {
            ClearPhoto();
        }

        /// <summary>
        /// The designer also makes this the form's CancelButton, so Esc reaches the same close
        /// path.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ProductPhotoDialog_DragDrop(object sender, DragEventArgs e)
        {
            ProcessDragDrop(ref e);
        }

        /// <summary>
        /// The image, extension and exception are discarded; only e.Effect matters here, since it
        /// decides whether the cursor accepts the drop.
        /// </summary>
        private void ProductPhotoDialog_DragEnter(object sender, DragEventArgs e)
        {
            Image img = null;

            Exception exception = null;

            string extension = string.Empty;

            ProcessDragEnter(ref e, out img, out extension, out exception);
        }
    }
}

using System.Drawing;
using System.Drawing.Imaging;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Изображение вместе с форматом, в котором его хранят и передают
    /// </summary>
    public class ImageContainer
    {
        #region Fields

        private readonly Image _image;
        private readonly ImageFormat _format;

        #endregion

        #region Constructors

        /// <summary>
        /// Создает контейнер; без формата берется формат, из которого изображение загружено
        /// </summary>
        public ImageContainer(Image image, ImageFormat format)
        {
            _image = image;
            _format = format ?? (image == null ? null : image.RawFormat);
        }

        /// <summary>
        /// Создает контейнер с форматом, заданным расширением файла ("png", ".jpg" и т.п.)
        /// </summary>
        public ImageContainer(Image image, string format)
            : this(image, ImagesProcessing.ImageFormatFromString(format))
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Изображение
        /// </summary>
        public Image Image
        {
            get { return _image; }
        }

        /// <summary>
        /// Формат изображения
        /// </summary>
        public ImageFormat Format
        {
            get { return _format; }
        }

        /// <summary>
        /// Формат в виде расширения файла, например ".png"
        /// </summary>
        public string FormatAsString
        {
            get { return new ImagesProcessing().ImageFormatAsString(_format); }
        }

        #endregion
    }
}

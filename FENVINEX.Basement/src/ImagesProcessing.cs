using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Работа с изображениями: преобразования, форматы, цвета графиков
    /// </summary>
    public class ImagesProcessing
    {
        #region Fields

        /// <summary>
        /// Форматы и их расширения; первое расширение формата - основное
        /// </summary>
        private static readonly object[,] _formats =
        {
            { ImageFormat.Jpeg, ".jpg" },
            { ImageFormat.Jpeg, ".jpeg" },
            { ImageFormat.Png, ".png" },
            { ImageFormat.Gif, ".gif" },
            { ImageFormat.Bmp, ".bmp" },
            { ImageFormat.Tiff, ".tif" },
            { ImageFormat.Tiff, ".tiff" },
            { ImageFormat.Icon, ".ico" },
            { ImageFormat.Emf, ".emf" },
            { ImageFormat.Wmf, ".wmf" },
            { ImageFormat.Exif, ".exif" },
        };

        /// <summary>
        /// Цвета линий графиков; после последнего цвета палитра повторяется
        /// </summary>
        private static readonly Color[] _colors =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple,
            Color.Brown, Color.DarkCyan, Color.Magenta, Color.Olive, Color.Black
        };

        #endregion

        #region Formats

        /// <summary>
        /// Возвращает расширение файла для формата, например ".png"; для неизвестного формата
        /// или null - пустую строку
        /// </summary>
        public string ImageFormatAsString(ImageFormat format)
        {
            if (format == null)
            {
                return string.Empty;
            }
            for (int i = 0; i < _formats.GetLength(0); i++)
            {
                if (((ImageFormat)_formats[i, 0]).Guid == format.Guid)
                {
                    return (string)_formats[i, 1];
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Возвращает формат по расширению файла (с точкой или без, в любом регистре); для
        /// неизвестного расширения - null
        /// </summary>
        internal static ImageFormat ImageFormatFromString(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return null;
            }
            format = format.Trim().ToLowerInvariant();
            if (!format.StartsWith(".", StringComparison.Ordinal))
            {
                format = "." + format;
            }
            for (int i = 0; i < _formats.GetLength(0); i++)
            {
                if ((string)_formats[i, 1] == format)
                {
                    return (ImageFormat)_formats[i, 0];
                }
            }
            return null;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Возвращает байты изображения в формате контейнера. Формат, который не умеет сохранять
        /// система, заменяется на PNG.
        /// </summary>
        public byte[] GetPictureBytes(ImageContainer container)
        {
            if (container == null || container.Image == null)
            {
                return null;
            }
            ImageFormat format = container.Format;
            if (format == null || !HasEncoder(format))
            {
                format = ImageFormat.Png;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                container.Image.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Восстанавливает изображение из байтов. Неверные данные дают ArgumentException.
        /// </summary>
        public Image GetPictureByBytes(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            // Поток не закрывается: изображение читает его, пока живет.
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// Загружает байты изображения по адресу (http, https, ftp или file)
        /// </summary>
        public byte[] GetPictureBytesFromUri(Uri uri)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadData(uri);
            }
        }

        /// <summary>
        /// Возвращает независимую копию изображения в виде растра; исходное изображение после
        /// этого можно освободить
        /// </summary>
        public Bitmap ExtractBitmap(Image image)
        {
            return new Bitmap(image);
        }

        #endregion

        #region Colors

        /// <summary>
        /// Возвращает цвет линии графика по ее номеру
        /// </summary>
        public Color GetColorByIndex(int index)
        {
            index %= _colors.Length;
            if (index < 0)
            {
                index += _colors.Length;
            }
            return _colors[index];
        }

        #endregion

        #region Private methods

        private static bool HasEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == format.Guid)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}

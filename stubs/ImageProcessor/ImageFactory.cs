// Stand-in for ImageProcessor (not served by NuGet): load, format, resize and save as the monitor chains
// them (Utils: Load, Image, Format(new JpegFormat()), Resize(Size), Save(Stream)), on System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ImageProcessor.Imaging.Formats;

namespace ImageProcessor
{
    public class ImageFactory : IDisposable
    {
        private readonly bool conservarExif;
        private ISupportedImageFormat formato;
        private ImageFormat formatoOriginal;

        public ImageFactory(bool preserveExifData = false)
        {
            conservarExif = preserveExifData;
        }

        /// <summary>The image loaded (and changed so far); null before Load.</summary>
        public Image Image { get; private set; }

        /// <summary>Reads the image from the stream; the stream may be closed afterwards.</summary>
        public ImageFactory Load(Stream stream)
        {
            using (var leida = Image.FromStream(stream))
            {
                formatoOriginal = leida.RawFormat;
                var copia = new Bitmap(leida);
                if (conservarExif)
                    CopiarPropiedades(leida, copia);
                Reemplazar(copia);
            }
            return this;
        }

        /// <summary>The format Save writes.</summary>
        public ImageFactory Format(ISupportedImageFormat format)
        {
            formato = format;
            return this;
        }

        /// <summary>Scales the image to the given size.</summary>
        public ImageFactory Resize(Size size)
        {
            ExigirImagen();
            var nueva = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height), PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(nueva))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.Clear(Color.White);
                g.DrawImage(Image, new Rectangle(0, 0, nueva.Width, nueva.Height));
            }
            if (conservarExif)
                CopiarPropiedades(Image, nueva);
            Reemplazar(nueva);
            return this;
        }

        /// <summary>Writes the image to the stream in the chosen format (else the one it was read in).</summary>
        public ImageFactory Save(Stream stream)
        {
            ExigirImagen();
            if (formato is JpegFormat jpeg)
                jpeg.Guardar(Image, stream);
            else
                Image.Save(stream, formatoOriginal ?? ImageFormat.Png);
            return this;
        }

        public void Dispose()
        {
            Image?.Dispose();
            Image = null;
        }

        private void ExigirImagen()
        {
            if (Image == null)
                throw new InvalidOperationException("No hay imagen cargada.");
        }

        private void Reemplazar(Image nueva)
        {
            Image?.Dispose();
            Image = nueva;
        }

        private static void CopiarPropiedades(Image origen, Image destino)
        {
            foreach (PropertyItem propiedad in origen.PropertyItems)
            {
                try { destino.SetPropertyItem(propiedad); }
                catch (Exception) { }
            }
        }
    }
}

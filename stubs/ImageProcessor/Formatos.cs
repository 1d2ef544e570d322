// Stand-in for ImageProcessor (not served by NuGet): the image formats the monitor asks for (JPEG), on
// System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ImageProcessor.Imaging.Formats
{
    /// <summary>A format ImageFactory.Format can save in.</summary>
    public interface ISupportedImageFormat
    {
    }

    /// <summary>JPEG, saved at quality 90.</summary>
    public class JpegFormat : ISupportedImageFormat
    {
        private const long Calidad = 90;

        internal void Guardar(Image imagen, Stream destino)
        {
            ImageCodecInfo codificador = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (var parametros = new EncoderParameters(1))
            {
                parametros.Param[0] = new EncoderParameter(Encoder.Quality, Calidad);
                imagen.Save(destino, codificador, parametros);
            }
        }
    }
}

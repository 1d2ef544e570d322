// Stand-in for SelectPdf (not served by NuGet): the converted document, as the monitor uses it (Save, Close).
using System;

namespace SelectPdf
{
    public class PdfDocument
    {
        private byte[] contenido;

        internal PdfDocument(byte[] contenido)
        {
            this.contenido = contenido;
        }

        /// <summary>The PDF file's bytes.</summary>
        public byte[] Save()
        {
            if (contenido == null)
                throw new InvalidOperationException("El documento PDF ya fue cerrado.");
            return (byte[])contenido.Clone();
        }

        public void Close()
        {
            contenido = null;
        }
    }
}

// Stand-in for SelectPdf (not served by NuGet): the conversion options the monitor sets (Utils.CreatePDF).
namespace SelectPdf
{
    /// <summary>How hard the streams of the PDF are compressed.</summary>
    public enum PdfCompressionLevel
    {
        Normal = 0,
        Best = 1
    }

    /// <summary>What a reader of the PDF may do. All allowed unless set false.</summary>
    public class PdfSecurityOptions
    {
        public bool CanAssembleDocument { get; set; } = true;
        public bool CanCopyContent { get; set; } = true;
        public bool CanEditAnnotations { get; set; } = true;
        public bool CanEditContent { get; set; } = true;
        public bool CanFillFormFields { get; set; } = true;
        public bool CanPrint { get; set; } = true;

        internal bool SinRestricciones =>
            CanAssembleDocument && CanCopyContent && CanEditAnnotations && CanEditContent && CanFillFormFields && CanPrint;
    }

    public class HtmlToPdfOptions
    {
        public PdfCompressionLevel PdfCompressionLevel { get; set; } = PdfCompressionLevel.Normal;
        public PdfSecurityOptions SecurityOptions { get; } = new PdfSecurityOptions();
    }

    /// <summary>What the last conversion left: the page's console messages.</summary>
    public class HtmlToPdfResult
    {
        public string ConsoleLog { get; internal set; } = "";
    }
}

namespace MonitorSUGEF.classes.Models
{
    /// <summary>
    /// Usuario del proceso masivo (tabla CICLON_Usuarios). Rol 2 puede ver los lotes de todos.
    /// </summary>
    public class Usuario
    {
        public string CorreoElectronico { get; set; }
        public string Password { get; set; }
        public int ClienteID { get; set; }
        public int Rol { get; set; }
    }

    public class LotesModel
    {
        public Guid LoteID { get; set; }
        public string Identificator { get; set; }
        public string Usuario { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime UltimaAccion { get; set; }
    }

    public class LoteDetail
    {
        public string Identificador { get; set; }
        public string Fecha { get; set; }
        public string Estado { get; set; }
        public string Duracion { get; set; }
        public int Cantidad { get; set; }
    }

    public class LoteEstado
    {
        public string Estado { get; set; }
        public int Cantidad { get; set; }
    }

    /// <summary>
    /// Un archivo a exportar: File es texto (JSON, HTML) o bytes (PDF) según la salida.
    /// </summary>
    public class ExportFiles
    {
        public string Filename { get; set; }
        public string Extension { get; set; }
        public dynamic File { get; set; }
    }
}

namespace MonitorSUGEF.classes
{
    /// <summary>
    /// Respuesta de los servicios del CICLON: el contenido viaja en Data.
    /// </summary>
    public class ResponseModel
    {
        public object Data { get; set; }
    }
}

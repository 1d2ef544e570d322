/*
 * Writes a three-column spreadsheet with EPPlus, made of a header row and three requests. It then
 * reads the file back through the form's private ReadExcelFileAsync, reached by reflection. Each
 * report text yields its own job type, and every request starts with status 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using MonitorSUGEF;
using MonitorSUGEF.classes;
using OfficeOpenXml;
using Xunit;

namespace Tests.Monitor
{
    public class LoteTests
    {
        [Fact]
        public async Task LeeElArchivoDelLoteConElTipoDeTrabajoDeCadaReporte()
        {
            string archivo = Path.Combine(Path.GetTempPath(), "lote-" + Guid.NewGuid() + ".xlsx");
            using (var paquete = new ExcelPackage())
            {
                var hoja = paquete.Workbook.Worksheets.Add("Lote");
                object[][] filas = { new object[] { "Identificacion", "Tipo", "Reporte" }, new object[] { "101110111", "1", "pub" },
                    new object[] { "3101000001", "2", "AUT" }, new object[] { "155800000001", "", "OTRO" } };
                for (int f = 0; f < filas.Length; f++)
                    for (int c = 0; c < 3; c++)
                        hoja.Cells[f + 1, c + 1].Value = filas[f][c];
                paquete.SaveAs(new FileInfo(archivo));
            }

            using (var formulario = new Form1())
            {
                var leer = typeof(Form1).GetMethod("ReadExcelFileAsync", BindingFlags.NonPublic | BindingFlags.Instance);
                // The invoked method returns a Task, which is cast to its result type and awaited.
                var solicitudes = await (Task<List<CICRequest>>)leer.Invoke(formulario, new object[] { archivo });

                // The header row yields no request, so three data rows give three requests.
                Assert.Equal(3, solicitudes.Count);
                Assert.Equal(new[] { 3, 4, 6 }, solicitudes.ConvertAll(s => s.JobType));
                Assert.Equal("3101000001", solicitudes[1].Identification);
                // The empty Tipo comes back as 1, the same as the first row.
                Assert.Equal(new[] { 1, 2, 1 }, solicitudes.ConvertAll(s => s.IdentificationType));
                Assert.All(solicitudes, s => Assert.Equal(1, s.Status));
            }
            File.Delete(archivo);
        }
    }
}

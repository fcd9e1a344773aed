/*
 * Exercises the program start, the process name mappings, the result file written for each process
 * and answer, the device location, and the form's document and clear handling. Private members are
 * reached through reflection.
 */
using Clases;
using frmInterfaz;
using Servicios.DAO;
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class InicioTests : Base
    {
        [Fact]
        public async Task ReporteSinVentanaAfiliaEsteEquipoYEscribeOK()
        {
            await Pagar();
            // Process "3" selects REPORTE, so Main opens no window. Arguments 8 and 9 carry the
            // merchant's identifiers, which Main uses to affiliate this machine when the database
            // copy holds no affiliation.
            string[] argumentos = { "3", "0", "", "E01", "C01", Model.NombreArchivo, Model.DirectorioTemporal,
                Model.DirectorioResultado, Model.CommercialIdentifier, Model.AccountingCode, Hoy, Hoy };
            // Set to another process so the assertions show that Main resets it. Under
            // VERIFICACION the file would also get amount and reference lines.
            Modulo.ProcesoV = "VERIFICACION";

            typeof(frmInterfazB).Assembly.EntryPoint.Invoke(null, new object[] { argumentos });

            // The file holds the OK header followed by the report's "OK" answer. Carriage returns
            // are dropped so that either line ending passes.
            Assert.Equal("OK\nOK\n", Resultado().Replace("\r", ""));
            Assert.False(File.Exists(Path.Combine(Model.DirectorioTemporal, Model.NombreArchivo)));
            var guardada = Assert.Single(new DaoConsulta().ListAfiliacion());
            Assert.Equal(Modulo.MacAdress(), guardada.deviceIdentifier);
            Assert.Equal(Modulo.NombreEquipo(), guardada.deviceName);
        }

        [Fact]
        public void NombresDeProceso()
        {
            // Two separate mappings: CambiarNombreProceso turns "3" into REPORTE, while
            // Modulo.Proceso turns "2" into DEVOLUCION.
            Assert.Equal("PAGO", Modulo.CambiarNombreProceso("1"));
            Assert.Equal("VERIFICACION", Modulo.CambiarNombreProceso("2"));
            Assert.Equal("REPORTE", Modulo.CambiarNombreProceso("3"));
            Assert.Equal("PAGO", Modulo.Proceso("1"));
            Assert.Equal("DEVOLUCION", Modulo.Proceso("2"));
        }

        [Fact]
        public void ArchivoDeResultadoSegunRespuestaYProceso()
        {
            Modulo.ProcesoV = "PAGO";
            // For PAGO the file is OK plus the reference, and no file is left in the temporary
            // folder.
            Servicio.ArchivoTemporal("261214000001");
            Assert.Equal("OK\n261214000001\n", Resultado().Replace("\r", ""));
            Assert.Empty(Directory.GetFiles(Model.DirectorioTemporal));

            Modulo.ProcesoV = "VERIFICACION";
            Modulo.Monto = "150.75";
            Modulo.Referencia = "7";
            // For VERIFICACION, Modulo.Monto and Modulo.Referencia follow the answer as two more
            // lines.
            Servicio.ArchivoTemporal("261214000001");
            Assert.Equal("OK\n261214000001\n150.75\n7\n", Resultado().Replace("\r", ""));

            // An empty answer writes NO alone, as Program.Terminar uses it.
            Servicio.ArchivoTemporal("");
            Assert.Equal("NO\n", Resultado().Replace("\r", ""));
        }

        [Fact]
        public async Task LocalizacionDelDispositivoODesconocida()
        {
            Environment.SetEnvironmentVariable("GEO_POSICION", "10.5:-66.9");
            Assert.Equal("10.5:-66.9", await Servicio.BuscarLocalizacion());
            Environment.SetEnvironmentVariable("GEO_POSICION", null);
            Assert.Equal("0:0", await Servicio.BuscarLocalizacion());
        }

        [Fact]
        public void FormularioPasaElDocumentoAMayusculasYLimpiar()
        {
            Modulo.ProcesoV = "PAGO";
            Model.Proceso = "PAGO";
            using (var form = new frmInterfazB(Model))
            {
                Func<string, Control> control = nombre => (Control)typeof(frmInterfazB)
                    .GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                control("txtRif").Text = "v12345678";
                control("txtTelefono").Text = "04141234567";
                // Shows that the form itself turns the lowercase document to upper case.
                Assert.Equal("V12345678", control("txtRif").Text);

                // The click handler is called directly with a null sender.
                typeof(frmInterfazB).GetMethod("btnLimpiar_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal("", control("txtRif").Text);
                Assert.Equal("", control("txtTelefono").Text);
            }
        }
    }
}

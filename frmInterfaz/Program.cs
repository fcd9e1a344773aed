using Clases;
using Servicios.Clases;
using Servicios.DAO;
using Servicios.Servicio;
using System;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;

namespace frmInterfaz
{
    static class Program
    {
        /// <summary>
        /// The till starts the program with its request: process (1 PAGO, 2 VERIFICACION, else
        /// REPORTE), amount, document, station, till, result file name, temporary folder, result
        /// folder, merchant's commercial identifier and accounting code, start and end dates. A
        /// missing trailing argument is empty.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            string Argumento(int i) => i < args.Length ? args[i] : "";

            var model = new ModelSpdv
            {
                Proceso = Modulo.CambiarNombreProceso(Argumento(0)),
                Amount = Argumento(1),
                RifCliente = Argumento(2),
                Estacion = Argumento(3),
                Caja = Argumento(4),
                NombreArchivo = Argumento(5),
                DirectorioTemporal = Argumento(6),
                DirectorioResultado = Argumento(7),
                StartDate = Argumento(10),
                EndDate = Argumento(11)
            };
            Modulo.ProcesoV = model.Proceso;
            var services = new Services(model);
            try
            {
                string mensaje = services.ApiGetToken().GetAwaiter().GetResult();
                if (mensaje != "")
                {
                    Terminar(services, mensaje);
                    return;
                }

                // The device is affiliated once; later starts use the stored row.
                var dao = new DaoConsulta();
                var afiliacion = dao.ListAfiliacion();
                if (afiliacion.Count == 0)
                {
                    var nueva = new ModelAfiliacion
                    {
                        commercialIdentifier = Argumento(8),
                        accountingCode = Argumento(9),
                        deviceIdentifier = Modulo.MacAdress(),
                        deviceName = Modulo.NombreEquipo(),
                        deviceType = "PC"
                    };
                    mensaje = services.ApiAfiliar(nueva).GetAwaiter().GetResult();
                    if (mensaje != "")
                    {
                        Terminar(services, mensaje);
                        return;
                    }
                    new DaoMaestro().AgregarAfiliacion(nueva);
                    afiliacion = dao.ListAfiliacion();
                }

                var verificacion = services.ApiVerificarAfiliacion(afiliacion[0]).GetAwaiter().GetResult();
                if (verificacion.ContainsKey(0))
                {
                    Terminar(services, verificacion[0]);
                    return;
                }

                model.CommercialIdentifier = afiliacion[0].commercialIdentifier;
                model.AccountingCode = afiliacion[0].accountingCode;
                model.DeviceIdentifier = afiliacion[0].deviceIdentifier;
                model.MerchantBankCode = "0115";

                if (model.Proceso != "REPORTE")
                {
                    Application.Run(new frmInterfazB(model));
                    return;
                }

                // The report has no window: the result file is the whole answer.
                var reporte = services.ApiReporte(model).GetAwaiter().GetResult();
                if (reporte.ContainsKey(true))
                {
                    services.ArchivoTemporal(reporte[true]);
                }
                else
                {
                    Terminar(services, reporte[false]);
                }
                services.BorrarTemporal();
            }
            catch (Exception ex)
            {
                Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", typeof(Program),
                    MethodBase.GetCurrentMethod().Name, ex.Message));
                Terminar(services, "Hubo el siguiente error: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows why the request cannot go on and answers the till with the NO result file.
        /// </summary>
        static void Terminar(Services services, string mensaje)
        {
            RadMessageBox.Show(mensaje, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            services.ArchivoTemporal("");
        }
    }
}

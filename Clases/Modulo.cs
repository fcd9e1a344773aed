/*
 * Static helper holding process-wide state and small utilities: settings read once from the
 * application config, values shared between callers, code-to-name mappings for process types, a
 * SQLite connection to BD.db beside the executable, and the machine's Ethernet MAC address and
 * name.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Configuration;
using System.Data;
using System.IO;
using System.Data.SQLite;
using System.Net.NetworkInformation;

namespace Clases
{
    public class Modulo
    {
        public static log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static string Token = "";

        /// <summary>
        /// These settings are read once, when the class is first used; a missing key leaves the
        /// field null.
        /// </summary>
        public static string urlToken = ConfigurationManager.AppSettings["urlToken"];
        public static string urlAfiliacion = ConfigurationManager.AppSettings["urlAfiliacion"];
        public static String userNameUrl = ConfigurationManager.AppSettings["userName"];
        public static String passwordUrl = ConfigurationManager.AppSettings["password"];
        public static string Respuesta = "";
        public static string Referencia = "";
        public static string Monto = "";
        public static string ProcesoV = "";


        /// <summary>
        /// The executable's folder, taken from the first command-line argument, so the database is
        /// found even if the working directory differs.
        /// </summary>
        public static string path = Path.GetDirectoryName(System.Environment.GetCommandLineArgs()[0]);

        //FUNCION PARA ESTABLECER EL NOMBRE DEL SERVICIO
        public static string CambiarNombreProceso(string valorT)
        {
            string Nombre = "";
            // Maps "1" to PAGO and "2" to VERIFICACION; any other value, including null, falls
            // through to REPORTE.
            if (valorT == "1")
            {
                Nombre = "PAGO";
            }
            else if (valorT == "2")
            {
                Nombre = "VERIFICACION";
            }
            else
            {
                Nombre = "REPORTE";
            }

            return Nombre;
        }

        /// <summary>
        /// Returns an opened connection that the caller owns and must close or dispose.
        /// </summary>
        public static SQLiteConnection SetConnection()
        {
            SQLiteConnection db_connect =
                new SQLiteConnection("Data Source=" + path + "/BD.db;Version=3;");

            if (db_connect.State == ConnectionState.Closed)
            {
                db_connect.Open();
            }
            else
            {
                db_connect.Close();
            }


            return db_connect;
        }

        public static string MacAdress() {
            string direccionMac = "";
            // Takes the first interface the system reports with type Ethernet; with none, the
            // result stays an empty string.
            var network = (from x in NetworkInterface.GetAllNetworkInterfaces() where x.NetworkInterfaceType == NetworkInterfaceType.Ethernet select x).FirstOrDefault();
            if (network != null)
            {
                // Gives the hex digits with no separators, for example "001122AABBCC".
                direccionMac = network.GetPhysicalAddress().ToString();
            }
            return direccionMac;
        }

        public static string NombreEquipo()
        {
            return System.Environment.MachineName;
        }

        //FUNCION PARA ESTABLECER EL PROCESO EN EL QUE SE ENVIA AL API
        public static string Proceso(string valorR)
        {
            string Nombre = "";
            // Only "1" means PAGO; every other value, including null, yields DEVOLUCION.
            if (valorR == "1")
            {
                Nombre = "PAGO";
            }
            else
            {
                Nombre = "DEVOLUCION";
            }

            return Nombre;
        }
    }
}

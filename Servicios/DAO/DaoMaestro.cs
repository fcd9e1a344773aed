/*
 * Writes bank and affiliation rows to a SQLite database. Each method opens its own connection from
 * Modulo.SetConnection and runs one parameterized command. Using declarations dispose the command
 * and connection when the method ends. On any failure the method logs the class, method and
 * message through Modulo.Log and rethrows, so callers still see the error. EliminarBanco empties
 * the whole Banco table, so calling it after AgregarBanco erases the rows just added.
 */
using Clases;
using Newtonsoft.Json;
using Servicios.Clases;
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;

namespace Servicios.DAO
{
    public class DaoMaestro
    {
        SQLiteConnection conexionSQLite;
        /// <summary>
        /// Inserts one Banco row from Name and Code; Id, the merchant and device identifiers and
        /// the operation fields are not written.
        /// </summary>
        public void AgregarBanco(Banco modelBanco)
        {
            try
            {
                using SQLiteConnection conexion = Modulo.SetConnection();
                using var command = new SQLiteCommand(@"INSERT INTO Banco (Nombre,
                                                  Codigo)  
                                           VALUES (@Nombre,
                                                   @Codigo) ", conexion);
                // Values are bound as parameters, so quotes or other SQL characters in a bank name
                // are stored as text rather than executed.
                command.Parameters.AddWithValue("@Nombre", modelBanco.Name);
                command.Parameters.AddWithValue("@Codigo", modelBanco.Code);
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Logs, for example, CLASE:Servicios.DAO.DaoMaestro,METODO:AgregarBanco, ERROR:
                // followed by the exception message; GetType gives the runtime type, so a subclass
                // would show its own name.
                Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, ex.Message));
                throw ex;
            }
        }

        /// <summary>
        /// Removes every row of Banco because the DELETE has no WHERE clause; on an already empty
        /// table it changes nothing.
        /// </summary>
        public void EliminarBanco()
        {
            try
            {

                using SQLiteConnection conexion = Modulo.SetConnection();
                using var command = new SQLiteCommand(@"DELETE FROM Banco", conexion);
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, ex.Message));
                throw ex;
            }
        }

        /// <summary>
        /// Inserts one Afiliacion row from the identifiers, the device name and type, and the
        /// accounting code. It returns the affected row count from ExecuteNonQuery, which is 1 for
        /// a successful insert and is not the new row id.
        /// </summary>
        public int AgregarAfiliacion(ModelAfiliacion modelAfiliacion)
        {
            try
            {
                using SQLiteConnection conexion = Modulo.SetConnection();
                using var command = new SQLiteCommand(@"INSERT INTO Afiliacion (CommercialIdentifier,
                                                       AccountingCode,
                                                       DeviceIdentifier,
                                                       DeviceName,
                                                       DeviceType,
                                                       Latitude,
                                                       Longitude)  
                                           VALUES (@CommercialIdentifier,
                                                   @AccountingCode,
                                                   @DeviceIdentifier,
                                                   @DeviceName,
                                                   @DeviceType,
                                                   @Latitude,
                                                   @Longitude) ", conexion);
                command.Parameters.AddWithValue("@CommercialIdentifier", modelAfiliacion.commercialIdentifier);
                command.Parameters.AddWithValue("@AccountingCode", modelAfiliacion.accountingCode);
                command.Parameters.AddWithValue("@DeviceIdentifier", modelAfiliacion.deviceIdentifier);
                command.Parameters.AddWithValue("@DeviceName", modelAfiliacion.deviceName);
                command.Parameters.AddWithValue("@DeviceType", modelAfiliacion.deviceType);
                // Latitude and longitude are always stored as 0, since ModelAfiliacion carries no
                // coordinates.
                command.Parameters.AddWithValue("@Latitude", 0);
                command.Parameters.AddWithValue("@Longitude", 0);

                command.CommandType = CommandType.Text;
                return command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, ex.Message));
                throw ex;
            }
        }


    }
}

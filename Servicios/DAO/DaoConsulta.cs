/*
 * Reads local SQLite tables into lists of model objects. Each method opens its own connection from
 * Clases.Modulo.SetConnection, runs a fixed query and maps each row by column position. The
 * reader, command and connection are disposed by using declarations when the method exits. On any
 * exception the error is logged with the class and method name and null is returned. Callers must
 * therefore treat null as failure, which is distinct from the empty list returned when the table
 * has no rows.
 */
using Servicios.Clases;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;

namespace Servicios.DAO
{
    public class DaoConsulta
    {
        SQLiteConnection conexionSQLite;
        /// <summary>
        /// Returns every row of Banco with no filter or order. The column order Id, Nombre, Codigo
        /// in the query must match the indexes 0, 1 and 2 read below.
        /// </summary>
        public List<Banco> ListaBanco()
        {
            try
            {
                string sqlQuery = @"SELECT Id,
                                                    Nombre,
                                                    Codigo
                                             FROM   Banco ";

                using SQLiteConnection conexion = global::Clases.Modulo.SetConnection();
                using SQLiteCommand command = new SQLiteCommand
                {
                    CommandText = sqlQuery,
                    CommandType = System.Data.CommandType.Text,
                    Connection = conexion
                };
                using SQLiteDataReader reader = command.ExecuteReader();
                List<Banco> ListBanco = new List<Banco>();
                while (reader.Read())
                {
                    // A NULL Nombre or Codigo becomes an empty string, because DBNull converts to
                    // "". A NULL Id makes Convert.ToInt32 throw, and the method then returns null.
                    ListBanco.Add(new Banco()
                    {
                        Id = Convert.ToInt32(reader.GetValue(0)),
                        Name = reader.GetValue(1).ToString(),
                        Code = reader.GetValue(2).ToString()
                    });
                }
                return ListBanco;
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                return null;
            }
        }

        /// <summary>
        /// Although a list is returned, ORDER BY Id DESC LIMIT 1 yields at most one row, the
        /// affiliation with the highest Id, so callers get zero or one item.
        /// </summary>
        public List<ModelAfiliacion> ListAfiliacion()
        {
            try
            {
                string sqlQuery = @"SELECT Id,
                                                    CommercialIdentifier,
                                                    AccountingCode,
                                                    DeviceIdentifier,
                                                    DeviceName,
                                                    DeviceType,
                                                    Latitude,
                                                    Longitude                                   
                                             FROM   Afiliacion ORDER BY Id DESC LIMIT 1 ";

                using SQLiteConnection conexion = global::Clases.Modulo.SetConnection();
                using SQLiteCommand command = new SQLiteCommand
                {
                    CommandText = sqlQuery,
                    CommandType = System.Data.CommandType.Text,
                    Connection = conexion
                };
                using SQLiteDataReader reader = command.ExecuteReader();
                List <ModelAfiliacion> ListModelAfiliacion = new List<ModelAfiliacion>();
                while (reader.Read())
                {
                    // Only the first six selected columns are mapped; Latitude and Longitude at
                    // indexes 6 and 7 are selected but not read here.
                    ListModelAfiliacion.Add(new ModelAfiliacion()
                    {
                        id = Convert.ToInt32(reader.GetValue(0)),
                        commercialIdentifier = reader.GetValue(1).ToString(),
                        accountingCode = reader.GetValue(2).ToString(),
                        deviceIdentifier = reader.GetValue(3).ToString(),
                        deviceName = reader.GetValue(4).ToString(),
                        deviceType = reader.GetValue(5).ToString()
                    });
                }
                return ListModelAfiliacion;
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                return null;
            }
        }
    }
}

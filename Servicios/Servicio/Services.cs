/*
 * Wraps the merchant payment HTTP API and the files that report its results. ApiGetToken must run
 * first: it stores the access token in Clases.Modulo.Token, and each other Api method sends that
 * token as a Bearer header to endpoints under Modulo.urlAfiliacion. Results come back as an empty
 * string or as a small dictionary whose key marks success and whose value is user-facing Spanish
 * text. ApiAVerificarPago also leaves the amount and reference in Modulo. ArchivoTemporal writes
 * those values out when Modulo.ProcesoV is VERIFICACION, and then CambiarArchivo moves the file
 * from DirectorioTemporal to DirectorioResultado.
 */
using frmInterfaz;
using Newtonsoft.Json;
using RestSharp;
using Servicios.Clases;
using Afiliacion = Servicios.Clases.Afiliacion;
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace Servicios.Servicio
{
    public class Services
    {
        /// <summary>
        /// Supplies the paths and the file name used by ArchivoTemporal, CambiarArchivo and
        /// BorrarTemporal, and is set once in the constructor. If it is null, those methods fail on
        /// their first access to it.
        /// </summary>
        ModelSpdv ModelSpdvL;
        public Services(ModelSpdv ModelSpdv)
        {
            ModelSpdvL = ModelSpdv;
        }

        /// <summary>
        /// Starts the Windows location watcher, waiting up to one second, and reads whatever
        /// position it holds at that moment. The result is latitude and longitude joined by a colon
        /// and formatted with the current culture, so 10.5 and -66.9 give "10.5:-66.9", or
        /// "10,5:-66,9" under a comma-decimal culture. When no fix is known the fallback "0:0" is
        /// returned, so callers cannot tell a missing fix from a real zero coordinate.
        /// </summary>
        public async Task<string> BuscarLocalizacion()
        {
            var watcher = new GeoCoordinateWatcher();
            // Do not suppress prompt, and wait 1000 milliseconds to start.
            watcher.TryStart(false, TimeSpan.FromMilliseconds(1000));
            GeoCoordinate coord = watcher.Position.Location;
            watcher.Dispose();
            if (!coord.IsUnknown)
            {
                return string.Format("{0}:{1}", coord.Latitude, coord.Longitude);
            }
            else
            {
                return "0:0";
            }
        }

        /// <summary>
        /// Writes the result file. When the response is non-empty the file holds "OK" followed by
        /// the response; otherwise it holds the single line "NO". A null response throws on Length,
        /// and that exception is logged and rethrown.
        /// </summary>
        public void ArchivoTemporal(string Respuesta)
        {
            try
            {
                if (!Directory.Exists(ModelSpdvL.DirectorioTemporal))
                {
                    Directory.CreateDirectory(ModelSpdvL.DirectorioTemporal);
                }
                // If a previous file of the same name is still in the temporary directory, every
                // .txt file there is removed, read-only flags included. When the name ends in
                // .txt, the append-mode writer below therefore starts an empty file instead of
                // adding to old content.
                if (File.Exists(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo))
                {
                    string[] FilesToDelete = Directory.GetFiles(ModelSpdvL.DirectorioTemporal, "*.txt");
                    for (int i = 0; i < FilesToDelete.Length; i++)
                    {
                        File.SetAttributes(FilesToDelete[i], FileAttributes.Normal);
                        File.Delete(FilesToDelete[i]);
                    }
                }

                using (StreamWriter sw = new StreamWriter(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo, true))
                {
                    if (Respuesta.Length > 0)
                    {
                        sw.WriteLine("OK");
                        sw.WriteLine(Respuesta);
                        // Monto and Referencia are the values left in Modulo by ApiAVerificarPago,
                        // so in the VERIFICACION process that call must succeed before this one,
                        // or whatever Modulo already holds gets written.
                        if (global::Clases.Modulo.ProcesoV == "VERIFICACION")
                        {
                            sw.WriteLine(global::Clases.Modulo.Monto);
                            sw.WriteLine(global::Clases.Modulo.Referencia);
                        }
                    }
                    else
                    {
                        sw.WriteLine("NO");
                    }
                }
                // This call comes after the using block so the writer is flushed and closed before
                // the file is moved.
                CambiarArchivo();
                global::Clases.Modulo.Log.Info("ArchivoTemporal" + Respuesta);
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }

        /// <summary>
        /// Publishes the temporary file by moving it into DirectorioResultado, creating that
        /// directory first. Nothing is moved when the temporary file does not exist, but the Info
        /// line is still logged.
        /// </summary>
        public void CambiarArchivo()
        {
            try
            {
                if (!Directory.Exists(ModelSpdvL.DirectorioResultado))
                {
                    Directory.CreateDirectory(ModelSpdvL.DirectorioResultado);
                }
                if (File.Exists(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo))
                {
                    if (File.Exists(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo))
                    {
                        // File.Move does not overwrite, so any result file of the same name is
                        // deleted first; File.Delete does nothing when that file is absent.
                        File.Delete(ModelSpdvL.DirectorioResultado + "\\" + ModelSpdvL.NombreArchivo);
                    }
                    File.Move(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo, ModelSpdvL.DirectorioResultado + "\\" + ModelSpdvL.NombreArchivo);
                }
                global::Clases.Modulo.Log.Info("CambiarArchivo");
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }

        /// <summary>
        /// Unlike the other file methods, this one only logs failures and does not rethrow. It does
        /// nothing, not even logging, when the temporary directory is missing.
        /// </summary>
        public void BorrarTemporal()
        {
            try
            {
                if (Directory.Exists(ModelSpdvL.DirectorioTemporal))
                {
                    if (File.Exists(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo))
                    {
                        File.Delete(ModelSpdvL.DirectorioTemporal + "\\" + ModelSpdvL.NombreArchivo);
                    }
                    global::Clases.Modulo.Log.Info("BorrarTemporal");
                }
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
            }
        }

        /// <summary>
        /// Requests an OAuth password-grant token using the user name and password held in Modulo.
        /// An empty string means success. Any non-empty return is a message to show, covering both
        /// a non-200 status and an exception, which is caught here rather than rethrown.
        /// </summary>
        public async Task<string> ApiGetToken()
        {
            try
            {
                var client = new RestClient(global::Clases.Modulo.urlToken);
                var request = new RestRequest("connect/token", Method.Post);
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                request.AddParameter("client_id", "swaggerUI", ParameterType.GetOrPost);
                request.AddParameter("grant_type", "password", ParameterType.GetOrPost);
                request.AddParameter("client_secret", "secret", ParameterType.GetOrPost);
                request.AddParameter("scope", "profile APIAuth  APILookupTables APIAttachment APIComments APIBanking APIGateway APIInventory", ParameterType.GetOrPost);
                request.AddParameter("userName", global::Clases.Modulo.userNameUrl, ParameterType.GetOrPost);
                request.AddParameter("password", global::Clases.Modulo.passwordUrl, ParameterType.GetOrPost);

                var response = await client.ExecutePostAsync(request);
                global::Clases.Modulo.Log.Info("ApiGetToken" + response);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return "El token no pudo obtenerse, proceso terminado.";
                }
                // A 200 body without access_token leaves Modulo.Token null, and later
                // Authorization headers then carry "Bearer " with no token.
                var mensaje = JsonConvert.DeserializeObject<Token>(response.Content);
                global::Clases.Modulo.Log.Info("ApiGetToken" + mensaje);

                global::Clases.Modulo.Token = mensaje.access_token;
                return "";
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                return "Hubo el siguiente error: " + Err.Message;
            }
        }

        /// <summary>
        /// Posts the affiliation model and returns an empty string on 200, or a message from the
        /// error body otherwise. The body is parsed before the status is checked, so an empty or
        /// non-JSON body makes the deserializer throw, and that exception is logged and rethrown to
        /// the caller.
        /// </summary>
        public async Task<string> ApiAfiliar(ModelAfiliacion ModelAfiliacionL)
        {
            try
            {
                var client = new RestClient(global::Clases.Modulo.urlAfiliacion + "/DeviceAffiliation/Affiliation");
                var request = new RestRequest();
                request.Method = Method.Post;
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Locale", "es");
                request.AddHeader("Authorization", "Bearer " + global::Clases.Modulo.Token);

                request.AddJsonBody(ModelAfiliacionL);
                request.AddParameter("application/json", ModelAfiliacionL, ParameterType.RequestBody);

                var response = await client.ExecuteAsync(request);
                global::Clases.Modulo.Log.Info("ApiAfiliar" + response);

                string contenido = response.Content;
                global::Clases.Modulo.Log.Info("ApiAfiliar" + contenido);

                Afiliacion.root mensaje = System.Text.Json.JsonSerializer.Deserialize<Afiliacion.root>(contenido);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // An error response without a validation entry gets the fixed message.
                    if (mensaje.validation == null || mensaje.validation.Count == 0 || mensaje.validation[0].message == null)
                    {
                        return "Tienda no encontrada para afiliar.";
                    }
                    else
                    {
                        return mensaje.validation[0].message;
                    }
                }
                return "";
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }

        /// <summary>
        /// Looks up the affiliation for the model's deviceIdentifier, which is appended as the last
        /// URL segment. The returned dictionary has exactly one entry: key 0 with a fixed failure
        /// text, or key 1 with the affiliation status description.
        /// </summary>
        public async Task<Dictionary<int, string>> ApiVerificarAfiliacion(ModelAfiliacion ModelAfiliacionR)
        {
            Dictionary<int, string> Mensaje = new Dictionary<int, string>();
            try
            {
                var client = new RestClient(global::Clases.Modulo.urlAfiliacion + "/DeviceAffiliation/GetAffiliationByDeviceIdentifier/" + ModelAfiliacionR.deviceIdentifier);
                var request = new RestRequest();
                request.Method = Method.Get;
                request.AddHeader("Authorization", "Bearer " + global::Clases.Modulo.Token);

                var response = await client.ExecuteAsync(request);
                global::Clases.Modulo.Log.Info("ApiVerificarAfiliacion" + response);

                string contenido = response.Content;
                global::Clases.Modulo.Log.Info("ApiVerificarAfiliacion" + contenido);

                Afiliacion.root mensaje = System.Text.Json.JsonSerializer.Deserialize<Afiliacion.root>(contenido);

                // These three statuses, and any other response that carries no affiliation data
                // (an expired token, a server error), are handled before reading data.
                if ((response.StatusCode == System.Net.HttpStatusCode.NotFound) || (response.StatusCode == System.Net.HttpStatusCode.BadRequest) || (response.StatusCode == System.Net.HttpStatusCode.PreconditionFailed) || mensaje?.data == null)
                {
                    Mensaje.Add(0, "Pagina no encontrada para afiliación o hubo una mala respuesta.");
                }
                else
                {
                    // EXPIRED and INACTIVE count as failures and get the same text as a bad
                    // response. Any other description is passed back unchanged under key 1, so
                    // callers should test the key rather than the text.
                    switch (mensaje.data.affiliationStatus.description)
                    {
                        case "EXPIRED":
                            Mensaje.Add(0, "Pagina no encontrada para afiliación o hubo una mala respuesta.");
                            break;
                        case "INACTIVE":
                            Mensaje.Add(0, "Pagina no encontrada para afiliación o hubo una mala respuesta.");
                            break;
                        default:
                            Mensaje.Add(1, mensaje.data.affiliationStatus.description);
                            break;
                    }
                }
                return Mensaje;
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }

        /// <summary>
        /// Posts the bank query model and returns the bank list from a 200 body. Any other status
        /// and any exception both give null, so callers cannot tell a refused request from a failed
        /// one.
        /// </summary>
        public async Task<List<Banco>> Apibancos(Banco modelBanco)
        {
            try
            {
                var client = new RestClient(global::Clases.Modulo.urlAfiliacion + "/Merchant/GetBanksAvailable");
                var request = new RestRequest();
                request.Method = Method.Post;
                request.AddHeader("Authorization", "Bearer " + global::Clases.Modulo.Token);
                request.AddHeader("Accept", "application/json");

                request.AddJsonBody(modelBanco);

                var response = await client.ExecuteAsync(request);
                global::Clases.Modulo.Log.Info("ApiVerificarAfiliacion" + response);

                string contenido = response.Content;
                global::Clases.Modulo.Log.Info("ApiVerificarAfiliacion" + contenido);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Bancos mensaje = System.Text.Json.JsonSerializer.Deserialize<Bancos>(contenido);
                    return mensaje.ListaBancos;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                return null;
            }
        }

        /// <summary>
        /// Creates a digital payment from the given model. On a 200 response, the dictionary's true
        /// entry holds the body's data field.
        /// </summary>
        public async Task<Dictionary<bool, string>> ApiAPagar(Pago Pago)
        {
            string valor = "";
            Dictionary<bool, string> Mensaje = new Dictionary<bool, string>();

            try
            {
                var client = new RestClient(global::Clases.Modulo.urlAfiliacion + "/Merchant/CreateDigitalPayment");
                var request = new RestRequest();
                request.Method = Method.Post;
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Authorization", "Bearer " + global::Clases.Modulo.Token);
                request.AddHeader("Locale", "es");

                request.AddJsonBody(Pago);
                request.AddParameter("application/json", Pago, ParameterType.RequestBody);

                var response = await client.ExecuteAsync(request);
                global::Clases.Modulo.Log.Info("ApiAPagar" + response);

                string contenido = response.Content;
                global::Clases.Modulo.Log.Info("ApiAPagar" + contenido);

                // The body is parsed before the status check, so a body that is not JSON throws
                // here and the exception is rethrown below.
                ModelMensaje mensaje = System.Text.Json.JsonSerializer.Deserialize<ModelMensaje>(contenido);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Mensaje.Add(true, mensaje.data);
                }
                else
                {
                    // For an error status the text is chosen in this order: exception if present,
                    // else message, else a fixed fallback. For example, a body carrying only a
                    // message puts that message under false.
                    if (mensaje.exception == null)
                    {
                        if (mensaje.message == null)
                        {
                            valor = "No se pudo realizar la operación.";
                        }
                        else
                        {
                            valor = mensaje.message;
                        }
                    }
                    else
                    {
                        valor = mensaje.exception;
                    }
                }
                Mensaje.Add(false, valor);
                return Mensaje;
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }

        /// <summary>
        /// Validates a payment. On 200 it stores the amount and transaction id in Modulo.Monto and
        /// Modulo.Referencia, where ArchivoTemporal later reads them, and returns true with "OK".
        /// Any other status returns false with a message chosen according to the status.
        /// </summary>
        public async Task<Dictionary<bool, string>> ApiAVerificarPago(Pago Pago)
        {
            Dictionary<bool, string> Mensaje = new Dictionary<bool, string>();
            try
            {
                var client = new RestClient(global::Clases.Modulo.urlAfiliacion + "/Merchant/ValidateDigitalPayment");
                var request = new RestRequest();
                request.Method = Method.Post;
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Authorization", "Bearer " + global::Clases.Modulo.Token);
                request.AddHeader("Locale", "es");

                request.AddJsonBody(Pago);
                request.AddParameter("application/json", Pago, ParameterType.RequestBody);

                var response = await client.ExecuteAsync(request);
                global::Clases.Modulo.Log.Info("ApiAVerificarPago" + response);

                string contenido = response.Content;
                global::Clases.Modulo.Log.Info("ApiAVerificarPago" + contenido);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Afiliacion.root mensaje = System.Text.Json.JsonSerializer.Deserialize<Afiliacion.root>(contenido);
                    // Commas become dots so the stored amount always uses a dot separator; a value
                    // that formats as "12,5" under a comma-decimal culture is stored as "12.5".
                    global::Clases.Modulo.Monto = mensaje.data.amount.ToString().Replace(",", ".");
                    global::Clases.Modulo.Referencia = mensaje.data.transactionId.ToString();
                    Mensaje.Add(true, "OK");
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.PreconditionFailed)
                {
                    Afiliacion.root mensaje = System.Text.Json.JsonSerializer.Deserialize<Afiliacion.root>(contenido);
                    // A 412 body carries validation entries, and the first entry's message is
                    // used. A null or empty list gives the fixed fallback, because the
                    // null-conditional comparison evaluates to false.
                    Mensaje.Add(false, mensaje.validation?.Count > 0 ? mensaje.validation[0].message : "No se pudo realizar la operación.");
                }
                else
                {
                    ModelMensaje mensaje = System.Text.Json.JsonSerializer.Deserialize<ModelMensaje>(contenido);
                    // Other statuses read message from the generic error shape, which is null when
                    // the body has no message.
                    Mensaje.Add(false, mensaje.message);
                }
                return Mensaje;
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }

        /// <summary>
        /// Asks the API to generate the merchant payment report for the commerce, device, station,
        /// till and date range in the model, sending the whole model as the JSON body. A 200 with
        /// data true gives true with "OK", and data false gives false with a no-transactions text.
        /// Any other status returns false with the body's exception text.
        /// </summary>
        public async Task<Dictionary<bool, string>> ApiReporte(ModelSpdv ModelSpdv)
        {
            Dictionary<bool, string> Mensaje = new Dictionary<bool, string>();
            try
            {
                var client = new RestClient(global::Clases.Modulo.urlAfiliacion + "/Merchant/GenerateMerchantPaymentReport");
                var request = new RestRequest();
                request.Method = Method.Post;
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Authorization", "Bearer " + global::Clases.Modulo.Token);
                request.AddHeader("Locale", "es");

                request.AddJsonBody(ModelSpdv);
                request.AddParameter("application/json", ModelSpdv, ParameterType.RequestBody);
                // Logs the request fields before sending, so a call that fails still leaves its
                // inputs in the log.
                global::Clases.Modulo.Log.Info("ApiReporte Response: CommercialIdentifier:" + ModelSpdv.CommercialIdentifier + "/AccountingCode:" + ModelSpdv.AccountingCode + "/DeviceIdentifier:" + ModelSpdv.DeviceIdentifier + "/MerchantBankCode:" + ModelSpdv.MerchantBankCode + "/Amount:" + ModelSpdv.Amount + "/Estacion:" + ModelSpdv.Estacion + "/Caja:" + ModelSpdv.Caja + "/StartDate:" + ModelSpdv.StartDate + "/EndDate:" + ModelSpdv.EndDate);
                var response = await client.ExecuteAsync(request);
                // ErrorMessage reports transport failures, which carry no HTTP status of their
                // own.
                global::Clases.Modulo.Log.Info("ApiReporte:ESTATUSCODE:" + response.StatusCode.ToString() + "/ERROR:" + response.ErrorMessage);

                string contenido = response.Content;
                global::Clases.Modulo.Log.Info("ApiReporte:" + contenido);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    DataReporte mensaje = System.Text.Json.JsonSerializer.Deserialize<DataReporte>(contenido);
                    if (mensaje.data)
                    {
                        Mensaje.Add(true, "OK");
                    }
                    else
                    {
                        Mensaje.Add(false, "No existen transacciones en este día.");
                    }
                }
                else
                {
                    ModelMensaje mensaje = System.Text.Json.JsonSerializer.Deserialize<ModelMensaje>(contenido);
                    Mensaje.Add(false, mensaje.exception);
                }
                return Mensaje;
            }
            catch (Exception Err)
            {
                global::Clases.Modulo.Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", this.GetType(), MethodBase.GetCurrentMethod().Name, Err.Message));
                throw Err;
            }
        }
    }
}

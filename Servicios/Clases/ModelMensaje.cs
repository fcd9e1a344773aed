/*
 * Holds a service reply: data and message as text, operation id and name, validation errors and
 * exception text.
 */
using Newtonsoft.Json;

namespace Servicios.Clases
{
    public class ModelMensaje
    {
        public string data { get; set; }

        public string message { get; set; }

        public string operationId { get; set; }

        public string operationName { get; set; }

        public validation[] validation { get; set; }

        public string exception { get; set; }
    }
}

/*
 * Maps a System.Text.Json bank list response: the data array fills ListaBancos, next to
 * operationId and operationName.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Servicios.Clases
{
    public class Bancos
    {
        [JsonPropertyName("data")]
        public List<Banco> ListaBancos { get; set; }

        [JsonPropertyName("operationId")]
        public string OperationId { get; set; }

        [JsonPropertyName("operationName")]
        public string OperationName { get; set; }
    }
}

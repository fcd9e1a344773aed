/*
 * Describes a bank by id, name and code, plus merchant and device identifiers. JsonPropertyName
 * maps name, code, operationId and operationName to their lower-case JSON keys under
 * System.Text.Json. DaoMaestro.AgregarBanco stores only Name and Code.
 */
using System.Text.Json.Serialization;

namespace Servicios.Clases
{
    public class Banco
    {
        public int Id { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonPropertyName("code")]
        public string Code { get; set; }

        public string CommercialIdentifier { get; set; }

        public string AccountingCode { get; set; }

        public string DeviceIdentifier { get; set; }

        public string MerchantBankCode { get; set; }

        [JsonPropertyName("operationId")]
        public string OperationId { get; set; }

        [JsonPropertyName("operationName")]
        public string OperationName { get; set; }

    }
}

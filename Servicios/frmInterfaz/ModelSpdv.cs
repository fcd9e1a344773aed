/*
 * Carries the settings of one run. The two directories and NombreArchivo tell Services where to
 * write and move the result file, and ApiReporte sends the whole object as its JSON request body.
 */
namespace frmInterfaz
{
    public class ModelSpdv
    {
        public string CommercialIdentifier { get; set; }
        public string AccountingCode { get; set; }
        /// <summary>
        /// Joined to each directory with a backslash to form both the temporary path and the result
        /// path.
        /// </summary>
        public string NombreArchivo { get; set; }
        public string Amount { get; set; }
        public string Estacion { get; set; }
        public string Caja { get; set; }
        public string DirectorioTemporal { get; set; }
        public string DirectorioResultado { get; set; }
        public string Proceso { get; set; }
        public string RifCliente { get; set; }
        public string Reference { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string MerchantBankCode { get; set; }
        public string DeviceIdentifier { get; set; }
    }
}

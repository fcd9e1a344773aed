/*
 * Describes a device affiliation by id, commercial and device identifiers, device name and type,
 * accounting code, expiry as text, company, store, name and description.
 * DaoMaestro.AgregarAfiliacion writes only the two identifiers, the device name and type, and the
 * accounting code.
 */
namespace Servicios.Clases
{
    public class ModelAfiliacion
    {
        public int id { get; set; }

        public string commercialIdentifier { get; set; }

        public string deviceIdentifier { get; set; }

        public string deviceName { get; set; }

        public string deviceType { get; set; }

        public string accountingCode { get; set; }

        public string activationCodeExpiration { get; set; }

        private ModelAfiliacionStatus ModelAfiliacionStatus { get; set; }

        public string CompanyId { get; set; }

        public string StoreId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}

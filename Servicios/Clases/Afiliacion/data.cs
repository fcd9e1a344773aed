/*
 * Carries one flat record that mixes device affiliation details with transaction details. The
 * affiliation side holds identifiers, coordinates, an activation code with its expiry, a status,
 * and company and store ids. The transaction side holds a transaction id, bank reference, amount,
 * message and creation date. Fields absent from the parsed input keep their defaults: null for
 * strings, zero for numbers and DateTime.MinValue for dates.
 */
using System;

namespace Servicios.Clases.Afiliacion
{
    public class data
    {
        public string commercialIdentifier { get; set; }

        public string accountingCode { get; set; }

        public string deviceIdentifier { get; set; }

        public string deviceName { get; set; }

        public string deviceType { get; set; }

        public double latitude { get; set; }

        public double longitude { get; set; }

        public string activationCode { get; set; }

        public DateTime activationCodeExpiration { get; set; }

        public affiliationStatus affiliationStatus { get; set; }

        public string companyId { get; set; }

        public string storeId { get; set; }

        public string id { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public int transactionId { get; set; }

        public string bankOperationReference { get; set; }

        public string deviceAffiliationId { get; set; }

        public double amount { get; set; }

        public string operationMessage { get; set; }

        public DateTime createdDate { get; set; }

    }
}

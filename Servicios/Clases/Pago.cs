/*
 * Holds a payment's merchant and device identifiers, merchant bank code, beneficiary phone,
 * identification and bank code, amount, reference and date. All are strings, so the amount and
 * date are kept as unparsed text.
 */
namespace Servicios.Clases
{
    public class Pago
    {
        public string CommercialIdentifier { get; set; }

        public string AccountingCode { get; set; }

        public string DeviceIdentifier { get; set; }

        public string MerchantBankCode { get; set; }

        public string BeneficiaryPhoneNumber { get; set; }

        public string BeneficiaryIdentification { get; set; }

        public string BeneficiaryBankCode { get; set; }

        public string Amount { get; set; }

        public string Reference { get; set; }

        public string OperationDate { get; set; }
    }
}

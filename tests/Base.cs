/*
 * Base class for every test class here. Its constructor does the setup: it copies BD.db into a
 * fresh temporary folder, points the static Modulo.path at that folder, builds a ModelSpdv with
 * random merchant and device identifiers, and fetches a token. The helpers then build affiliations
 * and payments for that model and read back the result file. Modulo's fields are static and shared
 * by all tests, which is why the assembly turns off parallel test runs.
 */
using Clases;
using frmInterfaz;
using Servicios.Clases;
using Servicios.Servicio;
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test gets a copy of the shipped BD.db as Modulo.path, a token from the provider
    /// stand-in that tests/run starts, and a merchant and device of its own.
    /// </summary>
    public abstract class Base
    {
        /// <summary>
        /// A new GUID for each instance. xUnit constructs the class anew for every test, so each
        /// test gets its own folder and its own database copy.
        /// </summary>
        protected readonly string Carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected readonly ModelSpdv Model;
        protected readonly Services Servicio;
        protected static readonly string Hoy = DateTime.Today.ToString("MM/dd/yyyy");

        protected Base()
        {
            Directory.CreateDirectory(Carpeta);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BD.db"), Path.Combine(Carpeta, "BD.db"));
            Modulo.path = Carpeta;
            // The first nine hex characters of a GUID. With the prefixes below this gives, for
            // example, "J" plus nine characters for the merchant, so tests do not see each other's
            // affiliations or payments.
            string id = Guid.NewGuid().ToString("N").Substring(0, 9);
            Model = new ModelSpdv
            {
                CommercialIdentifier = "J" + id, AccountingCode = "C" + id, DeviceIdentifier = "D" + id,
                NombreArchivo = "resultado.txt", DirectorioTemporal = Path.Combine(Carpeta, "tmp"),
                DirectorioResultado = Path.Combine(Carpeta, "res")
            };
            Servicio = new Services(Model);
            // An empty message means the token was obtained, as Program.Main also reads it. The
            // call uses .Result because a constructor cannot await.
            Assert.Equal("", Servicio.ApiGetToken().Result);
        }

        protected ModelAfiliacion Afiliacion(string dispositivo) => new ModelAfiliacion
        {
            commercialIdentifier = Model.CommercialIdentifier, accountingCode = Model.AccountingCode,
            deviceIdentifier = dispositivo, deviceName = "CAJA1", deviceType = "PC"
        };

        /// <summary>
        /// Affiliates the model's device first, then pays 150.75. An empty message under key false
        /// means the payment was accepted, and the reference under key true is returned.
        /// </summary>
        protected async Task<string> Pagar()
        {
            Assert.Equal("", await Servicio.ApiAfiliar(Afiliacion(Model.DeviceIdentifier)));
            var pagado = await Servicio.ApiAPagar(Pago("150.75"));
            Assert.Equal("", pagado[false]);
            return pagado[true];
        }

        protected Pago Pago(string monto) => new Pago
        {
            CommercialIdentifier = Model.CommercialIdentifier, AccountingCode = Model.AccountingCode,
            DeviceIdentifier = Model.DeviceIdentifier, MerchantBankCode = "0115", BeneficiaryPhoneNumber = "584141234567",
            BeneficiaryIdentification = "V12345678", BeneficiaryBankCode = "0134", Amount = monto
        };

        /// <summary>
        /// Reads the answer that ArchivoTemporal leaves in DirectorioResultado under NombreArchivo.
        /// </summary>
        protected string Resultado() => File.ReadAllText(Path.Combine(Model.DirectorioResultado, Model.NombreArchivo));
    }
}

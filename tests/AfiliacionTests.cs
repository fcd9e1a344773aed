/*
 * Covers the token request, device affiliation and its verification, the bank list from the
 * provider, and the affiliation and bank tables read and written through DaoMaestro and
 * DaoConsulta.
 */
using Clases;
using Servicios.Clases;
using Servicios.DAO;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class AfiliacionTests : Base
    {
        [Fact]
        public async Task TokenSoloConLaClaveCorrecta()
        {
            // The Base constructor has already obtained a token. A wrong password then has to give
            // the fixed failure message.
            Assert.NotEqual("", Modulo.Token);
            string clave = Modulo.passwordUrl;
            Modulo.passwordUrl = "otra";
            try
            {
                Assert.Equal("El token no pudo obtenerse, proceso terminado.", await Servicio.ApiGetToken());
            }
            finally
            {
                // Restores the static password so that later tests, which share Modulo, can still
                // get tokens.
                Modulo.passwordUrl = clave;
            }
        }

        [Fact]
        public async Task AfiliacionGuardadaYVerificada()
        {
            // Stores two affiliations in turn. Reading back a single row holding the second device
            // shows that storing replaces the earlier row instead of adding another.
            foreach (string dispositivo in new[] { "PRIMERO", Model.DeviceIdentifier })
            {
                Assert.Equal("", await Servicio.ApiAfiliar(Afiliacion(dispositivo)));
                Assert.Equal(1, new DaoMaestro().AgregarAfiliacion(Afiliacion(dispositivo)));
            }
            var guardada = Assert.Single(new DaoConsulta().ListAfiliacion());
            Assert.Equal(Model.DeviceIdentifier, guardada.deviceIdentifier);

            // In the verification answer, key 1 carries the status name and key 0 carries a
            // failure message, the key Program.Main checks.
            Assert.Equal("ACTIVE", (await Servicio.ApiVerificarAfiliacion(guardada))[1]);
            guardada.deviceIdentifier = "DESCONOCIDO";
            Assert.True((await Servicio.ApiVerificarAfiliacion(guardada)).ContainsKey(0));
        }

        [Fact]
        public async Task AfiliarSinCodigoContableDaLaValidacion()
        {
            var afiliacion = Afiliacion(Model.DeviceIdentifier);
            afiliacion.accountingCode = null;
            // The message is passed through from the provider's validation list.
            Assert.Equal("El campo accountingCode es requerido.", await Servicio.ApiAfiliar(afiliacion));
        }

        [Fact]
        public async Task BancosDelProveedorYGuardados()
        {
            await Servicio.ApiAfiliar(Afiliacion(Model.DeviceIdentifier));
            var banco = new Banco { CommercialIdentifier = Model.CommercialIdentifier, DeviceIdentifier = Model.DeviceIdentifier };
            Assert.Contains(await Servicio.Apibancos(banco), b => b.Code == "0134" && b.Name == "Banesco");
            banco.DeviceIdentifier = "NO AFILIADO";
            // An unaffiliated device gives null instead of a list.
            Assert.Null(await Servicio.Apibancos(banco));

            var dao = new DaoMaestro();
            dao.AgregarBanco(new Banco { Name = "Viejo", Code = "0001" });
            dao.EliminarBanco();
            // EliminarBanco clears the table, so only this bank remains. The apostrophe checks
            // that the name is stored and read back unchanged.
            dao.AgregarBanco(new Banco { Name = "Banco O'Higgins", Code = "0134" });
            var guardado = Assert.Single(new DaoConsulta().ListaBanco());
            Assert.Equal("Banco O'Higgins", guardado.Name);
            Assert.Equal("0134", guardado.Code);
        }

        [Fact]
        public void SinTablasLasListasSonNulas()
        {
            // The folder has no BD.db, so both lists come back null rather than empty.
            Modulo.path = Directory.CreateDirectory(Path.Combine(Carpeta, "vacia")).FullName;
            Assert.Null(new DaoConsulta().ListaBanco());
            Assert.Null(new DaoConsulta().ListAfiliacion());
        }
    }
}

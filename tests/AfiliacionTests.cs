using Clases;
using Servicios.Clases;
using Servicios.DAO;
using System.IO;
using Xunit;

namespace Tests
{
    public class AfiliacionTests : Base
    {
        [Fact]
        public void TokenSoloConLaClaveCorrecta()
        {
            Assert.NotEqual("", Modulo.Token);
            string clave = Modulo.passwordUrl;
            Modulo.passwordUrl = "otra";
            try
            {
                Assert.Equal("El token no pudo obtenerse, proceso terminado.", Servicio.ApiGetToken().Result);
            }
            finally
            {
                Modulo.passwordUrl = clave;
            }
        }

        [Fact]
        public void AfiliacionGuardadaYVerificada()
        {
            foreach (string dispositivo in new[] { "PRIMERO", Model.DeviceIdentifier })
            {
                Assert.Equal("", Servicio.ApiAfiliar(Afiliacion(dispositivo)).Result);
                Assert.Equal(1, new DaoMaestro().AgregarAfiliacion(Afiliacion(dispositivo)));
            }
            var guardada = Assert.Single(new DaoConsulta().ListAfiliacion());
            Assert.Equal(Model.DeviceIdentifier, guardada.deviceIdentifier);

            Assert.Equal("ACTIVE", Servicio.ApiVerificarAfiliacion(guardada).Result[1]);
            guardada.deviceIdentifier = "DESCONOCIDO";
            Assert.True(Servicio.ApiVerificarAfiliacion(guardada).Result.ContainsKey(0));
        }

        [Fact]
        public void AfiliarSinCodigoContableDaLaValidacion()
        {
            var afiliacion = Afiliacion(Model.DeviceIdentifier);
            afiliacion.accountingCode = null;
            Assert.Equal("El campo accountingCode es requerido.", Servicio.ApiAfiliar(afiliacion).Result);
        }

        [Fact]
        public void BancosDelProveedorYGuardados()
        {
            Servicio.ApiAfiliar(Afiliacion(Model.DeviceIdentifier)).Wait();
            var banco = new Banco { CommercialIdentifier = Model.CommercialIdentifier, DeviceIdentifier = Model.DeviceIdentifier };
            Assert.Contains(Servicio.Apibancos(banco).Result, b => b.Code == "0134" && b.Name == "Banesco");

            var dao = new DaoMaestro();
            dao.AgregarBanco(new Banco { Name = "Viejo", Code = "0001" });
            dao.EliminarBanco();
            dao.AgregarBanco(new Banco { Name = "Banco O'Higgins", Code = "0134" });
            var guardado = Assert.Single(new DaoConsulta().ListaBanco());
            Assert.Equal("Banco O'Higgins", guardado.Name);
            Assert.Equal("0134", guardado.Code);
        }

        [Fact]
        public void SinTablasLasListasSonNulas()
        {
            Modulo.path = Directory.CreateDirectory(Path.Combine(Carpeta, "vacia")).FullName;
            Assert.Null(new DaoConsulta().ListaBanco());
            Assert.Null(new DaoConsulta().ListAfiliacion());
        }
    }
}

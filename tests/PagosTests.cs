using Clases;
using Xunit;

namespace Tests
{
    public class PagosTests : Base
    {
        [Fact]
        public void PagoAceptadoDaReferenciaYRechazadoElMensajeDelProveedor()
        {
            Assert.Matches("^[0-9]+$", Pagar());

            var rechazado = Servicio.ApiAPagar(Pago("-5")).Result;
            Assert.False(rechazado.ContainsKey(true));
            Assert.Equal("Monto no válido.", rechazado[false]);
        }

        [Fact]
        public void VerificacionDejaMontoYTransaccionOExplicaPorQueNo()
        {
            var pago = Pago(null);
            pago.Reference = Pagar();
            pago.OperationDate = Hoy;

            Assert.True(Servicio.ApiAVerificarPago(pago).Result.ContainsKey(true));
            Assert.Equal("150.75", Modulo.Monto);
            Assert.Matches("^[1-9][0-9]*$", Modulo.Referencia);

            pago.Reference = "999";
            Assert.Equal("No se encontró el pago con esa referencia.", Servicio.ApiAVerificarPago(pago).Result[false]);
            pago.OperationDate = "2026-14-12";
            Assert.Equal("Fecha de operación no válida: 2026-14-12", Servicio.ApiAVerificarPago(pago).Result[false]);
        }

        [Fact]
        public void ReporteSegunHayaPagosEnLasFechas()
        {
            Pagar();
            Model.StartDate = Model.EndDate = Hoy;
            Assert.Equal("OK", Servicio.ApiReporte(Model).Result[true]);

            Model.StartDate = Model.EndDate = "01/01/2020";
            Assert.Equal("No existen transacciones en este día.", Servicio.ApiReporte(Model).Result[false]);

            Model.StartDate = "ayer";
            Assert.Equal("Fechas no válidas: ayer - 01/01/2020", Servicio.ApiReporte(Model).Result[false]);
        }
    }
}

using Clases;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class PagosTests : Base
    {
        [Fact]
        public async Task PagoAceptadoDaReferenciaYRechazadoElMensajeDelProveedor()
        {
            // An accepted payment's reference is digits only.
            Assert.Matches("^[0-9]+$", await Pagar());

            // A negative amount is refused, and only key false is present.
            var rechazado = await Servicio.ApiAPagar(Pago("-5"));
            Assert.False(rechazado.ContainsKey(true));
            Assert.Equal("Monto no válido.", rechazado[false]);
        }

        [Fact]
        public async Task VerificacionDejaMontoYTransaccionOExplicaPorQueNo()
        {
            // The amount is left null. Verification takes it from the provider's answer into
            // Modulo.Monto, giving the 150.75 that Pagar paid.
            var pago = Pago(null);
            pago.Reference = await Pagar();
            pago.OperationDate = Hoy;

            Assert.True((await Servicio.ApiAVerificarPago(pago)).ContainsKey(true));
            Assert.Equal("150.75", Modulo.Monto);
            // Modulo.Referencia is left holding the transaction id, a positive whole number.
            Assert.Matches("^[1-9][0-9]*$", Modulo.Referencia);

            pago.Reference = "999";
            Assert.Equal("No se encontró el pago con esa referencia.", (await Servicio.ApiAVerificarPago(pago))[false]);
            // Month 14 does not fit MM/dd/yyyy, so the provider's message comes back with the date
            // echoed.
            pago.OperationDate = "2026-14-12";
            Assert.Equal("Fecha de operación no válida: 2026-14-12", (await Servicio.ApiAVerificarPago(pago))[false]);
        }

        [Fact]
        public async Task ReporteSegunHayaPagosEnLasFechas()
        {
            await Pagar();
            Model.StartDate = Model.EndDate = Hoy;
            // Today has this merchant's payment, so the report answers "OK". A day with no
            // payments gives the message below.
            Assert.Equal("OK", (await Servicio.ApiReporte(Model))[true]);

            Model.StartDate = Model.EndDate = "01/01/2020";
            Assert.Equal("No existen transacciones en este día.", (await Servicio.ApiReporte(Model))[false]);

            // Unreadable dates fail the request, and the message echoes both dates.
            Model.StartDate = "ayer";
            Assert.Equal("Fechas no válidas: ayer - 01/01/2020", (await Servicio.ApiReporte(Model))[false]);
        }
    }
}

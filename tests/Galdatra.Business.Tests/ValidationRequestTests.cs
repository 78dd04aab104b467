/*
 * Tests the Swift request validator. A valid request gets a response whose code and message are
 * both null, and one bad field gets code 01 with that field's message. When several fields are
 * bad, only the message of the rule checked last is kept.
 */
using CI.Galdatra.Business.SwiftValidation;
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using System.Globalization;
using Xunit;

namespace Galdatra.Business.Tests
{
    public class ValidationRequestTests
    {
        /// <summary>
        /// The baseline request passes with the amount written as 1500,50 and the flag set to 0.
        /// </summary>
        private static InsertSwiftDTO SolicitudValida()
        {
            return new InsertSwiftDTO
            {
                canal = "WEB", swf_bco = "BCOECLRM", cobr_mto = "1500,50", ref_galdatra = "REF-001",
                cobr_mnd = "USD", tipo_msg = "MT103", mensaje = "Pago", flg_firma_auto = "0"
            };
        }

        [Fact]
        public void SolicitudValidaNoTraeError()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            var respuesta = new ValidationRequest(null).JsonRequestValidation(SolicitudValida());

            Assert.Null(respuesta.errorCode);
            Assert.Null(respuesta.message);
        }

        [Theory]
        [InlineData("canal", " ", "Data Error: Canal Invalido para la operación")]
        [InlineData("cobr_mto", "abc", "Data Error: cobr_mto el monto es invalido ")]
        [InlineData("cobr_mto", "1.500,50", "Data Error: cobr_mto el monto es invalido ")]
        [InlineData("flg_firma_auto", "2", "Data Error: flag Invalido para la operación")]
        public void CampoInvalidoDevuelveError(string campo, string valor, string mensaje)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var solicitud = SolicitudValida();
            // Reflection overwrites only the one property named by the case.
            typeof(InsertSwiftDTO).GetProperty(campo).SetValue(solicitud, valor);

            var respuesta = new ValidationRequest(null).JsonRequestValidation(solicitud);

            Assert.Equal("01", respuesta.errorCode);
            // Messages must match exactly, including the trailing space in the amount message.
            Assert.Equal(mensaje, respuesta.message);
        }

        [Fact]
        public void VariasReglasFallidasDejanElMensajeDeLaUltima()
        {
            var solicitud = SolicitudValida();
            solicitud.canal = "";
            solicitud.mensaje = "";

            var respuesta = new ValidationRequest(null).JsonRequestValidation(solicitud);

            // Canal and mensaje are both blank and the mensaje message wins, so mensaje is checked
            // after canal.
            Assert.Equal("Data Error: Mensaje Invalido para la operación", respuesta.message);
        }
    }
}

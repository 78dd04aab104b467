/*
 * Checks the notification logic against a parameter table: the header values it reads, the email
 * it builds for each reason, the RUT formatting and the static log hook.
 */
using CI.Galdatra.Business.Utility;
using Cl.Galdatra.Business.Notificaciones;
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using Cl.Galdatra.CoreStp.AppCore.Entidades.Enum.Constantes;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

namespace Galdatra.Business.Tests
{
    public class NotificacionesLogicTests
    {
        private static List<TablonDTO> Tablon()
        {
            // A row from another group with its own idApp comes first, so the header test
            // expecting 'STP' shows the group column is used to filter.
            var tablon = new List<TablonDTO> { ExtensionParametrosTests.Fila("Otro Sistema", "", "", "idApp", "ajena") };
            var parametros = new Dictionary<string, string>
            {
                ["idApp"] = "STP", ["usuario"] = "usr_stp", ["idTransaccionNegocio"] = "ENVIO", ["canal"] = "BATCH",
                ["to"] = "registro@galdatra.cl", ["correo_error_saldo"] = "errores@galdatra.cl", ["from"] = "stp@galdatra.cl",
                ["subject"] = "Aviso", ["contentType"] = "text/html", ["Ruta de Imagen"] = "logo.png"
            };
            foreach (var parametro in parametros)
            {
                tablon.Add(ExtensionParametrosTests.Fila("Sistema de Notificaciones", "", "", parametro.Key, parametro.Value));
            }
            return tablon;
        }

        [Fact]
        public void HeaderUsaSoloLasFilasDeNotificaciones()
        {
            var header = new NotificacionesLogic(Tablon(), MotivoCorreo.Registro).GenerarHeader();

            Assert.Equal("STP", header.consumidor.idApp);
            Assert.Equal("usr_stp", header.consumidor.usuario);
            Assert.Equal("ENVIO", header.transaccion.idTransaccionNegocio);
            Assert.Equal("BATCH", header.transaccion.canal);
        }

        /// <summary>
        /// The reason picks the recipient: Registro takes the 'to' row and
        /// ErrorValidacionTransaccion takes 'correo_error_saldo'; every other field is the same in
        /// both cases.
        /// </summary>
        [Theory]
        [InlineData(MotivoCorreo.Registro, TipoNotificacionEnum.TipoNotificacionExito, "registro@galdatra.cl")]
        [InlineData(MotivoCorreo.ErrorValidacionTransaccion, TipoNotificacionEnum.TipoNotificacionError, "errores@galdatra.cl")]
        public void RequestArmaElCorreoDesdeLaPlantilla(MotivoCorreo motivo, TipoNotificacionEnum tipo, string destinatario)
        {
            // Invariant culture fixes the formats checked below: 1234567.891 shows as 1,234,567.89
            // and the date as day/month/year, 11/12/2026 09:05:03. The setting stays on the thread
            // after the test ends.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var operacion = new FullRequestComexDTO
            {
                cvd_dsc_rut_cliente = "123456789", cvd_num_operacion = 20261211001L, cvd_mto_operacion = 1234567.891m,
                cvd_fch_operacion = new DateTime(2026, 12, 11, 9, 5, 3), cvd_num_plazo = 30
            };

            var cuerpo = new NotificacionesLogic(Tablon(), motivo).GenerarRequest(tipo, operacion).Cuerpo;

            Assert.Equal(destinatario, cuerpo.to);
            Assert.Equal("stp@galdatra.cl", cuerpo.from);
            Assert.Equal("Aviso", cuerpo.subject);
            Assert.Equal("text/html", cuerpo.contentType);
            Assert.Contains("<img src=\"logo.png\"", cuerpo.body);
            // The nine-digit RUT 123456789 is expected with dots every three digits and a hyphen
            // before the last character.
            Assert.Contains("12.345.678-9", cuerpo.body);
            Assert.Contains("20261211001", cuerpo.body);
            Assert.Contains("1,234,567.89", cuerpo.body);
            Assert.Contains("11/12/2026 09:05:03", cuerpo.body);
            Assert.Contains("<td>30</td>", cuerpo.body);
            // No '[' may remain anywhere in the body.
            Assert.DoesNotContain("[", cuerpo.body);
        }

        [Theory]
        [InlineData("123456789", "12.345.678-9")]
        [InlineData("1.234.567-k", "1.234.567-k")]
        [InlineData("", "")]
        public void FormatearRutPoneSeparadores(string rut, string esperado)
        {
            Assert.Equal(esperado, new NotificacionesLogic(new List<TablonDTO>(), MotivoCorreo.Registro).formatearRut(rut));
        }

        [Fact]
        public void HookDeLogSeAsignaYSeLlama()
        {
            InfoAdicionalLogDTO recibido = null;
            // addParametro is a static, assignable delegate, so this replacement stays in place
            // for any later code in the same process.
            InformacionAdicionalLog.addParametro = info => recibido = info;
            var enviado = new InfoAdicionalLogDTO();

            InformacionAdicionalLog.addParametro(enviado);

            Assert.Same(enviado, recibido);
        }
    }
}

/*
 * Runs the Swift request validator on one request twice, first as built and then with the amount
 * rewritten, printing the error code and message each time. Then it loads notification parameters
 * into a list of table rows and builds a notification logic object from them. It prints that
 * object's request header, then the recipient, subject and body of the success email it generates
 * for a sample operation.
 */
using CI.Galdatra.Business.SwiftValidation;
using Cl.Galdatra.Business.Notificaciones;
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using Cl.Galdatra.CoreStp.AppCore.Entidades.Enum.Constantes;
using System;
using System.Collections.Generic;

namespace Galdatra.Ejemplo
{
    public class Program
    {
        public static void Main()
        {
            // Built with null, as the tests also do; validation runs with it.
            var validacion = new ValidationRequest(null);
            var swift = new InsertSwiftDTO
            {
                canal = "WEB", swf_bco = "BCOECLRM", cobr_mto = "1500.50", ref_galdatra = "REF-001",
                cobr_mnd = "USD", tipo_msg = "MT103", mensaje = "Pago a proveedor", flg_firma_auto = "1"
            };
            var correcta = validacion.JsonRequestValidation(swift);
            Console.WriteLine($"Solicitud correcta: errorCode='{correcta.errorCode}' message='{correcta.message}'");
            // Dot thousands separator with a comma decimal: the tests expect this exact amount to
            // fail with error code 01.
            swift.cobr_mto = "1.500,50";
            var erronea = validacion.JsonRequestValidation(swift);
            Console.WriteLine($"Solicitud erronea: errorCode='{erronea.errorCode}' message='{erronea.message}'");

            var tablon = new List<TablonDTO>();
            // Same key set as the tests' table; each pair becomes one row.
            var parametros = new Dictionary<string, string>
            {
                ["idApp"] = "STP", ["usuario"] = "usr_stp", ["idTransaccionNegocio"] = "ENVIO_CORREO", ["canal"] = "BATCH",
                ["to"] = "operaciones@galdatra.cl", ["correo_error_saldo"] = "soporte@galdatra.cl", ["from"] = "stp@galdatra.cl",
                ["subject"] = "Operación registrada", ["contentType"] = "text/html", ["Ruta de Imagen"] = "logo.png"
            };
            foreach (var parametro in parametros)
            {
                // The column 2 grouping name ties a row to notifications; the tests show that rows
                // of another group are ignored.
                tablon.Add(new TablonDTO { trans_nmb_agrupacion_2 = "Sistema de Notificaciones", trans_dsc_parametro = parametro.Key, trans_vlr_parametro = parametro.Value });
            }

            var notificaciones = new NotificacionesLogic(tablon, MotivoCorreo.Registro);
            var header = notificaciones.GenerarHeader();
            Console.WriteLine($"Header: idApp={header.consumidor.idApp} usuario={header.consumidor.usuario} idTransaccionNegocio={header.transaccion.idTransaccionNegocio} canal={header.transaccion.canal}");

            var operacion = new FullRequestComexDTO
            {
                cvd_dsc_rut_cliente = "123456789", cvd_num_operacion = 20261211001, cvd_mto_operacion = 1500.5m,
                cvd_fch_operacion = DateTime.Now, cvd_num_plazo = 30
            };
            // DateTime.Now makes the printed date differ on each run.
            var correo = notificaciones.GenerarRequest(TipoNotificacionEnum.TipoNotificacionExito, operacion).Cuerpo;
            Console.WriteLine($"Para: {correo.to}");
            Console.WriteLine($"Asunto: {correo.subject}");
            Console.WriteLine(correo.body);
        }
    }
}

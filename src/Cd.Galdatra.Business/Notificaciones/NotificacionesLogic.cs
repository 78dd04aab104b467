/*
 * Builds the header and body of an e-mail notification request from configuration parameters and a
 * request object. The constructor keeps only the parameters grouped under "Sistema de
 * Notificaciones", and every later lookup searches that subset. GenerarRequest picks the recipient
 * from the reason given at construction and loads a text template from disk. It then fills the
 * template's bracketed tokens: [rutaImagen] comes from a parameter, and other tokens come from
 * same-named properties of the FullRequestComexDTO, formatted by type.
 */
using Cl.Galdatra.Business.Utility;
using Cl.Galdatra.CoreStp.Infraestructure.Service.ServicioDeCorreo;
using Cl.Galdatra.CoreStp.AppCore.Entidades.Enum.Constantes;
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;

using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System;
using System.Linq;
using System.IO;
using Cl.Galdatra.CoreStp.AppCore.Entidades.Model;

namespace Cl.Galdatra.Business.Notificaciones
{
    public class NotificacionesLogic
    {
        private List<TablonDTO> tablonDTO;
        private CorreoDTO correoDTO;
        private MotivoCorreo motivo;
        /// <summary>
        /// Recipient chosen in GenerarRequest; it stays null when the reason is neither of the two
        /// handled cases.
        /// </summary>
        private string to;

        public NotificacionesLogic(List<TablonDTO> tablonDTO, MotivoCorreo motivo)
        {
            // Exact, case-sensitive match on the second grouping field; a null list throws here.
            this.tablonDTO = tablonDTO.Where(x => x.trans_nmb_agrupacion_2 == "Sistema de Notificaciones").ToList();
            this.motivo = motivo;
        }

        /// <summary>
        /// Each value comes from the filtered parameters by substring match; fechaHora is the local
        /// time at the moment of the call.
        /// </summary>
        public datosHeaderRequest GenerarHeader()
        {
            return new datosHeaderRequest
            {
                consumidor = new datosConsumidor
                {
                    idApp = tablonDTO.ValidarValorTablon("idApp"),
                    usuario = tablonDTO.ValidarValorTablon("usuario")
                },
                transaccion = new datosTransaccion
                {
                    idTransaccionNegocio = tablonDTO.ValidarValorTablon("idTransaccionNegocio"),
                    fechaHora = DateTime.Now,
                    canal = tablonDTO.ValidarValorTablon("canal")
                }
            };
        }

        public reqEnvioCorreoInternoExterno GenerarRequest(TipoNotificacionEnum tipoNotificacion, FullRequestComexDTO fullRequest)
        {
            // The reason is fixed at construction, so every call on one instance picks the same
            // recipient parameter.
            switch (this.motivo)
            {
                case MotivoCorreo.ErrorValidacionTransaccion:
                    this.to = tablonDTO.ValidarValorTablon("correo_error_saldo");
                    break;
                case MotivoCorreo.Registro:
                    this.to = tablonDTO.ValidarValorTablon("to");
                    break;
                default:
                    break;
            }

            var plantilla = ObtenerPlantillaCorreo(tipoNotificacion);

            var now = DateTime.Now;
            // Local time with no offset; for example, 9:05:07 in the morning gives the time part
            // "09:05:07".
            var dateRequest = $"{now.ToString("yyyy-MM-dd")}T{now.ToString("HH:mm:ss")}";

            return new reqEnvioCorreoInternoExterno
            {
                Cuerpo = new Cuerpo
                {
                    to = this.to,
                    from = tablonDTO.ValidarValorTablon("from"),
                    date = dateRequest,
                    subject = tablonDTO.ValidarValorTablon("subject"),
                    contentType = tablonDTO.ValidarValorTablon("contentType"),
                    body = ReemplazoValoresCorreo(plantilla, fullRequest)
                }
            };
        }

        /// <summary>
        /// Both known notification types read the same template file. Any other value yields an
        /// empty template, which the token replacement returns unchanged.
        /// </summary>
        private string ObtenerPlantillaCorreo(TipoNotificacionEnum tipoNotificacion)
        {
            var plantilla = string.Empty;
            switch (tipoNotificacion)
            {
                case TipoNotificacionEnum.TipoNotificacionError:
                    plantilla = ObtenerRutaDeCorreo();
                    break;
                case TipoNotificacionEnum.TipoNotificacionExito:
                    plantilla = ObtenerRutaDeCorreo();
                    break;
                default:
                    break;
            }

            return plantilla;
        }

        private string ReemplazoValoresCorreo(string plantilla, FullRequestComexDTO fullRequest)
        {
            // Splitting on '[' and dropping the first piece (the text before any bracket), then
            // cutting each piece at ']', gives the token names: "Hola [nombre], ref [ref_x]"
            // yields "nombre" and "ref_x".
            var stringSplit = plantilla.Split('[');
            var stringElements = new List<string>();

            var i = 0;
            foreach (var str in stringSplit)
            {
                if (i == 0)
                {
                    i++;
                    continue;
                }

                stringElements.Add(str.Split(']')[0]);
            }

            // Tokens are matched case-sensitively to public property names of the request's
            // runtime type. A token with no matching property stays in the text with its brackets.
            var propsTypes = fullRequest.GetType().GetProperties().ToList();
            var rut = false;

            foreach (var token in stringElements)
            {

                if (token == "rutaImagen")
                {
                    plantilla = plantilla.Replace($"[{token}]", tablonDTO.ValidarValorTablon("Ruta de Imagen"));
                    continue;
                }
                
                var prop = propsTypes.Find(item => item.Name == token);

                if (prop != null)
                {
                    // The flag tells the formatter to render the next string value as a RUT. It is
                    // cleared only when a string value consumes it.
                    if (token == "cvd_dsc_rut_cliente")
                    {
                        rut = true;
                    }

                    var valor = ObtenerValorFormateado(prop, fullRequest, ref rut);
                    // Replace swaps every occurrence, so a token repeated in the template is
                    // filled on its first pass and later passes find nothing.
                    plantilla = plantilla.Replace($"[{token}]", valor);
                }
            }

            return plantilla;
        }

        /// <summary>
        /// A null value becomes empty text. DateTime uses dd/MM/yyyy HH:mm:ss. Decimals use
        /// invariant N2, so 1234.5 gives "1,234.50". int and long use ToString. Strings pass
        /// through or are RUT-formatted. Any other type becomes a single space.
        /// </summary>
        private string ObtenerValorFormateado(PropertyInfo prop, FullRequestComexDTO fullRequest, ref bool rut)
        {
            var valor = prop.GetValue(fullRequest, null);

            if (valor == null)
            {
                return string.Empty;
            }

            if (valor.GetType() == typeof(DateTime))
            {
                if (valor != null)
                {
                    return String.Format("{0:dd/MM/yyyy HH:mm:ss}", valor);
                }
                else
                {
                    return string.Empty;
                }
            }
            else if (valor.GetType() == typeof(int))
            {
                if (valor != null)
                {
                    return valor.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            else if (valor.GetType() == typeof(Decimal))
            {
                if (valor != null)
                {
                    return ((decimal)valor).ToString("N2", CultureInfo.InvariantCulture);
                }
                else
                {
                    return string.Empty;
                }
            }
            else if (valor.GetType() == typeof(long))
            {
                if (valor != null)
                {
                    return valor.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            else if (valor.GetType() == typeof(String))
            {
                if (rut)
                {
                    rut = false;
                    return formatearRut(valor.ToString());
                }
                else
                {
                    return valor.ToString();
                }
            }
            return " ";
        }

        /// <summary>
        /// Strips dots and dashes, treats the last character as the check digit after a dash, and
        /// groups the rest in threes from the right: "12345678-9" becomes "12.345.678-9".
        /// </summary>
        public string formatearRut(string rut)
        {
            int cont = 0;
            if (rut.Length == 0)
            {
                return "";
            }
            else
            {
                rut = rut.Replace(".", "");
                rut = rut.Replace("-", "");
                string format;
                format = "-" + rut.Substring(rut.Length - 1);
                for (int i = rut.Length - 2; i >= 0; i--)
                {
                    format = rut.Substring(i, 1) + format;
                    cont++;
                    // The i != 0 test keeps a dot off the front when the digit count is a multiple
                    // of three; for example, "123456-7" gives "123.456-7".
                    if (cont == 3 && i != 0)
                    {
                        format = "." + format;
                        cont = 0;
                    }
                }
                return format;
            }
        }

        /// <summary>
        /// Reads the whole template from Plantilla/plantilla_correo_stp.txt under the application
        /// base directory on every call; File.ReadAllText throws if the file is missing.
        /// </summary>
        public string ObtenerRutaDeCorreo()
        {
            var rutaRaiz = AppDomain.CurrentDomain.BaseDirectory;
            var nombreArchivo = "plantilla_correo_stp.txt";

            return File.ReadAllText(string.Format("{0}/Plantilla/{1}", rutaRaiz, nombreArchivo));
        }
    }
}

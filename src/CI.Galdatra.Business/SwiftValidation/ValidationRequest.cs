/*
 * Checks the required fields of an InsertSwiftDTO and reports the outcome in one ResponseMessage.
 * Every check runs in sequence. Each failing check overwrites errorCode with "01" and replaces the
 * message, so only the last failing check is reported. If nothing fails, the response keeps its
 * default values.
 */
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using Cl.Galdatra.CoreStp.AppCore.Entidades.Model;
using Cl.Galdatra.CoreStp.AppCore.Interfaces.Service;
using System;
using System.Linq;

namespace CI.Galdatra.Business.SwiftValidation
{
    public class ValidationRequest
    {
        private readonly ILogger logger;

        public ValidationRequest(ILogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// A null DTO throws NullReferenceException at the first field access instead of producing
        /// an error response.
        /// </summary>
        public ResponseMessage JsonRequestValidation(InsertSwiftDTO insertSwiftDTO)
        {
            var response = new ResponseMessage();

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.canal))
            {
                response.errorCode = "01";
                response.message = "Data Error: Canal Invalido para la operación";
            }

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.swf_bco))
            {
                response.errorCode = "01";
                response.message = "Data Error: swf_bco Invalido para la operación";
            }

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.cobr_mto))
            {
                response.errorCode = "01";
                response.message = "Data Error: cobr_mto el monto es invalido ";
            }
            else
            {
                // Commas become dots, so the separator counts below treat both alike: "1,000.50"
                // becomes "1.000.50", and its two dots reject the amount.
                var cobr_mto = insertSwiftDTO.cobr_mto.Replace(',', '.');
                // The parse reads the original text, not the copy built above, and follows the
                // current culture's number rules.
                if (!Decimal.TryParse(insertSwiftDTO.cobr_mto, out decimal value))
                {
                    response.errorCode = "01";
                    response.message = "Data Error: cobr_mto el monto es invalido ";
                }

                int commaCount = cobr_mto.Count(c => c == ',');
                int dotCount = cobr_mto.Count(c => c == '.');
                if (commaCount > 1 || dotCount > 1)
                {
                    response.errorCode = "01";
                    response.message = "Data Error: cobr_mto el monto es invalido ";
                }
            }

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.ref_galdatra))
            {
                response.errorCode = "01";
                response.message = "Data Error: ref_galdatra Invalido para la operación";
            }

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.cobr_mnd))
            {
                response.errorCode = "01";
                response.message = "Data Error: cobr_mnd Invalido para la operación";
            }

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.tipo_msg))
            {
                response.errorCode = "01";
                response.message = "Data Error: Tipo de mensaje invalido";
            }


            if (string.IsNullOrWhiteSpace(insertSwiftDTO.mensaje))
            {
                response.errorCode = "01";
                response.message = "Data Error: Mensaje Invalido para la operación";
            }

            if (string.IsNullOrWhiteSpace(insertSwiftDTO.flg_firma_auto))
            {
                response.errorCode = "01";
                response.message = "Data Error: flag Invalido para la operación";
            }
            else
            {
                // When parsing fails, value is 0, so the range check below passes and only this
                // branch reports the error. "2" parses but fails the range check, so 0 and 1 are
                // the only accepted values.
                if (!int.TryParse(insertSwiftDTO.flg_firma_auto, out int value))
                {
                    response.errorCode = "01";
                    response.message = "Data Error: flag Invalido para la operación";
                }

                if (value > 1 || value < 0)
                {
                    response.errorCode = "01";
                    response.message = "Data Error: flag Invalido para la operación";
                }
            }

            return response;
        }
    }
}

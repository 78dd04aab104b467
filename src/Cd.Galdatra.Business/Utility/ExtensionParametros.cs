/*
 * Extension methods that return the value of the first parameter whose description contains the
 * searched text. Some overloads also require a grouping field to contain another text. Matching is
 * by substring and in list order, so a short search text can hit a longer description that appears
 * earlier in the list.
 */
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cl.Galdatra.Business.Utility
{
    public static class ExtensionParametros
    {
        public static string ValidarValorTablon(this IList<TablonDTO> ts, string param)
        {
            try
            {
                // With no match, FirstOrDefault returns null and reading its value throws. That
                // failure, or a null field in any entry, is caught and rethrown as a plain
                // Exception with no message or inner exception, so callers cannot tell which
                // parameter was missing.
                return ts.Where(x => x.trans_dsc_parametro.Contains(param)).FirstOrDefault().trans_vlr_parametro;
            }
            catch (Exception)
            {

                throw new Exception();
            }
        }

        public static string ValidarValorTablon(this IList<TablonDTO> ts, string agrup4, string param)
        {
            try
            {
                return ts.Where(x => x.trans_nmb_agrupacion_4.Contains(agrup4) && x.trans_dsc_parametro.Contains(param)).FirstOrDefault().trans_vlr_parametro;
            }
            catch (Exception)
            {

                throw new Exception();
            }
        }

        public static string ValidarValorTablonAgr3(this IList<TablonDTO> ts, string agrup3, string param)
        {
            try
            {
                return ts.Where(x => x.trans_nmb_agrupacion_3.Contains(agrup3) && x.trans_dsc_parametro.Contains(param)).FirstOrDefault().trans_vlr_parametro;
            }
            catch (Exception)
            {

                throw new Exception();
            }
        }

        public static string ValidarValorTablonAgr2(this IList<TablonDTO> ts, string agrup2, string param)
        {
            try
            {
                return ts.Where(x => x.trans_nmb_agrupacion_2.Contains(agrup2) && x.trans_dsc_parametro.Contains(param)).FirstOrDefault().trans_vlr_parametro;
            }
            catch (Exception)
            {

                throw new Exception();
            }
        }
    }
}

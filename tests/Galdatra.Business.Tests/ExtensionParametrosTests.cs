/*
 * Tests the table lookup extensions on a four-row table where all rows share the same parameter
 * name and each row differs in one grouping column. Every lookup overload must therefore pick its
 * own row, and a search with no matching row must throw.
 */
using Cl.Galdatra.Business.Utility;
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using System;
using System.Collections.Generic;
using Xunit;

namespace Galdatra.Business.Tests
{
    public class ExtensionParametrosTests
    {
        internal static TablonDTO Fila(string agrupacion2, string agrupacion3, string agrupacion4, string parametro, string valor)
        {
            return new TablonDTO
            {
                trans_nmb_agrupacion_2 = agrupacion2, trans_nmb_agrupacion_3 = agrupacion3, trans_nmb_agrupacion_4 = agrupacion4,
                trans_dsc_parametro = parametro, trans_vlr_parametro = valor
            };
        }

        /// <summary>
        /// Only one column per row differs from 'otro', so the value returned shows which column
        /// the lookup filtered on.
        /// </summary>
        private readonly List<TablonDTO> tablon = new List<TablonDTO>
        {
            Fila("otro", "otro", "otro", "clave", "general"),
            Fila("otro", "otro", "grupo4", "clave", "valor4"),
            Fila("otro", "grupo3", "otro", "clave", "valor3"),
            Fila("grupo2", "otro", "otro", "clave", "valor2")
        };

        [Fact]
        public void CadaBusquedaEncuentraSuFila()
        {
            Assert.Equal("general", tablon.ValidarValorTablon("clave"));
            Assert.Equal("valor4", tablon.ValidarValorTablon("grupo4", "clave"));
            Assert.Equal("valor3", tablon.ValidarValorTablonAgr3("grupo3", "clave"));
            Assert.Equal("valor2", tablon.ValidarValorTablonAgr2("grupo2", "clave"));
        }

        [Fact]
        public void ParametroInexistenteLanzaExcepcion()
        {
            // Assert.Throws needs the exact type Exception, not a subclass; the second call fails
            // because 'grupo3' sits in column 3, not in column 2.
            Assert.Throws<Exception>(() => tablon.ValidarValorTablon("inexistente"));
            Assert.Throws<Exception>(() => tablon.ValidarValorTablonAgr2("grupo3", "clave"));
        }
    }
}

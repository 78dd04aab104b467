/*
 * One parameter table row: three grouping names, a parameter name and its value, which the lookup
 * extensions filter on.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Entidades.DTO
{
    public class TablonDTO
    {
        public string trans_nmb_agrupacion_2 { get; set; }
        public string trans_nmb_agrupacion_3 { get; set; }
        public string trans_nmb_agrupacion_4 { get; set; }
        public string trans_dsc_parametro { get; set; }
        public string trans_vlr_parametro { get; set; }
    }
}

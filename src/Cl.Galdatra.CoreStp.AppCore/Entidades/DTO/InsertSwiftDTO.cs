/*
 * Holds a Swift insert request in which every field, the amount included, is a string, so all of
 * them are checked as text by the validator.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Entidades.DTO
{
    public class InsertSwiftDTO
    {
        public string canal { get; set; }
        public string swf_bco { get; set; }
        public string cobr_mto { get; set; }
        public string ref_galdatra { get; set; }
        public string cobr_mnd { get; set; }
        public string tipo_msg { get; set; }
        public string mensaje { get; set; }
        public string flg_firma_auto { get; set; }
    }
}

/*
 * Holds one process-wide callback, null until assigned, that receives extra log information.
 */
using Cl.Galdatra.CoreStp.AppCore.Entidades.DTO;
using System;

namespace CI.Galdatra.Business.Utility
{
    public static class InformacionAdicionalLog
    {
        public static Action<InfoAdicionalLogDTO> addParametro;
    }
}

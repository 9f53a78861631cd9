/*
 * Numbers fourteen variants 0 to 13 by order, below the IsoMaxx range that starts at 20.
 */
namespace IsoDesign.Data
{
    public enum IsoPro
    {
        IP,
        IP2teilig,
        IPEck,
        IP_WU,
        IP_WO,
        IP_HV,
        IP_UV,
        IPQ,
        IPQS,
        IPQZ,
        IPQQ,
        IPQQS,
        IPH,
        IPE
    }
}

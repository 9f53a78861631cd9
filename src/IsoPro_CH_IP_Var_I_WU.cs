/*
 * Declares a subclass of IsoPro_CH_IP_Var adding only a static array of four moment level names.
 */
namespace IsoDesign
{
    public class IsoPro_CH_IP_Var_I_WU : IsoPro_CH_IP_Var
    {
        public static readonly string[] MomentenTragstufe = { "CH-IP 20 Var.", "CH-IP 30 Var.", "CH-IP 50 Var.", "CH-IP 65 Q8 Var." };

        public IsoPro_CH_IP_Var_I_WU() : base()
        {
        }
    }
}

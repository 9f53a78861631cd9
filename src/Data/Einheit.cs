/*
 * Gives each result a factor of plus or minus 1000, and several names share a value.
 */
namespace IsoDesign.Data
{
    public enum Einheit
    {
        u_z = -1000,
        phi_x = 1000,
        phi_y = 1000,
        v_z = 1000,
        m_x = -1000,
        m_y = -1000
    }
    
}

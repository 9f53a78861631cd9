/*
 * Maps results to index 0, 1 or 2, with pairs such as u_z and v_z sharing a value.
 */
namespace IsoDesign.Data
{
    public enum Ergebnis
    {
        u_z = 0,
        phi_x = 1,
        phi_y = 2,
        v_z = 0,
        m_x = 1,
        m_y = 2
    }
}

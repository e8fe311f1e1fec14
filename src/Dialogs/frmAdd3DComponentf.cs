/*
 * Parameter dialog for rectangular holes; the same fields as frmAdd3DComponent.
 */
namespace IxdeRoELCsBrxMgd
{
    public class frmAdd3DComponentf : frmAdd3DComponent
    {
        public frmAdd3DComponentf() : base("Rektangulärt hål")
        {
        }
    }
}

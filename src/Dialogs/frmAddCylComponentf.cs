/*
 * Parameter dialog for circular holes; the same fields as frmAddCylComponent.
 */
namespace IxdeRoELCsBrxMgd
{
    public class frmAddCylComponentf : frmAddCylComponent
    {
        public frmAddCylComponentf() : base("Cirkulärt hål")
        {
        }
    }
}

/*
 * Sets a LISP symbol of the active document from a result buffer: a single value is stored as
 * itself, several values as the buffer.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;

namespace AcadExtensions
{
    public static class LispExtensions
    {
        public static void SetLispSym(string name, ResultBuffer value)
        {
            TypedValue[] values = value.AsArray();
            Application.DocumentManager.MdiActiveDocument.SetLispSymbol(name, values.Length == 1 ? values[0].Value : value);
        }
    }
}

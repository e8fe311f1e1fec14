// Stand-in plumbing for the AutoCAD .NET API: the internal link through which the stand-in types reach acadhost.
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

[assembly: InternalsVisibleTo("acadhost")]

namespace AcadStub
{
    internal interface IHostBridge
    {
        void Print(string text);                      // command-line output (Editor.WriteMessage)
        string Ask(string prompt);                    // prints a prompt and returns the next answer, null when there is none
        ObjectId Pick(Document doc, string answer);   // entity answer ("last", "#n", "x,y") to an id, Null if nothing
        ResultBuffer Invoke(ResultBuffer args);       // Application.Invoke
        void Send(Document doc, string text);         // Document.SendStringToExecute
    }

    internal static class Bridge
    {
        internal static IHostBridge Host;
        internal static DocumentCollection Documents;
    }
}

/*
 * Manages the palettes, cable-length extended data and LISP bridge for the application. On load,
 * Initialize reads the data folder from a sibling assembly's configuration file and fills the
 * shared GblVal size lists from components.xml. Terminate writes those lists back to the same
 * file. While the LISP symbol IsELCableActive is non-zero, new Line and Polyline entities are
 * collected in ht, and each finished or cancelled LINE/PLINE command hands them to AttachXData.
 * AttachXData sends layer and length strings to a LISP function. LispWillStart records the running
 * LISP expression so the point monitor copies object-snapped points to LISP only during certain
 * drawing commands. Other LISP-callable methods fill the palettes with sizes or extrude a circle
 * along a curve.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

using AcadDb = Autodesk.AutoCAD.DatabaseServices;
using System.IO;
using System.Windows.Forms;
using AcadExtensions;
using System.Reflection;
using System.Linq;
using iutility;
using System.Configuration;
using System.Xml;
namespace DalbeLor
{
    /// <summary>
    /// Implements IExtensionApplication, so AutoCAD calls Initialize when the assembly loads and
    /// Terminate when it unloads; the remaining public methods are reached as a command or as LISP
    /// functions.
    /// </summary>
    public class Commands : IExtensionApplication
    {
        /// <summary>
        /// Shared by all instances: the first constructor call creates the set and hooks the
        /// activation handler, so the instances AutoCAD creates per document show one set.
        /// </summary>
        private static PaletteSet m_PalSet;
        /// <summary>
        /// Both flags are set true at the start of AttachXData and cleared when it finishes,
        /// whether it succeeds or fails.
        /// </summary>
        private bool modification_inprogress;
        private bool add_inprogress;
        /// <summary>
        /// Holds the editor most recently taken from a document; it is reassigned by Initialize,
        /// DocumentManager_DocumentCreated and the database handlers, and Terminate unhooks the
        /// point monitor from whichever editor it holds last.
        /// </summary>
        private Editor ed;
        /// <summary>
        /// Pending cable entities keyed by ObjectId, so an entity reported several times appears
        /// once, holding the latest DBObject; filled by the database handlers and emptied by
        /// AttachXData.
        /// </summary>
        private Hashtable ht;
        /// <summary>
        /// First line of the last LISP expression started; only Initialize resets it to empty, so
        /// the value stays after that expression has finished.
        /// </summary>
        private string currentLispFirstLine;
        private Point3d pointFromMonitor;
        /// <summary>
        /// All six forms stay null until ViewType(bool) builds them together, the first time the
        /// palette set has no palettes; like the set, they are shared by all instances.
        /// </summary>
        private static TypeViewerForm LadderPalette;
        private static TypeViewerForm RannaPalette;
        private static TypeViewerForm TradePalette;
        private static TypeViewerForm FBKPalette;
        private static TypeViewerForm PipePalette;
        private static TypeViewerForm ElcomponentsPalette;

        public Commands()
        {
            // The string is the palette set's title; the set and its activation handler are made
            // once, by the first instance.
            if (m_PalSet == null)
            {
                m_PalSet = new PaletteSet("IxdeRo 3D");
                m_PalSet.PaletteActivated += M_PalSet_PaletteActivated;
            }
        }

        /// <summary>
        /// Reloads the list of the form whose palette was just activated, matching the palette's
        /// name in lower case. The names come from the Add calls in ViewType, so "Ränna" matches
        /// "ränna". The electrical components palette is added under "ELdetaljer", without the
        /// space used in its form title, which is why the key here is "eldetaljer". A palette whose
        /// form is still null is skipped.
        /// </summary>
        private void M_PalSet_PaletteActivated(object sender, PaletteActivatedEventArgs e)
        {
            if (e.Activated.Name.ToLower()=="stege")
            {
                if (LadderPalette!=null)
                LadderPalette.TypeViewerForm_Load();
            }
            else if (e.Activated.Name.ToLower() == "ränna")
            {
                if (RannaPalette != null)
                    RannaPalette.TypeViewerForm_Load();
            }
            else if (e.Activated.Name.ToLower() == "trådstege")
            {
                if (TradePalette != null)
                    TradePalette.TypeViewerForm_Load();
            }
            else if (e.Activated.Name.ToLower() == "fbk")
            {
                if (FBKPalette != null)
                    FBKPalette.TypeViewerForm_Load();
            }
            else if (e.Activated.Name.ToLower() == "eldetaljer")
            {
                if (ElcomponentsPalette != null)
                    ElcomponentsPalette.TypeViewerForm_Load();
            }
            else if (e.Activated.Name.ToLower() == "rör")
            {
                if (PipePalette != null)
                    PipePalette.TypeViewerForm_Load();
            }
        }
        /// <summary>
        /// Records modified lightweight polylines while cable capture is on. A null IsELCableActive
        /// symbol records nothing, and a value of 0 returns at once; any other value that converts
        /// to a short enables capture.
        /// </summary>
        private void acDB_ObjectModified(object sender, Autodesk.AutoCAD.DatabaseServices.ObjectEventArgs e)
        {


            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // IsELCableActive is set by LISP to switch capture on; AttachXData sets it back to 0
            // after each LINE/PLINE command.
            object iselcableactive = ed.Document.GetLispSymbol("IsELCableActive");
            if (iselcableactive == null)
            {

            }
            else
            {

                short iselcable = Convert.ToInt16(iselcableactive);
                if (iselcable == 0)
                {
                    return;
                }
                try
                {
                    // Only Polyline entities are taken on modification; Line entities are recorded
                    // only when appended.
                    Polyline pline = (e.DBObject as Polyline);
                    if (pline != null)
                    {
                        if (ht == null)
                        {
                            ht = new Hashtable();
                        }
                        // The indexer overwrites an existing key, so repeated events for the same
                        // entity keep one entry holding the newest object.
                        ht[e.DBObject.ObjectId] = e.DBObject;
                        return;// this is because in autocad 2011, we have seen the values before completing the command, as a 
                        //quick fix for 2012. we update this for every modification :( -- which is time consuming

                    }
                }
                catch (System.Exception ex)
                {
                    ed.WriteMessage(Environment.NewLine + ex.Message + " " + ex.StackTrace);
                }
            }

        }
        /// <summary>
        /// Same gate as the modification handler, but records both Line and lightweight Polyline
        /// entities as they are added to the database; DocumentManager_DocumentCreated attaches it
        /// per document.
        /// </summary>
        private void acDB_ObjectAppended(object sender, Autodesk.AutoCAD.DatabaseServices.ObjectEventArgs e)
        {


            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            object iselcableactive = ed.Document.GetLispSymbol("IsELCableActive");
            if (iselcableactive == null)
            {

            }
            else
            {

                short iselcable = Convert.ToInt16(iselcableactive);
                if (iselcable == 0)
                {
                    return;
                }
                try
                {
                    // Other entity types, including 2D and 3D polylines, are not Line or Polyline
                    // and are ignored.
                    if (e.DBObject is Line || e.DBObject is Polyline)
                    {

                        if (ht == null)
                        {
                            ht = new Hashtable();
                        }

                        ht[e.DBObject.ObjectId] = e.DBObject;
                        return;// this is because in autocad 2011, we have seen the values before completing the command, as a 
                        //quick fix for 2012. we update this for every modification :( -- which is time consuming
                    }
                }
                catch (System.Exception ex)
                {
                    ed.WriteMessage(Environment.NewLine + ex.Message + " " + ex.StackTrace);
                }
            }

        }
        /// <summary>
        /// Runs once on load. It hooks LispWillStart, PointMonitor and the cable capture on the
        /// document that is active at that moment; documents opened later are hooked in
        /// DocumentManager_DocumentCreated. It then fills the GblVal lists that Terminate saves
        /// back.
        /// </summary>
        public void Initialize()
        {
            // An empty line makes every test in Ed_PointMonitor fail, so no point is passed to
            // LISP until a LISP expression has started.
            currentLispFirstLine = string.Empty;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LispWillStart += new LispWillStartEventHandler(MdiActiveDocument_LispWillStart);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated;
            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.PointMonitor += Ed_PointMonitor;
            ed.Document.Database.ObjectAppended += new ObjectEventHandler(acDB_ObjectAppended);
            ed.Document.Database.ObjectModified += new ObjectEventHandler(acDB_ObjectModified);
            ed.Document.CommandEnded += Document_CommandEnded;
            ed.Document.CommandCancelled += Document_CommandCancelled;

            // The configuration read is the sibling assembly's: replacing the file name in this
            // assembly's full path turns "<dir>\eiutility.dll" into "<dir>\ixderoelui.dll", and
            // OpenExeConfiguration then opens that file's ".config". Replace is case-sensitive, so
            // if the file name is spelled differently, the path stays unchanged and this
            // assembly's own config is opened instead.
            System.IO.FileInfo file = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location);
            System.Configuration.Configuration fs = ConfigurationManager.OpenExeConfiguration(file.FullName.Replace("eiutility.dll", "ixderoelui.dll"));
            // The configPath key is required; if it is missing, the settings indexer yields null
            // and reading Value throws, so nothing further is initialised. AppPath is the folder
            // that holds components.xml and Toolbars.xml.
            GblVal.AppPath = fs.AppSettings.Settings["configPath"].Value;

            GblVal.configFilename = GblVal.AppPath + "\\ixderoelui.config";


            
                
                    // Only these eight ladder, tray and fbk lists are reset to empty here; the
                    // wire ladder, box, cylinder and pipe lists keep what GblVal already holds
                    // unless the file supplies an entry for them.
                    GblVal.listsizes2d = new List<ComponentItem>();
                    GblVal.listsizes3d = new List<ComponentItem>();

                    GblVal.listsizesranna2d = new List<ComponentItem>();
                    GblVal.listsizesranna3d = new List<ComponentItem>();

                    GblVal.listsizesfbk2d = new List<ComponentItem>();
                    GblVal.listsizesfbk3d = new List<ComponentItem>();

                    GblVal.listsizesfbk2dtyp2 = new List<ComponentItem>();
                    GblVal.listsizesfbk3dtyp2 = new List<ComponentItem>();


                    // If the file yields no object, or an object with no component list, the code
                    // falls back to empty containers, so the loop below simply does nothing.
                    GblVal.Globalcomponents = GblVal.DeserialiseObject<Component3DList>(GblVal.AppPath + "\\components.xml");
                    if (GblVal.Globalcomponents == null)
                    {
                        GblVal.Globalcomponents = new Component3DList();
                    }


                    if (GblVal.Globalcomponents.Components == null)
                    {
                    GblVal.Globalcomponents.Components = new List<Component3D>();
                }

                    // Each entry's ComponentType and Drawmode choose the target list, using
                    // case-sensitive matches. A later entry with the same pair replaces an earlier
                    // one, and unknown types or draw modes are skipped. For example, an entry with
                    // type "ranna", mode "3d" and two strings sets listsizesranna3d to two
                    // ComponentItems whose DrawMode is "3d".
                    foreach (Component3D component in GblVal.Globalcomponents.Components)
                    {
                        if (component == null)
                        {
                            continue;
                        }
                        if (component.ComponentType == "stege")
                        {
                            if (component.Drawmode == "2d")
                            {


                                // ToList runs the projection at once, so each list is built from
                                // the current entry; an entry whose List is null makes Select
                                // throw out of Initialize.
                                GblVal.listsizes2d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                            else if (component.Drawmode == "3d")
                            {
                                GblVal.listsizes3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                        }

                        else if (component.ComponentType == "ranna")
                        {
                            if (component.Drawmode == "2d")
                            {
                                GblVal.listsizesranna2d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                            else if (component.Drawmode == "3d")
                            {
                                GblVal.listsizesranna3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                        }
                        else if (component.ComponentType == "tradstege")
                        {
                            if (component.Drawmode == "2d")
                            {


                                GblVal.listsizestrade2d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                            else if (component.Drawmode == "3d")
                            {
                                GblVal.listsizestrade3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                        }

                        else if (component.ComponentType == "fbk")
                        {

                            if (component.Drawmode == "2d")
                            {


                                GblVal.listsizesfbk2d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                            else if (component.Drawmode == "3d")
                            {
                                GblVal.listsizesfbk3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                        }
                        else if (component.ComponentType == "fbk2")
                        {

                            if (component.Drawmode == "2d")
                            {


                                GblVal.listsizesfbk2dtyp2 = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                            else if (component.Drawmode == "3d")
                            {
                                GblVal.listsizesfbk3dtyp2 = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                            }
                        }

                    else if (component.ComponentType == "c3dbox")
                    {


                       
                            // The box, cylinder and pipe types do not test Drawmode; each item
                            // copies whatever mode the file holds, while Terminate always writes
                            // these entries with "3d".
                            GblVal.listsizesbox3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();
                        
                    }
                    else if (component.ComponentType == "c3dcyl")
                    {



                        GblVal.listsizescyl3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();

                    }
                    else if (component.ComponentType == "c3dboxhole")
                    {



                        GblVal.listsizesbox3df = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();

                    }
                    else if (component.ComponentType == "c3dcylhole")
                    {


                        GblVal.listsizescyl3df = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();

                    }
                    else if (component.ComponentType == "c3dpipe")
                    {

                        GblVal.listsizespipe3d = component.List.Select((v) => new ComponentItem { ItemString = v, DrawMode = component.Drawmode }).ToList();

                    }


                }
        }


     

        /// <summary>
        /// Hooks a newly created document: LISP tracking, the point monitor, cable capture on
        /// append and modification of its database, and the command-end and command-cancel
        /// flushes. ed now refers to this document's editor.
        /// </summary>
        private void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            e.Document.LispWillStart += new LispWillStartEventHandler(MdiActiveDocument_LispWillStart);
            ed = e.Document.Editor;
            ed.PointMonitor += Ed_PointMonitor;
            AcadDb.Database database = e.Document.Database;
            database.ObjectAppended += new ObjectEventHandler(acDB_ObjectAppended);
            database.ObjectModified += new ObjectEventHandler(acDB_ObjectModified);
            e.Document.CommandEnded += Document_CommandEnded;
            e.Document.CommandCancelled += Document_CommandCancelled;
        }

        /// <summary>
        /// Cancelling LINE or PLINE still leaves the segments drawn so far in the database, so they
        /// are flushed to AttachXData just as on a normal end.
        /// </summary>
        private void Document_CommandCancelled(object sender, CommandEventArgs e)
        {
            if (e.GlobalCommandName == "LINE" || e.GlobalCommandName == "PLINE")
            {
                AttachXData();
            }
        }

        private void Document_CommandEnded(object sender, CommandEventArgs e)
        {
            if (e.GlobalCommandName == "LINE" || e.GlobalCommandName == "PLINE")
            {
                AttachXData();
            }
        }

        /// <summary>
        /// Switches capture off first, so the database handlers stop recording until LISP sets
        /// IsELCableActive again; each cable drawing command therefore needs the flag set anew. For
        /// each recorded entity, it then calls the LISP function c:xdata_call_from_csharp three
        /// times, passing the entity id, "ELCable" and one string each time.
        /// </summary>
        private void AttachXData()
        {

            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SetLispSymbol("IsELCableActive", (short)0);
            add_inprogress = true;
            modification_inprogress = true;

            try
            {


                if (ht == null)
                {
                    ht = new Hashtable();

                }


                // Hashtable enumeration order is unspecified, so entities are processed in no
                // particular order.
                foreach (DictionaryEntry element in ht)
                {

                    if (element.Value is Line || element.Value is Polyline)
                    {
                        Autodesk.AutoCAD.DatabaseServices.Entity entity = null;

                        string[] XValues = new string[] { };
                        // The stored objects were closed when their events ended, so each is opened
                        // again to read its layer and length; the transaction ends before the
                        // LISP calls below.
                        using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                        {
                            if (element.Value is Line)
                            {
                                entity = (Line)tr.GetObject((ObjectId)element.Key, OpenMode.ForRead);
                                // The three strings for a Line on layer "K1" with length 7.5 are
                                // "SYSTEM:K1", "CABLE_LENGTH:7.50" and "EXTENDED_CABLE_LENGTH:0"; the
                                // length format uses the current culture, so a comma may appear as the
                                // decimal separator.
                                XValues = new string[] { "SYSTEM:" + entity.Layer, "CABLE_LENGTH:" + string.Format("{0:0.00}", (entity as Line).Length), "EXTENDED_CABLE_LENGTH:0" };
                            }
                            else
                                if (element.Value is Polyline)
                            {
                                entity = (Polyline)tr.GetObject((ObjectId)element.Key, OpenMode.ForRead);
                                XValues = new string[] { "SYSTEM:" + entity.Layer, "CABLE_LENGTH:" + string.Format("{0:0.00}", (entity as Polyline).Length), "EXTENDED_CABLE_LENGTH:0" };
                            }
                            tr.Commit();
                        }

                        // Application.Invoke calls the LISP function named by the first value; if
                        // that function is not loaded or fails, the exception ends the loop, and
                        // the catch below reports it.
                        ResultBuffer args = new ResultBuffer();

                        args.Add(new TypedValue((int)LispDataType.Text, "c:xdata_call_from_csharp"));
                        args.Add(new TypedValue((int)LispDataType.ObjectId, entity.ObjectId));
                        args.Add(new TypedValue((int)LispDataType.Text, "ELCable"));
                        args.Add(new TypedValue((int)LispDataType.Text, XValues[0]));

                        Autodesk.AutoCAD.ApplicationServices.Core.Application.Invoke(args);


                        args = new ResultBuffer();
                        args.Add(new TypedValue((int)LispDataType.Text, "c:xdata_call_from_csharp"));
                        args.Add(new TypedValue((int)LispDataType.ObjectId, entity.ObjectId));
                        args.Add(new TypedValue((int)LispDataType.Text, "ELCable"));
                        args.Add(new TypedValue((int)LispDataType.Text, XValues[1]));

                        Autodesk.AutoCAD.ApplicationServices.Core.Application.Invoke(args);

                        args = new ResultBuffer();
                        args.Add(new TypedValue((int)LispDataType.Text, "c:xdata_call_from_csharp"));
                        args.Add(new TypedValue((int)LispDataType.ObjectId, entity.ObjectId));
                        args.Add(new TypedValue((int)LispDataType.Text, "ELCable"));
                        args.Add(new TypedValue((int)LispDataType.Text, XValues[2]));
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.Invoke(args);
                    }

                }

                add_inprogress = false;
                modification_inprogress = false;
                ht = new Hashtable();
                add_inprogress = false;


            }
            catch (System.Exception ex)
            {
                ed.WriteMessage(Environment.NewLine + ex.Message + " " + ex.StackTrace);

            }

            // This runs after both a normal pass and a caught exception, so the table is always
            // emptied; entities not yet processed when an exception occurred are dropped.
            add_inprogress = false;
            modification_inprogress = false;
            ht = new Hashtable();

        }





        /// <summary>
        /// Stores the expression text, for example "(c:el_stege_center)", for the comparisons in
        /// Ed_PointMonitor.
        /// </summary>
        private void MdiActiveDocument_LispWillStart(object sender, LispWillStartEventArgs e)
        {
            currentLispFirstLine = e.FirstLine;


        }

        /// <summary>
        /// Runs as the cursor moves. It publishes the computed point only when there is at least
        /// one entity under the cursor and the point came from an object snap. The last LISP line
        /// must also be one of the listed expressions.
        /// </summary>
        private void Ed_PointMonitor(object sender, PointMonitorEventArgs e)
        {
            FullSubentityPath[] pickedEntities = e.Context.GetPickedEntities();

            if (pickedEntities.Length == 0)
            {
                return;
            }

            if ((e.Context.History & PointHistoryBits.ObjectSnapped) != PointHistoryBits.ObjectSnapped)
            {
                return;
            }

            // The nested ifs return only when every test holds, that is, when the line matches
            // none of the entries. An empty line returns at every level. The first twelve need an
            // exact, case-insensitive match of the whole line. The _arg variants match a prefix
            // ending in a space, so "(c:el_fbk_center_arg3 1)" matches only the _arg3 prefix and
            // not "(c:el_fbk_center_arg ".
            if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_stege_center)")
                if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_stege_vanster)")
                    if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_stege_hoger)")
                        if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_ranna_center)")
                            if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_ranna_vanster)")
                                if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_ranna_hoger)")
                                    if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_tradstege_center)")
                                        if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_tradstege_vanster)")
                                            if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_tradstege_hoger)")
                                                if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_fbk_center)")
                                                    if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_fbk_vanster)")
                                                        if (string.IsNullOrEmpty(currentLispFirstLine) || currentLispFirstLine.ToLower() != "(c:el_fbk_hoger)")
                                                            if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_stege_center_arg "))
                                                                if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_stege_vanster_arg "))
                                                                    if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_stege_hoger_arg "))
                                                                        if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_tradstege_center_arg "))
                                                                            if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_tradstege_vanster_arg "))
                                                                                if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_tradstege_hoger_arg "))
                                                                                    if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_fbk_center_arg "))
                                                                                        if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_fbk_vanster_arg "))
                                                                                            if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_fbk_hoger_arg "))
                                                                                                if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_fbk_center_arg3 "))
                                                                                                    if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_fbk_vanster_arg3 "))
                                                                                                        if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_fbk_hoger_arg3 "))
                                                                                                            if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_ranna_center_arg "))
                                                                                                                if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_ranna_vanster_arg "))
                                                                                                                    if (string.IsNullOrEmpty(currentLispFirstLine) || !currentLispFirstLine.ToLower().StartsWith("(c:el_ranna_hoger_arg "))
                                                                                                                        return;






            // The snapped point is wrapped as a 3D point and handed to LispExtensions.SetLispSym
            // under the name pointFromMonitor, where the running LISP command can read it.
            pointFromMonitor = (Point3d)e.Context.ComputedPoint;
            ResultBuffer args = new ResultBuffer();
            args.Add(new TypedValue((int)LispDataType.Point3d, pointFromMonitor));
            LispExtensions.SetLispSym("pointFromMonitor", args);

        }

        /// <summary>
        /// Rebuilds the component list from scratch with fifteen entries, two draw modes for each
        /// ladder, tray, wire ladder, fbk and fbk2 list and one "3d" entry for each box, cylinder
        /// and pipe list. It then serialises the list to the components.xml that Initialize reads.
        /// The type strings must match those tested in Initialize for the lists to come back on the
        /// next load. A null GblVal list makes its Select throw before the file is written. Last,
        /// it disposes the palettes.
        /// </summary>
        public void Terminate()
        {
            GblVal.Globalcomponents = new Component3DList();
            GblVal.Globalcomponents.Components = new List<Component3D>();
            Component3D listsizes2d = new Component3D();
            listsizes2d.ComponentType = "stege";
            listsizes2d.Drawmode = "2d";
            // Only ItemString is stored; the DrawMode of each item is rebuilt from the entry's
            // Drawmode on the next load.
            listsizes2d.List = GblVal.listsizes2d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizes2d);
            Component3D listsizes3d = new Component3D();
            listsizes3d.ComponentType = "stege";
            listsizes3d.Drawmode = "3d";
            listsizes3d.List = GblVal.listsizes3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizes3d);

            Component3D listsizesranna2d = new Component3D();
            listsizesranna2d.ComponentType = "ranna";
            listsizesranna2d.Drawmode = "2d";
            listsizesranna2d.List = GblVal.listsizesranna2d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesranna2d);
            Component3D listsizesranna3d = new Component3D();
            listsizesranna3d.ComponentType = "ranna";
            listsizesranna3d.Drawmode = "3d";
            listsizesranna3d.List = GblVal.listsizesranna3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesranna3d);

            Component3D listsizestrade2d = new Component3D();
            listsizestrade2d.ComponentType = "tradstege";
            listsizestrade2d.Drawmode = "2d";
            listsizestrade2d.List = GblVal.listsizestrade2d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizestrade2d);
            Component3D listsizestrade3d = new Component3D();
            listsizestrade3d.ComponentType = "tradstege";
            listsizestrade3d.Drawmode = "3d";
            listsizestrade3d.List = GblVal.listsizestrade3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizestrade3d);

            Component3D listsizesfbk2d = new Component3D();
            listsizesfbk2d.ComponentType = "fbk";
            listsizesfbk2d.Drawmode = "2d";
            listsizesfbk2d.List = GblVal.listsizesfbk2d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesfbk2d);
            Component3D listsizesfbk3d = new Component3D();
            listsizesfbk3d.ComponentType = "fbk";
            listsizesfbk3d.Drawmode = "3d";
            listsizesfbk3d.List = GblVal.listsizesfbk3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesfbk3d);
          
            Component3D listsizesfbk2dtyp2 = new Component3D();
            listsizesfbk2dtyp2.ComponentType = "fbk2";
            listsizesfbk2dtyp2.Drawmode = "2d";
            listsizesfbk2dtyp2.List = GblVal.listsizesfbk2dtyp2.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesfbk2dtyp2);
            Component3D listsizesfbk3dtyp2 = new Component3D();
            listsizesfbk3dtyp2.ComponentType = "fbk2";
            listsizesfbk3dtyp2.Drawmode = "3d";
            listsizesfbk3dtyp2.List = GblVal.listsizesfbk3dtyp2.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesfbk3dtyp2);

            Component3D listsizesbox3d = new Component3D();
            listsizesbox3d.ComponentType = "c3dbox";
            listsizesbox3d.Drawmode = "3d";
            listsizesbox3d.List = GblVal.listsizesbox3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesbox3d);

            Component3D listsizescyl3d = new Component3D();
            listsizescyl3d.ComponentType = "c3dcyl";
            listsizescyl3d.Drawmode = "3d";
            listsizescyl3d.List = GblVal.listsizescyl3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizescyl3d);
            Component3D listsizesbox3df = new Component3D();
            listsizesbox3df.ComponentType = "c3dboxhole";
            listsizesbox3df.Drawmode = "3d";
            listsizesbox3df.List = GblVal.listsizesbox3df.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizesbox3df);

            Component3D listsizescyl3df = new Component3D();
            listsizescyl3df.ComponentType = "c3dcylhole";
            listsizescyl3df.Drawmode = "3d";
            listsizescyl3df.List = GblVal.listsizescyl3df.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizescyl3df);
            Component3D listsizespipe3df = new Component3D();
            listsizespipe3df.ComponentType = "c3dpipe";
            listsizespipe3df.Drawmode = "3d";
            listsizespipe3df.List = GblVal.listsizespipe3d.Select((v) => v.ItemString).ToList();
            GblVal.Globalcomponents.Components.Add(listsizespipe3df);
            GblVal.SerialiseObject(GblVal.Globalcomponents, GblVal.AppPath+"\\components.xml");

            // Unhooks only the editor held in ed, which is the last one assigned.
            ed.PointMonitor -= Ed_PointMonitor;
            // The forms are shared by all instances and hosted in the palette set, so they are
            // disposed here, on unload, and not by a finalizer on its own thread; fields that are
            // still null are skipped.
            if (LadderPalette != null)
            {
                LadderPalette.Dispose();
                LadderPalette = null;
            }
            if (RannaPalette != null)
            {
                RannaPalette.Dispose();
                RannaPalette = null;
            }
            if (TradePalette != null)
            {
                TradePalette.Dispose();
                TradePalette = null;
            }
            if (FBKPalette != null)
            {
                FBKPalette.Dispose();
                FBKPalette = null;
            }
            if (PipePalette != null)
            {
                PipePalette.Dispose();
                PipePalette = null;
            }

            if (ElcomponentsPalette != null)
            {
                ElcomponentsPalette.Dispose();
                ElcomponentsPalette = null;
            }
        }


        /// <summary>
        /// The C3D command builds the palettes if needed and shows the set.
        /// </summary>
        [CommandMethod("C3D")]
        public void ViewType()
        {
            this.ViewType(true);
        }

        /// <summary>
        /// Builds all six palettes only when the set holds none, then applies the visibility and
        /// docks the set to the left on every call. The LISP functions pass false to create the
        /// forms without showing them. The Add order gives the palette indices used by LoadItems:
        /// Stege 0, Ränna 1, Trådstege 2, FBK 3, Rör 4 and ELdetaljer 5.
        /// </summary>
        public void ViewType(bool visible)
        {

            Autodesk.AutoCAD.Windows.Palette[] palettes = m_PalSet.OfType<Autodesk.AutoCAD.Windows.Palette>().ToArray();
            if (palettes.Length == 0)
            {
                LadderPalette = new TypeViewerForm("Stege");
                m_PalSet.Add("Stege", LadderPalette);

                RannaPalette = new TypeViewerForm("Ränna");
                m_PalSet.Add("Ränna", RannaPalette);
                TradePalette = new TypeViewerForm("Trådstege");
                m_PalSet.Add("Trådstege", TradePalette);

                FBKPalette = new TypeViewerForm("FBK");
                m_PalSet.Add("FBK", FBKPalette);
                PipePalette = new TypeViewerForm("Rör");
                m_PalSet.Add("Rör", PipePalette);


                ElcomponentsPalette = new TypeViewerForm("EL detaljer");
                // The palette name "ELdetaljer" is the key M_PalSet_PaletteActivated matches as
                // "eldetaljer".
                m_PalSet.Add("ELdetaljer", ElcomponentsPalette);
            }



            m_PalSet.Visible = visible;

            m_PalSet.Dock = DockSides.Left;
        }
        /// <summary>
        /// Asks the user to pick a block reference, then searches Toolbars.xml for the first
        /// ToolbarItem whose BlockName attribute and the first Macro whose Key attribute equal the
        /// block name, ignoring case. A matching ToolbarItem has its icon, caption, block name and
        /// parent caption read. Without a match a message box is shown. An element that lacks the
        /// searched attribute makes the lookup throw.
        /// </summary>
        [LispFunction("c:addBlock")]
        public void addblock(ResultBuffer rbfArgs)
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptEntityOptions opts = new PromptEntityOptions(Environment.NewLine + "Select block reference from the drawing");
            opts.Message = Environment.NewLine + "Select block reference from the drawing";
            PromptEntityResult entres = null;
            // The two static handlers keep the prompt options and result seen during GetEntity;
            // they are removed on both paths, and removing a handler that was already removed does
            // nothing.
            ed.PromptingForEntity += new PromptEntityOptionsEventHandler(handle_promptEntityOptions);
            ed.PromptedForEntity += new PromptEntityResultEventHandler(handle_promptEntityResult);
            try
            {
                opts.SetRejectMessage("Select block reference from the drawing");
                // With exactMatch true, only BlockReference itself is accepted, and types derived
                // from it are rejected with the message.
                opts.AddAllowedClass(typeof(AcadDb.BlockReference), true);
                entres = ed.GetEntity(opts);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                ed.WriteMessage(ex.Message + " " + ex.StackTrace);
                ed.WriteMessage("You did not select a valid entity");
                ed.PromptingForEntity -= new PromptEntityOptionsEventHandler(handle_promptEntityOptions);
                ed.PromptedForEntity -= new PromptEntityResultEventHandler(handle_promptEntityResult);
            }
            ed.PromptingForEntity -= new PromptEntityOptionsEventHandler(handle_promptEntityOptions);
            ed.PromptedForEntity -= new PromptEntityResultEventHandler(handle_promptEntityResult);
            // A cancelled or failed pick, or an exception from GetEntity, leaves entres null or
            // not OK, and the method ends without opening the file.
            if (entres == null || entres.Status != PromptStatus.OK)
            {
                return;
            }
            ObjectId id = entres.ObjectId;
            AcadDb.Database database = Application.DocumentManager.MdiActiveDocument.Database;
            AcadDb.TransactionManager manager = database.TransactionManager;
            using (AcadDb.Transaction transaction = manager.StartTransaction())
            {

                // The final true lets an erased object be opened as well.
                BlockReference reference = (BlockReference)manager.GetObject(id, OpenMode.ForRead, true);
                string blockreferencename = reference.Name;

                XmlDocument xd = new XmlDocument();
                // AppPath comes from the configPath setting read in Initialize; the forward slash
                // is accepted as a separator on Windows.
                xd.Load(GblVal.AppPath + "/Toolbars.xml");






                XmlNodeList nl = xd.GetElementsByTagName("ToolbarItem");
                XmlNode toolbaritem = null;
                foreach (XmlNode xn in nl)
                {
                    if (blockreferencename.ToLower() == xn.Attributes["BlockName"].InnerXml.ToLower())
                    {
                        toolbaritem = xn;
                        break;
                    }
                }

                XmlNodeList nl2 = xd.GetElementsByTagName("Macro");
                XmlNode macro = null;
                foreach (XmlNode xn in nl2)
                {
                    if (blockreferencename.ToLower() == xn.Attributes["Key"].InnerXml.ToLower())
                    {
                        macro = xn;
                        break;
                    }
                }

                if (toolbaritem != null)
                {
                    string itemIcon = toolbaritem.Attributes["Icon"].InnerXml;
                    string itemCaption = toolbaritem.Attributes["Caption"].InnerXml;
                    string itemBlockName = toolbaritem.Attributes["BlockName"].InnerXml;
                    string categoryCaption = toolbaritem.ParentNode.Attributes["Caption"].InnerXml;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Block details not found");
                }
                // The transaction only reads, so committing it changes nothing in the drawing.
                transaction.Commit();
            }
        }


        /// <summary>
        /// Set by the prompt handlers below and kept after the prompt ends, so they hold the last
        /// options and result seen.
        /// </summary>
        private static PromptEntityOptions useThisEntityOption = null;
        private static PromptEntityResult useThisEntityResult = null;
        private static void handle_promptEntityOptions(object sender, PromptEntityOptionsEventArgs e)
        {
            useThisEntityOption = e.Options;
        }
        private static void handle_promptEntityResult(object sender, PromptEntityResultEventArgs e)
        {
            useThisEntityResult = e.Result;
        }
        /// <summary>
        /// Each Activate raises M_PalSet_PaletteActivated, so palettes 0 to 3 (Stege, Ränna,
        /// Trådstege, FBK) reload their lists, and the set ends with palette 0 active. The palettes
        /// must already exist, as ViewType builds them.
        /// </summary>
        void LoadItems()
        {
            m_PalSet.Activate(0);
            m_PalSet.Activate(1);
            m_PalSet.Activate(2);
            m_PalSet.Activate(3);
            m_PalSet.Activate(0);
        }
        /// <summary>
        /// LISP function addLadderSize: collects the string arguments, builds the palettes hidden
        /// if they do not exist yet, then adds the strings to the ladder form and reloads it. A
        /// call with "a" and "b", or with a quoted list of them, gives args ["a","b"], because
        /// the list begin and list end values are skipped.
        /// </summary>
        [LispFunction("addLadderSize")]
        public void ViewType(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                // Only text values are cast to string and kept; numbers and every other type are
                // dropped without a message.
                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            // ViewType(false) builds all six forms hidden, so after it returns this field is set
            // as long as the set was empty.
            if (LadderPalette == null)
            {
                ViewType(false);

            }

            LadderPalette.AddItemsLv(args);
            LadderPalette.TypeViewerForm_Load();

        }
        /// <summary>
        /// Same argument handling as addLadderSize, feeding the Ränna form.
        /// </summary>
        [LispFunction("addLadderSizeRanna")]
        public void ViewTypeRanna(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (RannaPalette == null)
                {
                    ViewType(false);

                }

            RannaPalette.AddItemsLv(args);
            RannaPalette.TypeViewerForm_Load();
        }

            /// <summary>
            /// Same argument handling as addLadderSize, feeding the Trådstege form.
            /// </summary>
            [LispFunction("addLadderSizeTrade")]
        public void ViewTypeTrade(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (TradePalette == null)
                {
                    ViewType(false);

                }

            TradePalette.AddItemsLv(args);
            TradePalette.TypeViewerForm_Load();

        }
        /// <summary>
        /// Same argument handling as addLadderSize, feeding the FBK form.
        /// </summary>
        [LispFunction("addLadderSizeFbk")]
        public void ViewTypeFBK(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (FBKPalette == null)
                {
                    ViewType(false);

                }

            FBKPalette.AddItemsLv(args);
            FBKPalette.TypeViewerForm_Load();

        }
        /// <summary>
        /// Same argument handling, but the strings go to the box list of the electrical components
        /// form. After the reload, listComponents is set to index 2, the index this method uses for
        /// boxes.
        /// </summary>
        [LispFunction("addBoxSize")]
        public void ViewTypeBox(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (ElcomponentsPalette == null)
                {
                    ViewType(false);

                }

            ElcomponentsPalette.AddItemsLvBox(args);
            ElcomponentsPalette.TypeViewerForm_Load();
            // The four component functions each choose a fixed index: box 2, cylinder 3, box with
            // hole 0 and cylinder with hole 1.
            ElcomponentsPalette.listComponents.SelectedIndex = 2;
        }
        /// <summary>
        /// Same pattern for the cylinder list, which leaves listComponents on index 3.
        /// </summary>
        [LispFunction("addCylSize")]
        public void ViewTypeCyl(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (ElcomponentsPalette == null)
                {
                    ViewType(false);

                }

            ElcomponentsPalette.AddItemsLvCyl(args);
            ElcomponentsPalette.TypeViewerForm_Load();
            ElcomponentsPalette.listComponents.SelectedIndex = 3;

        }

        /// <summary>
        /// Same pattern for the box-with-hole list, which leaves listComponents on index 0.
        /// </summary>
        [LispFunction("addBoxSizef")]
        public void ViewTypeBoxf(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (ElcomponentsPalette == null)
                {
                    ViewType(false);

                }

            ElcomponentsPalette.AddItemsLvBoxf(args);
            ElcomponentsPalette.TypeViewerForm_Load();
            ElcomponentsPalette.listComponents.SelectedIndex = 0;
        }
        /// <summary>
        /// Same pattern for the cylinder-with-hole list, which leaves listComponents on index 1.
        /// </summary>
        [LispFunction("addCylSizef")]
        public void ViewTypeCylf(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (ElcomponentsPalette == null)
                {
                    ViewType(false);

                }

            ElcomponentsPalette.AddItemsLvCylf(args);
            ElcomponentsPalette.TypeViewerForm_Load();
            ElcomponentsPalette.listComponents.SelectedIndex = 1;
        }
        /// <summary>
        /// Same argument handling as addLadderSize, feeding the pipe list of the Rör form.
        /// </summary>
        [LispFunction("addpipeSize")]
        public void ViewTypePipe(ResultBuffer rbfArgs)
        {
            List<string> args = new List<string>();
            TypedValue[] data = rbfArgs.AsArray();

            foreach (TypedValue val in data)
            {
                if (val.TypeCode == (int)LispDataType.ListBegin)
                {

                    continue;
                }
                if (val.TypeCode == (int)LispDataType.ListEnd)
                {

                    continue;
                }

                if (val.TypeCode == (int)LispDataType.Text)
                {
                    args.Add((string)val.Value);
                }
            }
            
                if (PipePalette == null)
                {
                    ViewType(false);

                }

            PipePalette.AddItemsLvPipe(args);
            PipePalette.TypeViewerForm_Load();

        }
        /// <summary>
        /// LISP function netdrawpipe: sweeps a circle of the given radius along the curve whose
        /// ObjectId is the first argument and adds the solid to the current space. It returns 0 on
        /// success and 1 if any step fails.
        /// </summary>
        [LispFunction("netdrawpipe")]
        public int ExtrudeCircleAlongPathnet(ResultBuffer rbfArgs)
        {
            int returnvalue = 0;
    



            ObjectId entId = ObjectId.Null;
            double radius = 1.0;
            // An integer radius, as in (netdrawpipe ent 5), is converted to a double. Missing or
            // malformed arguments return 1 and draw nothing.
            try
            {
                TypedValue[] data = rbfArgs.AsArray();

                entId = (ObjectId)data[0].Value;
                radius = Convert.ToDouble(data[1].Value);


            }
            catch (System.Exception)
            {
                return 1;
            }

            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            Autodesk.AutoCAD.EditorInput.Editor ed = doc.Editor;


            try { 
            // Create a circle that is at 90 degrees to that path (in XY plane), and extrude it along the path
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Curve path = (Curve)tr.GetObject(entId, OpenMode.ForRead);
                Point3d pathStart = path.StartPoint;
                // The first derivative at the start parameter is the path's tangent there; using
                // it as the circle's normal puts the profile at right angles to the path.
                Vector3d normal = path.GetFirstDerivative(path.StartParam);
                // The circle and region are never added to the database, and the using blocks
                // dispose them once the sweep is built.
                using (Circle circle = new Circle(pathStart, normal, radius))
                {
                    DBObjectCollection objs = new DBObjectCollection();
                    objs.Add(circle);
                    using (Region circleRegion = (Region)Region.CreateFromCurves(objs)[0])
                    {
                            // If ExtrudeAlongPath throws, the solid is never appended but disposed,
                            // and 1 is returned; the transaction below still commits, leaving the
                            // drawing unchanged.
                            Solid3d solid = new Solid3d();
                            
                            try
                            {
                                solid.ExtrudeAlongPath(circleRegion, path, 0.0);
                                // CurrentSpaceId is model space or the current layout, whichever
                                // is active.
                                BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                                space.AppendEntity(solid);
                                tr.AddNewlyCreatedDBObject(solid, true);
                            }
                            catch (System.Exception)
                            {
                                solid.Dispose();
                                returnvalue = 1;
                                /////sometime invalid input error comes
                            }



                       


                    }
                }
                tr.Commit();
            }
            }
            catch (System.Exception)
            {
                returnvalue = 1;
                /////sometime invalid input error comes
            }
            return returnvalue;
        }
        /// <summary>
        /// LISP function ExtrudeCircleAlongPath, named so that it leaves AutoLISP's own exp alone:
        /// the interactive form of netdrawpipe. It prompts for the path and for
        /// a radius, then builds the same swept solid. Errors are written to the command line and
        /// no value is returned.
        /// </summary>
        [LispFunction("ExtrudeCircleAlongPath")]
        public void ExtrudeCircleAlongPath(ResultBuffer rbfArgs)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            Autodesk.AutoCAD.EditorInput.Editor ed = doc.Editor;

            PromptEntityOptions entOpts = new PromptEntityOptions("\nSelect path: ");
            entOpts.SetRejectMessage("Must be a curve.");
            // With exactMatch false, any type derived from Curve, such as lines, arcs, polylines
            // and splines, is accepted.
            entOpts.AddAllowedClass(typeof(Curve), false);
            PromptEntityResult entRes = ed.GetEntity(entOpts);
            if (entRes.Status != PromptStatus.OK)
                return;

            // GetDistance accepts a typed value or two picked points, whose distance becomes the
            // radius.
            PromptDoubleResult pDblRes = ed.GetDistance("\nRadius: ");
            if (pDblRes.Status != PromptStatus.OK)
                return;
            // Create a circle that is at 90 degrees to that path (in XY plane), and extrude it along the path
            try
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Curve path = (Curve)tr.GetObject(entRes.ObjectId, OpenMode.ForRead);
                    Point3d pathStart = path.StartPoint;
                    Vector3d normal = path.GetFirstDerivative(path.StartParam);
                    double radius = pDblRes.Value;
                    using (Circle circle = new Circle(pathStart, normal, radius))
                    {
                        DBObjectCollection objs = new DBObjectCollection();
                        objs.Add(circle);
                        using (Region circleRegion = (Region)Region.CreateFromCurves(objs)[0])
                        {
                            Solid3d solid = new Solid3d();
                            try
                            {
                                solid.ExtrudeAlongPath(circleRegion, path, 0.0);
                            }
                            catch (System.Exception)
                            {
                                // A failed sweep leaves the solid outside the drawing.
                                solid.Dispose();
                                throw;
                            }
                            BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                            space.AppendEntity(solid);
                            tr.AddNewlyCreatedDBObject(solid, true);
                        }
                    }
                    tr.Commit();
                }
            }
            catch (System.Exception ex)
            {
                ed.WriteMessage(ex.Message);
            }
        }
    }

}

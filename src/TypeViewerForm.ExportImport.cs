/*
 * Exports and imports this panel's standard size lists and keeps the panel's context menu and
 * component view in step with them. Export first checks that at least one of the shared GblVal
 * size lists has entries, then asks which kinds to include, asks for a target XML file and hands
 * the checked kind labels to GblVal.Export. Import reads one XML file, accepts it only if it
 * mentions Component3DList, and sends each component's size strings to a replace or a merge
 * routine chosen by a Yes/No prompt. A right-click enables the export, execute and modify actions
 * only when the list for the current palette kind and 2D/3D (and fbk type) choice has entries.
 * Picking a component kind swaps the preview picture, the dimension column header and the loaded
 * sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using iutility;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace DalbeLor
{
	public partial class TypeViewerForm : UserControl
	{
		/// <summary>
		/// Double-click calls execute directly, so it does not go through the enabled state that
		/// listSizes_MouseDown sets on the context menu items.
		/// </summary>
		private void listSizes_DoubleClick(object sender, EventArgs e)
		{
			execute();
		}

		/// <summary>
		/// Both menu handlers send two Escape characters to the AutoCAD command line before opening
		/// their dialogs, so a command in progress is cancelled first. The arguments activate the
		/// document and turn off echo.
		/// </summary>
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true,
				false, false);
			export();
		}

		/// <summary>
		/// Export has three exits before any file is written: all lists empty, the picker dialog
		/// not confirmed or nothing checked, and the save dialog cancelled. Each exit returns
		/// without changing any state.
		/// </summary>
		private void export()
		{
			// Checks every shared size list the panel keeps. The dialog only opens when at least
			// one kind has sizes, although the kinds the user then checks may still be empty.
			if (GblVal.listsizes2d.Count == 0 && GblVal.listsizes3d.Count == 0 && GblVal.listsizesranna2d.Count == 0 &&
			    GblVal.listsizesranna3d.Count == 0 && GblVal.listsizestrade2d.Count == 0 && GblVal.listsizestrade3d.Count == 0 &&
			    GblVal.listsizesfbk2d.Count == 0 && GblVal.listsizesfbk3d.Count == 0 &&
			    GblVal.listsizesfbk2dtyp2.Count == 0 && GblVal.listsizesfbk3dtyp2.Count == 0 &&
			    GblVal.listsizesbox3d.Count == 0 && GblVal.listsizescyl3d.Count == 0 && GblVal.listsizesbox3df.Count == 0 &&
			    GblVal.listsizescyl3df.Count == 0 && GblVal.listsizespipe3d.Count == 0 && GblVal.listsizespipe3d.Count == 0)
			{
				MessageBox.Show("Ingen detalj vald för export");
				return;
			}

			// Form1 supplies the checklist of kind labels. The using block disposes it once the
			// export finishes, which is after the loop below has read its checked items.
			using (var form1 = new Form1())
			{
				if (form1.ShowDialog() != DialogResult.OK) return;
				if (form1.listToExport.CheckedItems.Count == 0)
				{
					MessageBox.Show("Ingen detalj vald för export");
					return;
				}

				// The save dialog's filter and default extension force an .xml name. The chosen
				// full path becomes the target passed to GblVal.Export.
				var saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "Export sizes";
				saveFileDialog.Filter = "*.xml|*.xml";
				saveFileDialog.DefaultExt = "xml";
				var fileName = string.Empty;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					fileName = saveFileDialog.FileName;
				}
				else
				{
					return;
				}

				var list = new List<string>();
				// Walks the items by index, so the labels end up in the same order as the
				// checklist. Only checked items are added to the list handed to GblVal.Export.
				for (var i = 0; i < form1.listToExport.Items.Count; i++)
					if (form1.listToExport.GetItemChecked(i))
					{
						var itemText = form1.listToExport.GetItemText(form1.listToExport.Items[i]);
						list.Add(itemText);
						// Labels are matched after ToLower, so a label such as "Stege 2D" still
						// hits its branch. A checked label that matches no branch is still added
						// to the export list.
						if (itemText.ToLower() == "stege 2d")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								// Each branch copies the ItemString of every entry in its size
								// list into a Component3D. It also sets the draw mode and the
								// lower-case type key that importall later uses to route the
								// sizes. The wait cursor is restored inside both the try and the
								// catch.
								component3D.List = GblVal.listsizes2d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "2d";
								component3D.ComponentType = "stege";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "stege 3d")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizes3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "stege";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "ränna 2d")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesranna2d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "2d";
								component3D.ComponentType = "ranna";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "ränna 3d")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesranna3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "ranna";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "trådstege 2d")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizestrade2d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "2d";
								component3D.ComponentType = "tradstege";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "trådstege 3d")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizestrade3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "tradstege";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "fbk 2d typ1")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesfbk2d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "2d";
								component3D.ComponentType = "fbk";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "fbk 3d typ1")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesfbk3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "fbk";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "fbk 2d typ2")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesfbk2dtyp2.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "2d";
								component3D.ComponentType = "fbk2";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "fbk 3d typ2")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesfbk3dtyp2.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "fbk2";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "rektangulär armatur")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesbox3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "c3dbox";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "rund armatur")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizescyl3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "c3dcyl";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "rektangulärt hål")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizesbox3df.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "c3dboxhole";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "cirkulärt hål")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizescyl3df.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "c3dcylhole";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
						else if (itemText.ToLower() == "rör")
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								var component3D = new Component3D();
								component3D.List = GblVal.listsizespipe3d.Select(v => v.ItemString).ToList();
								component3D.Drawmode = "3d";
								component3D.ComponentType = "c3dpipe";
								Cursor = Cursors.Arrow;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Arrow;
								MessageBox.Show("Exportej utförd. " + ex.Message + " " + ex.StackTrace);
							}
						}
					}

				// GblVal.Export receives the target path and the checked labels. The success
				// message appears even when a per-kind branch reported an error above.
				if (list.Count != 0) GblVal.Export(fileName, list);
				MessageBox.Show("Export genomförd");
			}
		}

		/// <summary>
		/// Import is always enabled on the context menu, so this handler can run even when every
		/// size list is empty.
		/// </summary>
		private void importToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true,
				false, false);
			importall();
		}

		/// <summary>
		/// Import runs in two guarded phases. The first validates and deserialises the file, and
		/// the second applies the sizes. A failure in either phase restores the arrow cursor, shows
		/// a message and returns before the success message.
		/// </summary>
		private void importall()
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "*.xml|*.xml";
			openFileDialog.DefaultExt = "xml";
			openFileDialog.Multiselect = false;
			// The open dialog starts in GblVal.AppPath and allows a single file only.
			openFileDialog.InitialDirectory = GblVal.AppPath;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				var dialogResult = DialogResult.None;
				Cursor = Cursors.WaitCursor;
				var list = new List<string>();
				var component3D = new Component3D();
				var component3DList = new Component3DList();
				var path = openFileDialog.FileName;
				try
				{
					var content = File.ReadAllText(path);
					// The file must contain the text Component3DList somewhere before
					// deserialisation is tried. A file without it, or one that deserialises to
					// null, is rejected as an invalid format.
					if (content.Contains("Component3DList"))
					{
						component3DList = GblVal.DeserialiseObject<Component3DList>(path);
						if (component3DList == null)
						{
							Cursor = Cursors.Arrow;
							MessageBox.Show("Ej giltigt filformat " + path);
							return;
						}
					}
					else
					{
						Cursor = Cursors.Arrow;
						MessageBox.Show("Ej giltigt filformat " + path);
						return;
					}
				}
				catch (Exception ex)
				{
					Cursor = Cursors.Arrow;
					MessageBox.Show("Ej giltigt filformat " + ex.Message + " " + ex.StackTrace);
					return;
				}

				// Answering Yes replaces the existing sizes through the AddItemsLv family.
				// Answering No merges them through the matching Mod variants. Any other result is
				// treated like Yes, because only No is tested.
				dialogResult = MessageBox.Show("Vill du ersätta befintlig storlek", "Import", MessageBoxButtons.YesNo);
				try
				{
					// The single-component branch reads the locally created component3D. When its
					// List is null or empty, control passes to the Component3DList branch loaded
					// from the file.
					if (component3D != null && component3D.List != null && component3D.List.Count != 0)
					{
						if (component3D.ComponentType == "stege")
						{
							if (dialogResult == DialogResult.No) AddItemsLvMod(component3D.List, "stege");
							else AddItemsLv(component3D.List, "stege");
						}
						else if (component3D.ComponentType == "ranna")
						{
							if (dialogResult == DialogResult.No) AddItemsLvMod(component3D.List, "ränna");
							else AddItemsLv(component3D.List, "ränna");
						}
						else if (component3D.ComponentType == "tradstege")
						{
							if (dialogResult == DialogResult.No) AddItemsLvMod(component3D.List, "trådstege");
							else AddItemsLv(component3D.List, "trådstege");
						}
						else if (component3D.ComponentType == "fbk" || component3D.ComponentType == "fbk2")
						{
							// The type key is passed on, so fbk2 sizes go to the typ2 lists whatever
							// their descriptions say.
							if (dialogResult == DialogResult.No) AddItemsLvMod(component3D.List, component3D.ComponentType);
							else AddItemsLv(component3D.List, component3D.ComponentType);
						}
						else if (component3D.ComponentType == "c3dpipe")
						{
							// Pipe, box, cylinder and hole kinds have their own add routines, each
							// with a merge (Mod) variant. These routines receive only the size
							// strings, not a kind label.
							if (dialogResult == DialogResult.No) AddItemsLvPipeMod(component3D.List);
							else AddItemsLvPipe(component3D.List);
						}
						else if (component3D.ComponentType == "c3dbox")
						{
							if (dialogResult == DialogResult.No) AddItemsLvBoxMod(component3D.List);
							else AddItemsLvBox(component3D.List);
						}
						else if (component3D.ComponentType == "c3dcyl")
						{
							if (dialogResult == DialogResult.No) AddItemsLvCylMod(component3D.List);
							else AddItemsLvCyl(component3D.List);
						}
						else if (component3D.ComponentType == "c3dboxhole")
						{
							if (dialogResult == DialogResult.No) AddItemsLvBoxModf(component3D.List);
							else AddItemsLvBoxf(component3D.List);
						}
						else if (component3D.ComponentType == "c3dcylhole")
						{
							if (dialogResult == DialogResult.No) AddItemsLvCylModf(component3D.List);
							else AddItemsLvCylf(component3D.List);
						}
						else
						{
							Cursor = Cursors.Arrow;
							MessageBox.Show("Ej giltigt filformat " + component3D.ComponentType);
							return;
						}
					}
					else if (component3DList != null && component3DList.Components != null &&
					         component3DList.Components.Count != 0)
					{
						foreach (var component in component3DList.Components)
						{
							// Null entries in the deserialised component list are skipped rather
							// than treated as a format error.
							if (component == null)
								continue;
							if (component.ComponentType == "stege")
							{
								if (dialogResult == DialogResult.No) AddItemsLvMod(component.List, "stege");
								else AddItemsLv(component.List, "stege");
							}
							else if (component.ComponentType == "ranna")
							{
								if (dialogResult == DialogResult.No) AddItemsLvMod(component.List, "ränna");
								else AddItemsLv(component.List, "ränna");
							}
							else if (component.ComponentType == "tradstege")
							{
								if (dialogResult == DialogResult.No) AddItemsLvMod(component.List, "trådstege");
								else AddItemsLv(component.List, "trådstege");
							}
							else if (component.ComponentType == "fbk" || component.ComponentType == "fbk2")
							{
								if (dialogResult == DialogResult.No) AddItemsLvMod(component.List, component.ComponentType);
								else AddItemsLv(component.List, component.ComponentType);
							}
							else if (component.ComponentType == "c3dpipe")
							{
								if (dialogResult == DialogResult.No) AddItemsLvPipeMod(component.List);
								else AddItemsLvPipe(component.List);
							}
							else if (component.ComponentType == "c3dbox")
							{
								if (dialogResult == DialogResult.No) AddItemsLvBoxMod(component.List);
								else AddItemsLvBox(component.List);
							}
							else if (component.ComponentType == "c3dcyl")
							{
								if (dialogResult == DialogResult.No) AddItemsLvCylMod(component.List);
								else AddItemsLvCyl(component.List);
							}
							else if (component.ComponentType == "c3dboxhole")
							{
								if (dialogResult == DialogResult.No) AddItemsLvBoxModf(component.List);
								else AddItemsLvBoxf(component.List);
							}
							else if (component.ComponentType == "c3dcylhole")
							{
								if (dialogResult == DialogResult.No) AddItemsLvCylModf(component.List);
								else AddItemsLvCylf(component.List);
							}
							else
							{
								// An unknown type key stops the loop at once. Components handled
								// earlier in the same file stay applied, and no success message is
								// shown.
								Cursor = Cursors.Arrow;
								MessageBox.Show("Ej giltigt filformat " + component.ComponentType);
								return;
							}
						}
					}
				}
				catch (Exception ex)
				{
					Cursor = Cursors.Arrow;
					MessageBox.Show("Import misslyckades " + ex.Message + " " + ex.StackTrace);
					return;
				}

				MessageBox.Show("Import utförd");
				Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Only a right-click recomputes the menu state, so the flags reflect the lists as they are
		/// at the moment the menu is about to open.
		/// </summary>
		private void listSizes_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				var hasSizes = false;
				// For ladder, tray, wire tray and fbk palettes, the list to check depends on the
				// 2D/3D radio button. For fbk it also depends on the typ1 radio button. For
				// example, fbk with 3D and typ2 checks listsizesfbk3dtyp2.
				if (PaletteType.ToLower() == "stege" || PaletteType.ToLower() == "ränna" ||
				    PaletteType.ToLower() == "trådstege" || PaletteType.ToLower() == "fbk")
				{
					if (PaletteType.ToLower() == "stege")
					{
						if (radioButton2D.Checked)
							hasSizes = GblVal.listsizes2d != null && GblVal.listsizes2d.Count != 0;
						else hasSizes = GblVal.listsizes3d != null && GblVal.listsizes3d.Count != 0;
					}
					else if (PaletteType.ToLower() == "ränna")
					{
						if (radioButton2D.Checked)
							hasSizes = GblVal.listsizesranna2d != null && GblVal.listsizesranna2d.Count != 0;
						else hasSizes = GblVal.listsizesranna3d != null && GblVal.listsizesranna3d.Count != 0;
					}
					else if (PaletteType.ToLower() == "trådstege")
					{
						if (radioButton2D.Checked)
							hasSizes = GblVal.listsizestrade2d != null && GblVal.listsizestrade2d.Count != 0;
						else hasSizes = GblVal.listsizestrade3d != null && GblVal.listsizestrade3d.Count != 0;
					}
					else if (PaletteType.ToLower() == "fbk")
					{
						if (radioButton2D.Checked)
						{
							if (radioTyp1.Checked) hasSizes = GblVal.listsizesfbk2d != null && GblVal.listsizesfbk2d.Count != 0;
							else hasSizes = GblVal.listsizesfbk2dtyp2 != null && GblVal.listsizesfbk2dtyp2.Count != 0;
						}
						else
						{
							if (radioTyp1.Checked) hasSizes = GblVal.listsizesfbk3d != null && GblVal.listsizesfbk3d.Count != 0;
							else hasSizes = GblVal.listsizesfbk3dtyp2 != null && GblVal.listsizesfbk3dtyp2.Count != 0;
						}
					}

					// A non-empty list enables export, execute and modify. Import stays enabled in
					// every case so sizes can be loaded into an empty list.
					if (hasSizes)
					{
						importToolStripMenuItem.Enabled = true;
						exportToolStripMenuItem.Enabled = true;
						executeToolStripMenuItem.Enabled = true;
						toolStripMenuItemModify.Enabled = true;
					}
					else
					{
						importToolStripMenuItem.Enabled = true;
						exportToolStripMenuItem.Enabled = false;
						executeToolStripMenuItem.Enabled = false;
						toolStripMenuItemModify.Enabled = false;
					}
				}
				else if (PaletteType.ToLower() == "rör")
				{
					// The pipe palette has a single 3D list, so the radio buttons are not
					// consulted.
					hasSizes = GblVal.listsizespipe3d != null && GblVal.listsizespipe3d.Count != 0;
					if (hasSizes)
					{
						importToolStripMenuItem.Enabled = true;
						exportToolStripMenuItem.Enabled = true;
						executeToolStripMenuItem.Enabled = true;
						toolStripMenuItemModify.Enabled = true;
					}
					else
					{
						importToolStripMenuItem.Enabled = true;
						exportToolStripMenuItem.Enabled = false;
						executeToolStripMenuItem.Enabled = false;
						toolStripMenuItemModify.Enabled = false;
					}
				}
				else
				{
					// Any other palette uses the listComponents index: 0 is rectangular holes, 1
					// is round holes, 2 is rectangular fittings and 3 is round fittings. This is
					// the same mapping that listComponents_SelectedIndexChanged uses. Any other
					// index leaves hasSizes false and disables the actions.
					if (listComponents.SelectedIndex == 2)
					{
						hasSizes = GblVal.listsizesbox3d != null && GblVal.listsizesbox3d.Count != 0;
					}
					else if (listComponents.SelectedIndex == 3)
					{
						hasSizes = GblVal.listsizescyl3d != null && GblVal.listsizescyl3d.Count != 0;
					}
					else if (listComponents.SelectedIndex == 0)
					{
						hasSizes = GblVal.listsizesbox3df != null && GblVal.listsizesbox3df.Count != 0;
					}
					else if (listComponents.SelectedIndex == 1)
					{
						hasSizes = GblVal.listsizescyl3df != null && GblVal.listsizescyl3df.Count != 0;
					}

					if (hasSizes)
					{
						importToolStripMenuItem.Enabled = true;
						exportToolStripMenuItem.Enabled = true;
						executeToolStripMenuItem.Enabled = true;
						toolStripMenuItemModify.Enabled = true;
					}
					else
					{
						importToolStripMenuItem.Enabled = true;
						exportToolStripMenuItem.Enabled = false;
						executeToolStripMenuItem.Enabled = false;
						toolStripMenuItemModify.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Changing the selection shows the box picture for the rectangular kinds and the cylinder
		/// picture for the round kinds. It renames the second column of listSizesC3D to match, then
		/// loads that kind's sizes. No index, including -1, changes nothing.
		/// </summary>
		private void listComponents_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listComponents.SelectedIndex == 2)
			{
				picture3DBox.Visible = true;
				picture3DCyl.Visible = false;
				// Columns[1] requires listSizesC3D to have at least two columns. Rectangular kinds
				// use three dimensions (AxBxC) and round kinds use two (DxH).
				listSizesC3D.Columns[1].Text = "Dimension AxBxC";
				LoadItemsBox();
			}
			else if (listComponents.SelectedIndex == 3)
			{
				picture3DBox.Visible = false;
				picture3DCyl.Visible = true;
				listSizesC3D.Columns[1].Text = "Dimension DxH";
				LoadItemsCyl();
			}
			else if (listComponents.SelectedIndex == 0)
			{
				picture3DBox.Visible = true;
				picture3DCyl.Visible = false;
				listSizesC3D.Columns[1].Text = "Dimension AxBxC";
				LoadItemsBoxf();
			}
			else if (listComponents.SelectedIndex == 1)
			{
				picture3DBox.Visible = false;
				picture3DCyl.Visible = true;
				listSizesC3D.Columns[1].Text = "Dimension DxH";
				LoadItemsCylf();
			}
		}
	}
}

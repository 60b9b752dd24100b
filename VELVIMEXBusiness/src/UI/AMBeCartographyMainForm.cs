/*
 * Manages two toolbars of user-stat action buttons and builds the right-click menus for the
 * repository tree. Each map-action struct becomes a ToolStripButton whose Tag holds that struct.
 * The add, find, remove and edit methods locate a button by comparing its Tag with Equals, so that
 * type's equality decides which button matches. Right-clicking a selected button copies its Tag
 * onto a shared context menu before showing it, and a menu click handler can read that Tag back.
 * Copying a project or session clones it into a form field and installs menus with Paste enabled;
 * pasting saves the clone, reloads the tree and installs menus with Paste disabled again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;

using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;


using VELVIMEX.Business.UI;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {

        #region UserStat Actions
        /// <summary>
        /// Adds one button for the struct to stackStripUserStats only when no button with an equal
        /// Tag is present, so a second call with the same struct adds nothing. The button builder
        /// also grows splitContainerUserActionTools, and that only happens when the check passes.
        /// </summary>
        private void LoadUserStatMapAction(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct)
        {
            try
            {
                // The existence check runs before the button is built, because building it resizes
                // the split container even if the button is never added.
                if (!isUserStatExist(velvimexMAStruct))
                {
                    stackStripUserStats.Items.AddRange(new ToolStripItem[] 
                    {
                        UserStatActionToolStripButton(velvimexMAStruct)
                    });
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as LoadUserStatMapAction, but for stackStripCycloneUserStatOperations. It uses the
        /// process-map builder, which grows splitContainerCycloneUserStat instead.
        /// </summary>
        private void LoadProcessMapUserStatMapAction(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct)
        {
            try
            {
                if (!isProcessMapUserStatExist(velvimexMAStruct))
                {
                    stackStripCycloneUserStatOperations.Items.AddRange(new ToolStripItem[] 
                    {
                        UserStatActionProcessMapToolStripButton(velvimexMAStruct)
                    });
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the first button on stackStripUserStats whose Tag equals the struct, and leaves
        /// the strip unchanged when none matches. The foreach casts every item to ToolStripButton,
        /// so the strip must hold only buttons, each with a non-null Tag.
        /// </summary>
        private void RemoveUserStatMapAction(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct)
        {
            try
            {
                foreach (ToolStripButton button in stackStripUserStats.Items)
                {
                    if (button.Tag.Equals(velvimexMAStruct))
                    {
                        stackStripUserStats.Items.Remove(button);
                        // Leaving the loop right after Remove is required, because changing Items
                        // during a foreach makes the enumerator throw on its next step.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Process-map counterpart of RemoveUserStatMapAction. It works on
        /// stackStripCycloneUserStatOperations with the same Tag-equality match and the same early
        /// exit.
        /// </summary>
        private void RemoveProcessMapUserStatMapAction(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct)
        {
            try
            {
                foreach (ToolStripButton button in stackStripCycloneUserStatOperations.Items)
                {
                    if (button.Tag.Equals(velvimexMAStruct))
                    {
                        stackStripCycloneUserStatOperations.Items.Remove(button);
                        // Stops enumerating as soon as the collection has been changed, as in the
                        // user-stat removal above.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the button whose Tag equals the old struct with a freshly built button for the
        /// new struct. Because AddRange appends, the edited entry moves to the end of the strip
        /// rather than keeping its place. If no Tag matches, nothing is removed or added.
        /// </summary>
        private void EditUserStatMapAction(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStructOLD, VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStructNEW)
        {
            try
            {
                foreach (ToolStripButton button in stackStripUserStats.Items)
                {
                    if (button.Tag.Equals(velvimexMAStructOLD))
                    {
                        // The old button is removed before the new one is built, and building it
                        // grows the split container again by the new button's height.
                        stackStripUserStats.Items.Remove(button);
                        stackStripUserStats.Items.AddRange(new ToolStripItem[] 
                        {
                            UserStatActionToolStripButton(velvimexMAStructNEW)
                        });
                        // Exits before the next iteration, because Items was changed twice inside
                        // this pass.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Process-map counterpart of EditUserStatMapAction. The replacement likewise lands at the
        /// end of stackStripCycloneUserStatOperations.
        /// </summary>
        private void EditProcessMapUserStatMapAction(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStructOLD, VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStructNEW)
        {
            try
            {
                foreach (ToolStripButton button in stackStripCycloneUserStatOperations.Items)
                {
                    if (button.Tag.Equals(velvimexMAStructOLD))
                    {
                        stackStripCycloneUserStatOperations.Items.Remove(button);
                        stackStripCycloneUserStatOperations.Items.AddRange(new ToolStripItem[] 
                        {
                            UserStatActionProcessMapToolStripButton(velvimexMAStructNEW)
                        });
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a styled button for a user stat. Its Tag holds the whole struct, so later Equals
        /// lookups and the context menu can recover it. As a side effect, each call makes
        /// splitContainerUserActionTools taller by the new button's height and resets its splitter.
        /// </summary>
        private ToolStripButton UserStatActionToolStripButton(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct)
        {
            try
            {
                ToolStripButton toolStripButton = new ToolStripButton();
                toolStripButton.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                toolStripButton.Image = Properties.Resources.useraction;
                toolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
                // Pixels of this light grey in the image are drawn as transparent.
                toolStripButton.ImageTransparentColor = Color.FromArgb(238, 238, 238);
                toolStripButton.Margin = new Padding(0);
                // The Name joins the stat's name and ID with no separator, so a stat named "Sales"
                // with ID 12 gets the name "Sales12".
                toolStripButton.Name = velvimexMAStruct.velvimexUserStat.Name + velvimexMAStruct.velvimexUserStat.UserStatID.ToString();
                toolStripButton.Padding = new Padding(3);
                // The leading space keeps the label from touching the image on its left.
                toolStripButton.Text = " " + velvimexMAStruct.velvimexUserStat.Name;
                toolStripButton.TextAlign = ContentAlignment.MiddleLeft;
                // Two MouseDown handlers are attached, and both run on every press in the order
                // they were added. This one opens the context menu on a right-click.
                toolStripButton.MouseDown += new MouseEventHandler(tsb_MouseDown);
                // The Tag is the key used by every lookup in this region, so it must be set on
                // each button.
                toolStripButton.Tag = velvimexMAStruct;
                toolStripButton.MouseDown += new MouseEventHandler(stackStripFoundation_MouseEventHandler);
                // With a button height of 22 and a container height of 100, the container becomes
                // 122 for each button built.
                splitContainerUserActionTools.Height += toolStripButton.Height;
                // The splitter is pinned at 17 pixels after the height change, so the first panel
                // keeps a fixed height while the second grows.
                splitContainerUserActionTools.SplitterDistance = 17;
                return toolStripButton;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Process-map version of UserStatActionToolStripButton. The Name uses
        /// ProcessMapUserStatID, and the right-click handler is processMaptsb_MouseDown. It grows
        /// splitContainerCycloneUserStat instead.
        /// </summary>
        private ToolStripButton UserStatActionProcessMapToolStripButton(VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct)
        {
            try
            {
                ToolStripButton toolStripButton = new ToolStripButton();
                toolStripButton.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                toolStripButton.Image = Properties.Resources.useraction;
                toolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
                toolStripButton.ImageTransparentColor = Color.FromArgb(238, 238, 238);
                toolStripButton.Margin = new Padding(0);
                // For example, a process-map stat named "Cost" with ID 7 gets the Name "Cost7".
                toolStripButton.Name = velvimexMAStruct.velvimexProcessMapUserStat.Name + velvimexMAStruct.velvimexProcessMapUserStat.ProcessMapUserStatID.ToString();
                toolStripButton.Padding = new Padding(3);
                toolStripButton.Text = " " + velvimexMAStruct.velvimexProcessMapUserStat.Name;
                toolStripButton.TextAlign = ContentAlignment.MiddleLeft;
                toolStripButton.MouseDown += new MouseEventHandler(processMaptsb_MouseDown);
                toolStripButton.Tag = velvimexMAStruct;
                toolStripButton.MouseDown += new MouseEventHandler(stackStripProcessMapUserStatFoundation_MouseEventHandler);
                // Adds the button's height to the process-map container, in the same way as the
                // user-stat builder.
                splitContainerCycloneUserStat.Height += toolStripButton.Height;
                splitContainerCycloneUserStat.SplitterDistance = 17;
                return toolStripButton;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A resize can move the splitter, so every resize puts it back at 17 pixels to keep the
        /// first panel the same size.
        /// </summary>
        private void splitContainerUserActionTools_Resize(object sender, EventArgs e)
        {
            splitContainerUserActionTools.SplitterDistance = 17;
        }

        /// <summary>
        /// Acts only on the right mouse button. It ignores the sender and instead looks for the
        /// button whose Selected flag is set. It then stores that button's struct on
        /// _UserActionTSBContextMenu and shows the menu just under the button.
        /// </summary>
        private void tsb_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    foreach (ToolStripButton button in stackStripUserStats.Items)
                    {
                        // Selected marks the button under the mouse. If no button reports it, no
                        // menu is shown.
                        if (button.Selected)
                        {
                            // The menu carries the clicked button's struct, so its handler can
                            // tell which entry the menu refers to.
                            _UserActionTSBContextMenu.Tag = button.Tag;
                            // Coordinates are relative to the strip. A button at X=0, Y=40 with
                            // height 22 opens the menu at (0, 62).
                            _UserActionTSBContextMenu.Show(stackStripUserStats, new Point(button.Bounds.X, button.Bounds.Y + button.Height));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Right-click handler for the process-map strip. It finds the selected button and attaches
        /// its struct to _UserActionProcessMapTSBContextMenu before showing that menu below it.
        /// </summary>
        private void processMaptsb_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    foreach (ToolStripButton button in stackStripCycloneUserStatOperations.Items)
                    {
                        if (button.Selected)
                        {
                            // The Delete branch of UserStatActionProcessMapTSBContextMenu casts
                            // the sending menu's Tag back to the struct, so the Tag must be set
                            // here before any item can be clicked.
                            _UserActionProcessMapTSBContextMenu.Tag = button.Tag;
                            _UserActionProcessMapTSBContextMenu.Show(stackStripCycloneUserStatOperations, new Point(button.Bounds.X, button.Bounds.Y + button.Height));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Linear search over stackStripUserStats that returns true at the first button whose Tag
        /// equals the struct. It returns false for an empty strip. Whether two structs count as the
        /// same depends on that type's Equals.
        /// </summary>
        private bool isUserStatExist(VELVIMEXCommon.velvimexMapActionsStruct userStat)
        {
            try
            {
                foreach (ToolStripButton button in stackStripUserStats.Items)
                {
                    if (button.Tag.Equals(userStat))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same search as isUserStatExist, run over stackStripCycloneUserStatOperations.
        /// </summary>
        private bool isProcessMapUserStatExist(VELVIMEXCommon.velvimexMapActionsStruct processMapUserStat)
        {
            try
            {
                foreach (ToolStripButton button in stackStripCycloneUserStatOperations.Items)
                {
                    if (button.Tag.Equals(processMapUserStat))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a header menu holding a single "Add" item. Its click handler dispatches on the
        /// item's Text, so the Text must stay exactly "Add".
        /// </summary>
        private ContextMenuStrip UserStatActionHeaderContextMenu()
        {
            ContextMenuStrip contextMenuStrip_UserStatHeader = new ContextMenuStrip();
            contextMenuStrip_UserStatHeader.ItemClicked += new ToolStripItemClickedEventHandler(UserStatActionHeaderContextMenu);
            ToolStripSeparator toolStripSeparator_UserStatHeader = new ToolStripSeparator();
            ToolStripMenuItem toolStripMenuItem_Add = new ToolStripMenuItem("Add");
            contextMenuStrip_UserStatHeader.Items.AddRange(new ToolStripItem[] 
            {
                toolStripMenuItem_Add
            });
            return contextMenuStrip_UserStatHeader;
        }

        /// <summary>
        /// Process-map version of the header menu. It has the same single "Add" item but its own
        /// click handler.
        /// </summary>
        private ContextMenuStrip UserStatActionProcessMapHeaderContextMenu()
        {
            ContextMenuStrip contextMenuStrip_UserStatHeader = new ContextMenuStrip();
            contextMenuStrip_UserStatHeader.ItemClicked += new ToolStripItemClickedEventHandler(UserStatActionProcessMapHeaderContextMenu);
            ToolStripSeparator toolStripSeparator_UserStatHeader = new ToolStripSeparator();
            ToolStripMenuItem toolStripMenuItem_Add = new ToolStripMenuItem("Add");
            contextMenuStrip_UserStatHeader.Items.AddRange(new ToolStripItem[] 
            {
                toolStripMenuItem_Add
            });
            return contextMenuStrip_UserStatHeader;
        }

        /// <summary>
        /// Closes the menu before doing anything else, so the message box does not open over a menu
        /// that is still showing. Only the "Add" text triggers an action; any other text is
        /// ignored.
        /// </summary>
        private void UserStatActionHeaderContextMenu(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
                contextMenuStrip.Close();
                if (e.ClickedItem.Text.Equals("Add"))
                {
                    // Shows a fixed information message. No toolbar or stored data is changed.
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0000 \n For Details on Upgrading to Professional or Enterprise Versions", "Vendor Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported in a message box and not passed on, so a failure in
                // this event handler does not escape into the message loop.
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Mirrors UserStatActionHeaderContextMenu for the process-map header, with the same
        /// close-first step and "Add" check.
        /// </summary>
        private void UserStatActionProcessMapHeaderContextMenu(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
                contextMenuStrip.Close();
                if (e.ClickedItem.Text.Equals("Add"))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0000 \n For Details on Upgrading to Professional or Enterprise Versions", "Vendor Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the per-button menu in the order Delete, separator, Edit. The separator's Text is
        /// empty, so clicking it matches neither branch in the handler.
        /// </summary>
        private ContextMenuStrip UserStatActionTSBContextMenu()
        {
            ContextMenuStrip contextMenuStrip_UserStat = new ContextMenuStrip();
            contextMenuStrip_UserStat.ItemClicked += new ToolStripItemClickedEventHandler(UserStatActionTSBContextMenu);
            ToolStripSeparator toolStripSeparator_UserStat = new ToolStripSeparator();
            ToolStripMenuItem toolStripMenuItem_Delete = new ToolStripMenuItem("Delete");
            ToolStripMenuItem toolStripMenuItem_Edit = new ToolStripMenuItem("Edit");
            contextMenuStrip_UserStat.Items.AddRange(new ToolStripItem[] 
            {
                toolStripMenuItem_Delete,
                toolStripSeparator_UserStat,
                toolStripMenuItem_Edit
            });
            return contextMenuStrip_UserStat;
        }

        /// <summary>
        /// Same layout as UserStatActionTSBContextMenu, wired to the process-map handler, which can
        /// delete.
        /// </summary>
        private ContextMenuStrip UserStatActionProcessMapTSBContextMenu()
        {
            ContextMenuStrip contextMenuStrip_UserStat = new ContextMenuStrip();
            contextMenuStrip_UserStat.ItemClicked += new ToolStripItemClickedEventHandler(UserStatActionProcessMapTSBContextMenu);
            ToolStripSeparator toolStripSeparator_UserStat = new ToolStripSeparator();
            ToolStripMenuItem toolStripMenuItem_Delete = new ToolStripMenuItem("Delete");
            ToolStripMenuItem toolStripMenuItem_Edit = new ToolStripMenuItem("Edit");
            contextMenuStrip_UserStat.Items.AddRange(new ToolStripItem[] 
            {
                toolStripMenuItem_Delete,
                toolStripSeparator_UserStat,
                toolStripMenuItem_Edit
            });
            return contextMenuStrip_UserStat;
        }

        /// <summary>
        /// Both Delete and Edit only show the same fixed information message. The menu's Tag is not
        /// read, and no button or record is changed.
        /// </summary>
        private void UserStatActionTSBContextMenu(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
                contextMenuStrip.Close();
                if (e.ClickedItem.Text.Equals("Delete"))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0000 \n For Details on Upgrading to Professional or Enterprise Versions", "Vendor Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (e.ClickedItem.Text.Equals("Edit"))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0000 \n For Details on Upgrading to Professional or Enterprise Versions", "Vendor Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Delete deactivates the stored record rather than removing it. It reads the record by ID,
        /// sets Active to false, saves it, and only then removes the button. If Read or Save
        /// throws, the catch shows the message and the button stays on the strip. Edit only shows
        /// the fixed message.
        /// </summary>
        private void UserStatActionProcessMapTSBContextMenu(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
                contextMenuStrip.Close();
                if (e.ClickedItem.Text.Equals("Delete"))
                {
                    // If the menu's Tag was never set, this cast or the field access after it
                    // throws, and the catch reports that.
                    VELVIMEXCommon.velvimexMapActionsStruct velvimexMAStruct = (VELVIMEXCommon.velvimexMapActionsStruct)contextMenuStrip.Tag;
                    IVelvimexProcessMapUserStat processMapUserStat = _factory.CreateProcessMapUserStat();
                    // The record is loaded from its ID so that the save writes back the stored
                    // values with only Active changed.
                    processMapUserStat.Read(velvimexMAStruct.velvimexProcessMapUserStat.ProcessMapUserStatID);
                    processMapUserStat.Active = false;
                    processMapUserStat.Save();
                    // Removing the button comes last, so the strip only changes once the save has
                    // succeeded.
                    RemoveProcessMapUserStatMapAction(velvimexMAStruct);
                }
                else if (e.ClickedItem.Text.Equals("Edit"))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0000 \n For Details on Upgrading to Professional or Enterprise Versions", "Vendor Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Contextmenu RepositoryTreeNode Declaration and Actions
        /// <summary>
        /// Builds the tree menu for a node kind. "Root" gets Add Project, separator and Paste.
        /// "Project" gets Add Session, separator, Copy, Paste, Rename and Delete. "Session" gets
        /// Open Session, separator, Copy, Rename and Delete. Any other string yields an empty menu,
        /// and a null string throws.
        /// </summary>
        private ContextMenuStrip RepositoryContextMenu(string velvimexObject, bool enablePaste)
        {
            ContextMenuStrip contextMenuStrip_RepositoryExplorer = new ContextMenuStrip();
            contextMenuStrip_RepositoryExplorer.ItemClicked += new ToolStripItemClickedEventHandler(RepositoryExplorerContextMenu_ItemClicked);
            ToolStripSeparator toolStripSeparator_RepositoryExplorerContextMenu = new ToolStripSeparator();
            ToolStripMenuItem toolStripMenuItem_Copy = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem_Paste = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem_Delete = new ToolStripMenuItem("Delete");
            ToolStripMenuItem toolStripMenuItem_Rename = new ToolStripMenuItem("Rename");
            ToolStripMenuItem toolStripMenuItem_Open = new ToolStripMenuItem("Open Session");
            // Copy, Paste and Open carry fixed Tag strings because their Text changes with the
            // node kind, and the click handler matches these three by Tag.
            toolStripMenuItem_Copy.Tag = "Copy";
            toolStripMenuItem_Paste.Tag = "Paste";
            toolStripMenuItem_Open.Tag = "Open";

            // check if user has copied a project or a session. If no then disable paste
            toolStripMenuItem_Paste.Enabled = enablePaste;
            // Assigned only in the Root and Project branches, because only those menus offer an
            // Add item.
            ToolStripMenuItem toolStripMenuItem_Add;

            if (velvimexObject.Equals("Root"))
            {
                toolStripMenuItem_Paste.Text = "Paste Project";
                toolStripMenuItem_Add = new ToolStripMenuItem("Add Project");
                contextMenuStrip_RepositoryExplorer.Items.AddRange(new ToolStripItem[] 
                {                   
                    toolStripMenuItem_Add,
                    toolStripSeparator_RepositoryExplorerContextMenu,                    
                    toolStripMenuItem_Paste
                });

            }
            else if (velvimexObject.Equals("Project"))
            {


                toolStripMenuItem_Copy.Text = "Copy Project";
                toolStripMenuItem_Paste.Text = "Paste Session";
                toolStripMenuItem_Add = new ToolStripMenuItem("Add Session");

                contextMenuStrip_RepositoryExplorer.Items.AddRange(new ToolStripItem[] 
                {                   
                    toolStripMenuItem_Add,
                    toolStripSeparator_RepositoryExplorerContextMenu,
                    toolStripMenuItem_Copy,
                    toolStripMenuItem_Paste,
                    toolStripMenuItem_Rename,
                    toolStripMenuItem_Delete
                });
            }
            else
                //Session node 
                toolStripMenuItem_Copy.Text = "Copy Session";



            // The unbraced else above covers only the Copy text line, so this check stands on its
            // own. For "Session", the text is set there and the items are added here. A string
            // matching none of the three kinds gets no items at all.
            if (velvimexObject.Equals("Session"))
            {
                contextMenuStrip_RepositoryExplorer.Items.AddRange(new ToolStripItem[] 
                {                                    
                    toolStripMenuItem_Open,
                    toolStripSeparator_RepositoryExplorerContextMenu,
                    toolStripMenuItem_Copy,                    
                    toolStripMenuItem_Rename,
                    toolStripMenuItem_Delete
                });
            }
            return contextMenuStrip_RepositoryExplorer;
        }

        /// <summary>
        /// Dispatches first on item Text (Rename, Delete, Add Project, Add Session, empty), then on
        /// Tag (Copy, Paste, Open). Items whose Text varies therefore fall through to the Tag
        /// checks. Every item that reaches them in RepositoryContextMenu has a Tag. The finally
        /// block restores the cursor on every path, including the early return and any exception.
        /// </summary>
        private void RepositoryExplorerContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
                contextMenuStrip.Close();
                if (e.ClickedItem.Text.Equals("Rename"))
                {
                    // Marks this as a rename of an existing node, not one just added. The Add
                    // branches set the flag to true instead.
                    _newnode = false;
                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexProject)
                    {
                        IVelvimexProject project = (IVelvimexProject)tvwRepositoryExplorer.SelectedNode.Tag;
                        SelectProjectNode(project, true);
                    }
                    else if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexSession && tvwRepositoryExplorer.SelectedNode.Parent.Tag is IVelvimexProject)
                    {

                        IVelvimexProject project = (IVelvimexProject)tvwRepositoryExplorer.SelectedNode.Parent.Tag;
                        IVelvimexSession session = (IVelvimexSession)tvwRepositoryExplorer.SelectedNode.Tag;
                        SelectSessionNode(session, true);
                    }

                }
                else if (e.ClickedItem.Text.Equals("Delete"))
                {
                    // set the curson		   
                    this.Cursor = Cursors.WaitCursor;
                    //delete node
                    DeleteRepositoryNode(tvwRepositoryExplorer.SelectedNode);
                }
                else if (e.ClickedItem.Text.Equals("Add Project"))
                {
                    // set the curson		   
                    this.Cursor = Cursors.WaitCursor;
                    _newnode = true;
                    // add project under repository	   
                    if (tvwRepositoryExplorer.SelectedNode.Tag.Equals("Root") == true)
                    {
                        IVelvimexProject newProject = _factory.CreateProject();
                        newProject.Name = "New Project";
                        // The project is saved and added to the repository before the tree is
                        // rebuilt, so LoadRepositoryExplorer can show it and SelectProjectNode can
                        // then find its node.
                        newProject.Save();
                        _repository.Projects.Add(newProject);
                        LoadRepositoryExplorer();
                        SelectProjectNode(newProject, true);
                    }
                }
                else if (e.ClickedItem.Text.Equals("Add Session"))
                {
                    // set the curson		   
                    this.Cursor = Cursors.WaitCursor;
                    _newnode = true;
                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexProject)
                    {

                        IVelvimexProject project = (IVelvimexProject)tvwRepositoryExplorer.SelectedNode.Tag;
                        // The session is created by the project and tied to it by both ProjectID
                        // and Parent before its first save.
                        IVelvimexSession session = project.CreateSession();
                        session.ProjectID = project.ProjectID;
                        session.Parent = project;
                        session.Name = "New Session";
                        session.Save();
                        project.Sessions.Add(session);
                        LoadRepositoryExplorer();
                        // After the reload, the node that is now selected is expanded so the new
                        // session is visible before it is selected.
                        tvwRepositoryExplorer.SelectedNode.Expand();
                        SelectSessionNode(session, true);
                    }
                }
                else if (e.ClickedItem.Text.Equals(""))
                { // divider menu item
                    // Items with empty Text, such as the separator, end here so they never reach
                    // the Tag checks below.
                    return;
                }
                else if (e.ClickedItem.Tag.Equals("Copy"))
                {
                    // Processes pending window messages, such as the menu's repaint as it closes,
                    // before the wait cursor is set and the clone runs.
                    System.Windows.Forms.Application.DoEvents();
                    // set the curson		   
                    this.Cursor = Cursors.WaitCursor;
                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexProject)
                    {

                        IVelvimexProject project = (IVelvimexProject)tvwRepositoryExplorer.SelectedNode.Tag;
                        // Only the clone is kept, so later changes to the original do not alter
                        // what gets pasted. The root node's menu is then rebuilt with Paste
                        // enabled.
                        _IAMBProjectCopy = project.Clone();

                        foreach (TreeNode treeNodeRepository in tvwRepositoryExplorer.Nodes)
                        {
                            if (treeNodeRepository.Tag.Equals("Root"))
                            {
                                // add contextmenu
                                _RepositoryContextMenu_Root = RepositoryContextMenu("Root", true);
                                treeNodeRepository.ContextMenuStrip = _RepositoryContextMenu_Root;
                            }
                        }

                    }
                    else if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexSession)
                    {

                        IVelvimexSession session = (IVelvimexSession)tvwRepositoryExplorer.SelectedNode.Tag;
                        // A copied session enables Paste on the menu of every second-level node.
                        // Any of them can be the target project.
                        _IAMBSessionCopy = session.Clone();

                        foreach (TreeNode treeNodeRepository in tvwRepositoryExplorer.Nodes)
                        {
                            foreach (TreeNode treeNodeProject in treeNodeRepository.Nodes)
                            {
                                // Each project node gets its own menu, and the field ends up
                                // holding the last one built.
                                _RepositoryContextMenu_Project = RepositoryContextMenu("Project", true);
                                treeNodeProject.ContextMenuStrip = _RepositoryContextMenu_Project;
                            }
                        }
                    }
                }
                else if (e.ClickedItem.Tag.Equals("Paste"))
                {

                    System.Windows.Forms.Application.DoEvents();
                    // set the curson		   
                    this.Cursor = Cursors.WaitCursor;
                    if (tvwRepositoryExplorer.SelectedNode.Tag.Equals("Root"))
                    {
                        if (_IAMBProjectCopy != null)
                        {
                            // Paste renames the clone, so "Alpha" is saved as "Copy of Alpha".
                            // Save(true) stores it, and then it joins the repository and the tree
                            // is reloaded.
                            _IAMBProjectCopy.Name = "Copy of " + _IAMBProjectCopy.Name;
                            _IAMBProjectCopy.Save(true);
                            _repository.Projects.Add(_IAMBProjectCopy);
                            LoadRepositoryExplorer();
                            SelectProjectNode(_IAMBProjectCopy, false);
                            // Clearing the field means each paste uses up its copy. The menu
                            // rebuilt below disables Paste whether or not anything was pasted.
                            _IAMBProjectCopy = null;
                        }
                        foreach (TreeNode treeNodeRepository in tvwRepositoryExplorer.Nodes)
                        {
                            if (treeNodeRepository.Tag.Equals("Root"))
                            {
                                _RepositoryContextMenu_Root = RepositoryContextMenu("Root", false);
                                treeNodeRepository.ContextMenuStrip = _RepositoryContextMenu_Root;
                            }
                        }
                    }
                    else if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexProject)
                    {

                        IVelvimexProject project = (IVelvimexProject)tvwRepositoryExplorer.SelectedNode.Tag;

                        if (_IAMBSessionCopy != null)
                        {
                            // The clone is moved to the target project's ID, so a session copied
                            // from one project can be pasted into another.
                            _IAMBSessionCopy.ProjectID = project.ProjectID;
                            _IAMBSessionCopy.Name = "Copy of " + _IAMBSessionCopy.Name;
                            _IAMBSessionCopy.Save(true);
                            project.Sessions.Add(_IAMBSessionCopy);
                            LoadRepositoryExplorer();
                            SelectSessionNode(_IAMBSessionCopy, false);
                            // As with projects, the copy is used once. Every project node then
                            // gets a menu with Paste disabled.
                            _IAMBSessionCopy = null;
                        }
                        foreach (TreeNode treeNodeRepository in tvwRepositoryExplorer.Nodes)
                        {

                            foreach (TreeNode treeNodeProject in treeNodeRepository.Nodes)
                            {
                                _RepositoryContextMenu_Project = RepositoryContextMenu("Project", false);
                                treeNodeProject.ContextMenuStrip = _RepositoryContextMenu_Project;
                            }
                        }
                    }
                }
                else if (e.ClickedItem.Tag.Equals("Open"))
                {

                    TreeNode treeNodeSession = tvwRepositoryExplorer.SelectedNode;
                    // Nodes labelled "Maps" can also carry a session in their Tag, so they are
                    // excluded here.
                    if (treeNodeSession.Tag is IVelvimexSession && !treeNodeSession.Text.Equals("Maps"))
                    {
                        IVelvimexSession session = (IVelvimexSession)treeNodeSession.Tag;
                        // The project name comes from the session's Parent. If Parent is null,
                        // reading its Name throws and the catch reports it.
                        IVelvimexProject project = session.Parent;
                        LoadSessionTab(session.ProjectID, project.Name, session.SessionID, session.Name, session, treeNodeSession);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Restores the default cursor no matter which branch ran or whether it failed.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Contextmenu RepositoryTreeNode Declaration and Actions
        /// <summary>
        /// Builds the menu for the map level of a session. "Maps" gets five Add items for the map
        /// types, a separator and Paste Map. "Map" gets Open Map, separator, Copy Map, Rename and
        /// Delete. Any other string yields an empty menu. Copy, Paste and Open are tagged, as in
        /// RepositoryContextMenu, and clicks go to RepositorySessionJobContextMenu_ItemClicked.
        /// </summary>
        private ContextMenuStrip RepositorySessionJobContextMenu(string velvimexObject, bool enablePaste)
        {
            ContextMenuStrip contextMenuStrip_RepositoryExplorer = new ContextMenuStrip();
            contextMenuStrip_RepositoryExplorer.ItemClicked += new ToolStripItemClickedEventHandler(RepositorySessionJobContextMenu_ItemClicked);
            ToolStripSeparator toolStripSeparator_RepositoryExplorerContextMenu = new ToolStripSeparator();
            ToolStripMenuItem toolStripMenuItem_Copy = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem_Paste = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem_Delete = new ToolStripMenuItem("Delete");
            ToolStripMenuItem toolStripMenuItem_Rename = new ToolStripMenuItem("Rename");
            ToolStripMenuItem toolStripMenuItem_Open = new ToolStripMenuItem("Open Map");
            toolStripMenuItem_Copy.Tag = "Copy";
            toolStripMenuItem_Paste.Tag = "Paste";
            toolStripMenuItem_Open.Tag = "Open";

            // check if user has copied a map. If no then disable paste
            toolStripMenuItem_Paste.Enabled = enablePaste;

            // The five Add items are created only in the "Maps" branch, the only menu that offers
            // them.
            ToolStripMenuItem toolStripMenuItem_AddDataMap;
            ToolStripMenuItem toolStripMenuItem_AddProcessMap;
            ToolStripMenuItem toolStripMenuItem_AddAddressMap;
            ToolStripMenuItem toolStripMenuItem_AddDedupingMap;
            ToolStripMenuItem toolStripMenuItem_AddConcatenatedDedupingMap;

            if (velvimexObject.Equals("Maps"))
            {
                toolStripMenuItem_Paste.Text = "Paste Map";
                toolStripMenuItem_AddDataMap = new ToolStripMenuItem("Add Data Map");
                toolStripMenuItem_AddProcessMap = new ToolStripMenuItem("Add Process Map");
                toolStripMenuItem_AddAddressMap = new ToolStripMenuItem("Add Address Map");
                toolStripMenuItem_AddDedupingMap = new ToolStripMenuItem("Add De-Duping Single Column Map");
                toolStripMenuItem_AddConcatenatedDedupingMap = new ToolStripMenuItem("Add De-Duping Concatenated Map");
                contextMenuStrip_RepositoryExplorer.Items.AddRange(new ToolStripItem[] 
                {                   
                    toolStripMenuItem_AddDataMap,
                    toolStripMenuItem_AddProcessMap,
                    toolStripMenuItem_AddAddressMap,
                    toolStripMenuItem_AddDedupingMap,
                    toolStripMenuItem_AddConcatenatedDedupingMap,
                    toolStripSeparator_RepositoryExplorerContextMenu,                    
                    toolStripMenuItem_Paste
                });

            }
            else if (velvimexObject.Equals("Map"))
            {
                // The Copy label is set only here, because the "Maps" menu does not include a Copy
                // item.
                toolStripMenuItem_Copy.Text = "Copy Map";
                contextMenuStrip_RepositoryExplorer.Items.AddRange(new ToolStripItem[] 
                {                                    
                    toolStripMenuItem_Open,
                    toolStripSeparator_RepositoryExplorerContextMenu,
                    toolStripMenuItem_Copy,                    
                    toolStripMenuItem_Rename,
                    toolStripMenuItem_Delete
                });
            }
            return contextMenuStrip_RepositoryExplorer;
        }
        #endregion
    }
}

/*
 * Handles key presses, mouse clicks and selection changes on the repository tree, and adds new
 * data sources to the repository. F1 opens a help file chosen from the selected node's tag, text
 * and map type. Delete removes a project or session after the user confirms. Return opens the tab
 * for a session or map. Arrow keys and left clicks pass source nodes through FindSourcesSession
 * and the session source parser into ReadSessionObjectMetaData, and empty the property grid for
 * other nodes. Adding a source shows a connection dialog, stores a connection type in
 * VelvimexRepository.Instance, saves the source under a free "New Source" name and selects it in
 * the sources tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using System.Data.Common;
using System.Reflection;
using System.Security.Cryptography;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Runtime;
using ADODB;

using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using VelroNo;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        /// <summary>
        /// Routes key presses on the repository tree. F1 is tested in its own if, and Delete and
        /// Return in a separate if/else chain after it. F1 is neither of those keys, so each press
        /// runs at most one action. Every branch reads the selected node, so this handler expects a
        /// node to be selected.
        /// </summary>
        private void tvwRepositoryExplorer_KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            try
            {
                TreeNode SelectedNode = tvwRepositoryExplorer.SelectedNode;
                if (e.KeyCode == Keys.F1)
                {
                    // The order of these tests matters. Projects are tested first, then sessions
                    // whose text is not "Maps", then any node whose text is "Maps". A "Maps"
                    // folder tagged with a session therefore gets the maps help file, not the
                    // sessions one.
                    if (SelectedNode.Tag is IVelvimexProject)
                    {
                        string helpfilename = "PDMProjects.chm";
                        string local = helpfilename;
                        string helpDirectory = "PDM Help";
                        // Each branch builds the path the same way: the directory of the executing
                        // assembly's CodeBase, then the "PDM Help" folder, then the file name. For
                        // example, PDMProjects.chm is looked for in "PDM Help" beside the
                        // assembly. Only the file name differs between branches.
                        string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                        string dirPath = Path.GetDirectoryName(str);
                        string tempPath = Path.Combine(dirPath, helpDirectory);
                        string path = Path.Combine(tempPath, local);
                        // HelpNavigator.TableOfContents opens the help file at its contents page,
                        // not at a topic or keyword.
                        Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                    }
                    else if (SelectedNode.Tag is IVelvimexSession && SelectedNode.Text != "Maps")
                    {
                        string helpfilename = "PDMSessions.chm";
                        string local = helpfilename;
                        string helpDirectory = "PDM Help";
                        string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                        string dirPath = Path.GetDirectoryName(str);
                        string tempPath = Path.Combine(dirPath, helpDirectory);
                        string path = Path.Combine(tempPath, local);
                        Help.ShowHelp(this, path, HelpNavigator.TableOfContents);

                    }
                    else if (SelectedNode.Text == "Maps")
                    {
                        string helpfilename = "AMBPDMMaps.chm";
                        string local = helpfilename;
                        string helpDirectory = "PDM Help";
                        string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                        string dirPath = Path.GetDirectoryName(str);
                        string tempPath = Path.Combine(dirPath, helpDirectory);
                        string path = Path.Combine(tempPath, local);
                        Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                    }
                    else if (SelectedNode.Tag is IVelvimexMap && SelectedNode.Parent.Tag is IVelvimexSession)
                    {
                        IVelvimexSession curVelvimexSession = (IVelvimexSession)SelectedNode.Parent.Tag;
                        IVelvimexMap curVelvimexMap = (IVelvimexMap)SelectedNode.Tag;

                        // Four map types have their own help file. AddressMap and any other type
                        // reach the introduction file in the inner else.
                        if (curVelvimexMap.MapType.Equals(VelvimexMapType.DataMap))
                        {
                            string helpfilename = "PDMDataMap.chm";
                            string local = helpfilename;
                            string helpDirectory = "PDM Help";
                            string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                            string dirPath = Path.GetDirectoryName(str);
                            string tempPath = Path.Combine(dirPath, helpDirectory);
                            string path = Path.Combine(tempPath, local);
                            Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                        }
                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.ProcessMap))
                        {
                            string helpfilename = "AMBPDMProcessMap.chm";
                            string local = helpfilename;
                            string helpDirectory = "PDM Help";
                            string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                            string dirPath = Path.GetDirectoryName(str);
                            string tempPath = Path.Combine(dirPath, helpDirectory);
                            string path = Path.Combine(tempPath, local);
                            Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                        }
                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.DupingSingleColumnMap))
                        {
                            string helpfilename = "PDMDe-DupingSingleColumnMap.chm";
                            string local = helpfilename;
                            string helpDirectory = "PDM Help";
                            string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                            string dirPath = Path.GetDirectoryName(str);
                            string tempPath = Path.Combine(dirPath, helpDirectory);
                            string path = Path.Combine(tempPath, local);
                            Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                        }
                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.DupingConcatenatedMap))
                        {
                            string helpfilename = "PDMDe-DupingConcatenatedMap.chm";
                            string local = helpfilename;
                            string helpDirectory = "PDM Help";
                            string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                            string dirPath = Path.GetDirectoryName(str);
                            string tempPath = Path.Combine(dirPath, helpDirectory);
                            string path = Path.Combine(tempPath, local);
                            Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                        }
                        else
                        {
                            string helpfilename = "PredictiveDataManagementIntroduction.chm";
                            string local = helpfilename;
                            string helpDirectory = "PDM Help";
                            string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                            string dirPath = Path.GetDirectoryName(str);
                            string tempPath = Path.Combine(dirPath, helpDirectory);
                            string path = Path.Combine(tempPath, local);
                            Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                        }
                    }
                    else
                    {
                        // Covers the root node, source nodes and every other tag not matched
                        // above.
                        string helpfilename = "PredictiveDataManagementIntroduction.chm";
                        string local = helpfilename;
                        string helpDirectory = "PDM Help";
                        string str = Assembly.GetExecutingAssembly().GetName().CodeBase;
                        string dirPath = Path.GetDirectoryName(str);
                        string tempPath = Path.Combine(dirPath, helpDirectory);
                        string path = Path.Combine(tempPath, local);
                        Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
                    }

                }



                // Delete hands the node to DeleteRepositoryNode, which acts only on projects and
                // on sessions whose parent is a project. Any other node does nothing. The wait
                // cursor set here is reset in the finally block.
                if (e.KeyCode.Equals(Keys.Delete))
                {
                    Cursor = Cursors.WaitCursor;
                    DeleteRepositoryNode(tvwRepositoryExplorer.SelectedNode);
                }
                else if (e.KeyCode.Equals(Keys.Return))
                {
                    // Return on a session node opens its session tab. The "Maps" folder is
                    // excluded because it also carries a session tag. _curVELVIMEXMapType is set
                    // to 0 so that no map type stays current while a session tab is open.
                    if (SelectedNode.Tag is IVelvimexSession && !SelectedNode.Text.Equals("Maps"))
                    {
                        _curVELVIMEXMapType = 0;
                        IVelvimexSession curVelvimexSession = (IVelvimexSession)SelectedNode.Tag;
                        IVelvimexProject curproject = curVelvimexSession.Parent;
                        LoadSessionTab(curVelvimexSession.ProjectID, curproject.Name, curVelvimexSession.SessionID, curVelvimexSession.Name, curVelvimexSession, SelectedNode);
                    }
                    else if (SelectedNode.Tag is IVelvimexMap && SelectedNode.Parent.Tag is IVelvimexSession)
                    {
                        IVelvimexSession curVelvimexSession = (IVelvimexSession)SelectedNode.Parent.Tag;
                        IVelvimexMap curVelvimexMap = (IVelvimexMap)SelectedNode.Tag;

                        if (curVelvimexMap.MapType.Equals(VelvimexMapType.DataMap))
                        {

                            // The four threshold settings are read again on each open, so changes
                            // to the config take effect on the next Return. Convert.ToInt32 of a
                            // missing key gives 0. A non-numeric value throws, and nothing below
                            // runs.
                            VelvimexRepository.Instance.iThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("ThresholdValue"));
                            VelvimexRepository.Instance.iDmnThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("DmnThresholdValue"));
                            VelvimexRepository.Instance.iRelThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("RelThresholdValue"));
                            VelvimexRepository.Instance.iFRelThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("FRelThresholdValue"));
                            _curVELVIMEXMapType = VelvimexMapType.DataMap;
                            LoadDataMapTab(curVelvimexMap, curVelvimexSession, SelectedNode);
                        }
                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.ProcessMap))
                        {
                            // Each map type sets its own load flag and clears the others before
                            // loading its tab. CycloneOutputStatus is set to true only after the
                            // tab has loaded.
                            _isLoadProcessMapTab = true;
                            _isLoadAddressMapTab = false;
                            _isLoadDupingMapTab = false;
                            _isLoadDupingConcatenatedMapTab = false;
                            _curVELVIMEXMapType = VelvimexMapType.ProcessMap;
                            LoadProcessMapTab(curVelvimexMap, curVelvimexSession, SelectedNode);
                            VelvimexRepository.Instance.CycloneOutputStatus = true; 
                        }

                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.AddressMap))
                        {
                            _isLoadAddressMapTab = true;
                            _isLoadProcessMapTab = false;
                            _isLoadDupingMapTab = false;
                            _isLoadDupingConcatenatedMapTab = false;
                            _curVELVIMEXMapType = VelvimexMapType.AddressMap;
                            LoadAddressMapTab(curVelvimexMap, curVelvimexSession, SelectedNode);
                            VelvimexRepository.Instance.CycloneOutputStatus = true; 
                        }
                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.DupingSingleColumnMap))
                        {
                            // This branch clears the address and process flags but leaves
                            // _isLoadDupingConcatenatedMapTab as it was. The concatenated branch
                            // below clears all three other flags.
                            _isLoadDupingMapTab = true;
                            _isLoadAddressMapTab = false;
                            _isLoadProcessMapTab = false;
                            _curVELVIMEXMapType = VelvimexMapType.DupingSingleColumnMap;
                            LoadDupingMapTab(curVelvimexMap, curVelvimexSession, SelectedNode);
                            VelvimexRepository.Instance.CycloneOutputStatus = true; 
                        }
                        else if (curVelvimexMap.MapType.Equals(VelvimexMapType.DupingConcatenatedMap))
                        {
                            _isLoadDupingMapTab = false;
                            _isLoadDupingConcatenatedMapTab = true;
                            _isLoadAddressMapTab = false;
                            _isLoadProcessMapTab = false;
                            _curVELVIMEXMapType = VelvimexMapType.DupingConcatenatedMap;
                            LoadDupingConcatenatedMapTab(curVelvimexMap, curVelvimexSession, SelectedNode);
                            VelvimexRepository.Instance.CycloneOutputStatus = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception with no inner exception ends the handler without a message. Only
                // exceptions that wrap another are shown, and the dialog uses the outer
                // exception's message.
                if (ex.InnerException == null)
                {
                }
                else
                {
                    MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                // Restores the cursor after every key, so the wait cursor set for Delete is
                // cleared even if the deletion throws or the user says No.
                Cursor = Cursors.Default;
            }
        }
        #region DeleteRepositoryNode
        /// <summary>
        /// Deletes a session or project in a fixed order: ask the user, remove it from the
        /// in-memory collection, remove its tree node, close its tabs, delete the stored object,
        /// then reload the repository tree. Nodes of any other kind are ignored. Exceptions go back
        /// to the key handler, which decides whether to show them.
        /// </summary>
        private void DeleteRepositoryNode(TreeNode node)
        {
            try
            {
                // A session counts only when its parent node carries a project, because the
                // project object is needed to remove the session from its Sessions collection.
                if (node.Tag is IVelvimexSession && node.Parent.Tag is IVelvimexProject)
                {
                    IVelvimexProject curVelvimexProject = (IVelvimexProject)node.Parent.Tag;
                    IVelvimexSession curVelvimexSession = (IVelvimexSession)node.Tag;

                    DialogResult yesno = MessageBox.Show("Are you sure you want to delete session " + curVelvimexSession.Name + "?", "VELVIMEX eCartography", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (yesno.Equals(DialogResult.Yes))
                    {
                        curVelvimexProject.Sessions.Remove(curVelvimexSession);
                        node.Remove();
                        // Tabs are found by project ID and name plus session ID and name. This
                        // closes every tab opened for this session before its stored data is
                        // deleted.
                        RemoveSessionTabs(curVelvimexProject.ProjectID, curVelvimexProject.Name,curVelvimexSession.SessionID,curVelvimexSession.Name);
                        curVelvimexSession.Delete();
                        LoadRepositoryExplorer();
                    }

                }
                else if (node.Tag is IVelvimexProject)
                {
                    IVelvimexProject curVelvimexProject = (IVelvimexProject)node.Tag;

                    DialogResult yesno = MessageBox.Show("Are you sure you want to delete project " + curVelvimexProject.Name + "?", "VELVIMEX eCartography", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (yesno.Equals(DialogResult.Yes))
                    {
                        // The project is removed from _repository.Projects, but its own Sessions
                        // collection is left as it is. The loop below therefore still reaches each
                        // session and closes its tabs.
                        _repository.Projects.Remove(curVelvimexProject);
                        node.Remove();

                        foreach (IVelvimexSession curVelvimexSession in curVelvimexProject.Sessions)
                        {
                            RemoveSessionTabs(curVelvimexProject.ProjectID, curVelvimexProject.Name, curVelvimexSession.SessionID, curVelvimexSession.Name);
                        }
                        // The stored project is deleted only after all its session tabs are
                        // closed. LoadRepositoryExplorer then redraws the tree without it.
                        curVelvimexProject.Delete();
                        LoadRepositoryExplorer();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeleteMapNode
        /// <summary>
        /// Deletes a map in the same order as a session: confirm, remove from the session's Maps
        /// collection, remove the node, close tabs, delete the stored map, reload the tree. Only
        /// map nodes whose parent carries a session are handled.
        /// </summary>
        private void DeleteMapNode(TreeNode node)
        {
            try
            {
                if (node.Tag is IVelvimexMap && node.Parent.Tag is IVelvimexSession)
                {
                    IVelvimexMap curVelvimexMap = (IVelvimexMap)node.Tag;
                    IVelvimexSession curVelvimexSession = (IVelvimexSession)node.Parent.Tag;

                    DialogResult yesno = MessageBox.Show("Are you sure you want to delete map " + curVelvimexMap.Name + "?", "VELVIMEX eCartography", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (yesno.Equals(DialogResult.Yes))
                    {
                        curVelvimexSession.Maps.Remove(curVelvimexMap);
                        node.Remove();
                        // The project ID comes from the map's own Parent, while the session ID and
                        // name come from the parent tree node's session.
                        RemoveSessionMapTabs(curVelvimexMap.MapID, curVelvimexMap.Name, curVelvimexMap.Parent.ProjectID, curVelvimexSession.SessionID, curVelvimexSession.Name);
                        curVelvimexMap.Delete();
                        LoadRepositoryExplorer();
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Only the four arrow keys are handled, because they are the keys that move the selection.
        /// Other keys leave the property grid as it was.
        /// </summary>
        private void tvwRepositoryExplorer_KeyUpEventHandler(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Left) || e.KeyCode.Equals(Keys.Right))
                {
                    TreeNode curSelectedNode = tvwRepositoryExplorer.SelectedNode;
                    if ((curSelectedNode != null))
                    {
                        // A node counts as a source node when its tag is none of these five kinds.
                        // Any other string tag counts too. Equals is called on the tag, so every
                        // node that reaches this check needs a non-null Tag.
                        if ((!curSelectedNode.Tag.Equals("Root") &&
                            !(curSelectedNode.Tag is IVelvimexProject) &&
                            !(curSelectedNode.Tag is IVelvimexSession) &&
                            !curSelectedNode.Tag.Equals("Maps") &&
                            !(curSelectedNode.Tag is IVelvimexMap)))
                        {
                            if (curSelectedNode.Parent != null)
                            {
                                // parentSession is null when no session ancestor lies within
                                // FindSourcesSession's range. It is passed on unchanged to the
                                // parser and ReadSessionObjectMetaData.
                                IVelvimexSession parentSession = FindSourcesSession(curSelectedNode);
                                object obj = VelvimexSessionSourceParser.GetVelvimexSessionObject(curSelectedNode, parentSession);
                                ReadSessionObjectMetaData(obj, parentSession, null);
                            }
                        }
                        else
                        {
                            // Root, project, session, "Maps" and map nodes have no source
                            // metadata, so the grid is emptied and the properties tab is set to
                            // PropertyWindowMode.none.
                            this.VELVIMEXPropertyGrid.SelectedObject = null;
                            FormatPropertiesTab(PropertyWindowMode.none);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Does the same as the arrow-key path for left clicks. While _newnode is false, clicks are
        /// ignored entirely. Other mouse buttons are not handled here.
        /// </summary>
        private void tvwRepositoryExplorer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (_newnode == false) return;
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if ((e.Node != null))
                    {
                        if ((!e.Node.Tag.Equals("Root") && !(e.Node.Tag is IVelvimexProject) && !(e.Node.Tag is IVelvimexSession) && !e.Node.Tag.Equals("Maps") && !(e.Node.Tag is IVelvimexMap)))
                        {
                            if (e.Node.Parent != null)
                            {
                                IVelvimexSession parentSession = FindSourcesSession(e.Node);
                                object obj = VelvimexSessionSourceParser.GetVelvimexSessionObject(e.Node, parentSession);
                                ReadSessionObjectMetaData(obj, parentSession, null);
                            }
                        }
                        else
                        {
                            this.VELVIMEXPropertyGrid.SelectedObject = null;
                            FormatPropertiesTab(PropertyWindowMode.none);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Walks up from the node to the nearest ancestor tagged with a session. It climbs at most
        /// as many levels as GetVelvimexArray returns parts for the node's tag, and returns null if
        /// no session lies within that range.
        /// </summary>
        private IVelvimexSession FindSourcesSession(TreeNode treeNode)
        {
            try
            {
                // The search starts at the node's parent, never at the node itself. For example,
                // if the tag gives three parts, at most the parent, grandparent and
                // great-grandparent are checked, and the first one tagged with a session wins.
                string[] parents = VelvimexSessionSourceParser.GetVelvimexArray(treeNode.Tag.ToString());
                TreeNode parentNode = treeNode.Parent;
                // i runs from 1 to parents.Length inclusive, so exactly Length ancestors are
                // checked. A zero-length array returns null without checking any.
                for (int i = 1; (i <= parents.Length); i++)
                {
                    if (parentNode.Tag is IVelvimexSession)
                    {
                        return (IVelvimexSession)parentNode.Tag;
                    }
                    else
                    {
                        parentNode = parentNode.Parent;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Splits the string from VelroNo.BI.constrvalue() on '%'. The part before the first '%'
        /// becomes ConnectionValue, and the part after it becomes ConnectionType. For example,
        /// "X%DB2" gives the value "X" and the type "DB2". A string with no '%' makes index 1
        /// throw, and that exception is passed on to the caller.
        /// </summary>
        public void connectiontype()
        {
            string value = string.Empty;
            string valueconnection = VelroNo.BI.constrvalue();
            char[] delimiterChars = { '%' };
            string[] valueconnectteradata = valueconnection.Split(delimiterChars);
            try
            {
                VelvimexRepository.Instance.ConnectionType = valueconnectteradata[1];
                VelvimexRepository.Instance.ConnectionValue = valueconnectteradata[0];
            }
            catch(Exception ex)
            {
                throw (ex);
            }

        }

        /// <summary>
        /// Sets ConnectionValue to the whole string passed in, then maps the OLE DB provider name
        /// to a type code. The code is stored in the repository singleton and also returned.
        /// </summary>
        public string connectiontypeformicrosoft(string connectionstring, string providername)
        {
           VelvimexRepository.Instance.ConnectionValue = connectionstring;

           // Names are compared exactly and are case-sensitive. "SQLNCLI10.1" gives "SQL", but
           // "SQLNCLI10" and "sqloledb" match nothing and get the empty type.
           if(providername =="SQLOLEDB" || providername=="SQLOLEDB.1"
               || providername =="SQLNCLI" || providername=="SQLNCLI.1" || providername=="SQLNCLI10.1") 
           {
               VelvimexRepository.Instance.ConnectionType = "SQL";
               
           }
           else if (providername == "MSDAORA" || providername == "MSDAORA.1"
               || providername == "OraOLEDB.Oracle.1" || providername == "OraOLEDB.Oracle") 
           {
               VelvimexRepository.Instance.ConnectionType = "ORA";
           }
           else if (providername == "IBMDADB2"|| providername=="DB2OLEDB")
           {
               VelvimexRepository.Instance.ConnectionType = "DB2";
           }
           else if (providername == "IBMDADB2.1" || providername == "IBMDADB2.DB2COPY1")
           {
               VelvimexRepository.Instance.ConnectionType = "DB2.1";
               
           }
           // An unrecognised provider gets no connection type, not one left by an earlier source.
           else
           {
               VelvimexRepository.Instance.ConnectionType = string.Empty;
           }
           return VelvimexRepository.Instance.ConnectionType;
        }


        /// <summary>
        /// Reads the CycOutPut app setting. Convert.ToBoolean gives false for a missing key and
        /// accepts "true" or "false" in any case. Any other text throws FormatException.
        /// </summary>
        public static bool cycoutput()
        {
            bool cycout = Convert.ToBoolean(ConfigurationManager.AppSettings.Get("CycOutPut"));
            return cycout;
         }

        

        /// <summary>
        /// Builds a source from the new-connection dialog. It resets the shared delimiter and table
        /// name, shows the dialog, derives the connection type from VelroNo.BI when the user
        /// confirms, asks for a table for DB2-family types, and then saves and selects the new
        /// source. Any exception is logged and leads on to AddBuildSourceConnection.
        /// </summary>
        private void AddBuildSourceConnectionForODBC()
        {
            try
            {

                
                // Both values are shared state read back when the source is saved. Clearing them
                // first keeps a previous source's delimiter or table name out of this one.
                VelroNo.BI.SourceDelimater = "";
                VelvimexRepository.Instance.SourceTableName = "";
                ConnectionStringBuilder connectionDialog = new ConnectionStringBuilder(this);

                VelvimexRepository.Instance.CycOutputValue = cycoutput();
                string cstr = connectionDialog.ShowNewConnectionDialog("");

                // okbtnstatus "Y" means the dialog was confirmed. If it was not, ConnectionType
                // keeps the value an earlier call left, and the type checks below use that older
                // value.
                if(VelroNo.BI.okbtnstatus =="Y")
                    connectiontype();

                if (VelvimexRepository.Instance.ConnectionType == "AS400" || VelvimexRepository.Instance.ConnectionType == "DB2" || VelvimexRepository.Instance.ConnectionType == "DB2.1")
                {
                    VelvimexRepository.Instance.SourceTableName = "";
                    if (VelroNo.BI.okbtnstatus == "Y")
                    {
                        VELVIMEXSourceTableName ambtst = new VELVIMEXSourceTableName();
                        // The table-name dialog is modal. Whatever SourceTableName holds after it
                        // closes is the table saved with the source.
                        ambtst.ShowDialog();
                    }
                }


                if (VelvimexRepository.Instance.ConnectionType == "TERA")
                {
                    // For a "TERA" connection, the method returns before anything is saved unless
                    // VelroNo.BI.ConnfailedTeraData is true.
                    if (VelroNo.BI.ConnfailedTeraData == false)
                       return;
                }

                // A source is saved only when the dialog returned a non-empty string and was
                // confirmed. Both cases below store the same fields; only the chosen name differs.
                if (cstr.Length > 0 && VelroNo.BI.okbtnstatus == "Y")
                {
                    // Add to Repository
                   IVelvimexSource src = _factory.CreateSource();
                   src.Name = "New Source";

                   int i = 0;
                   string srcname = null;
                    // Read looks the source up by name, and a SourceID above 0 means that name is
                    // taken. The loop then tries "New Source1", "New Source2" and so on. For
                    // example, if "New Source" and "New Source1" exist, i reaches 2 and the source
                    // is named "New Source2".
                    src.Read(src.Name);
                    if (src.SourceID > 0)
                    {
                        while (src.SourceID > 0)
                        {
                            i++;
                            srcname = "New Source" + i;
                            src.Name = srcname;
                            src.Read(src.Name);
                        }
                        src.Name=srcname;
                        // ConnectionString is the full constrvalue() string, including the part
                        // after '%', not only the ConnectionValue part.
                        src.ConnectionString = VelroNo.BI.constrvalue();
                        src.TableName = VelvimexRepository.Instance.SourceTableName;
                        src.SourceDelimater = VelroNo.BI.SourceDelimater;

                        src.DatabaseName = GetDataBase(src.ConnectionString);
                        src.Save();
                        _repository.Sources.Add(src);
                        // With OnDemandLoad set to exactly "true", the tree is loaded on demand
                        // and the AfterExpand handler is attached again. Removing it first keeps a
                        // single subscription; removing a handler that is not attached does
                        // nothing.
                        if (ConfigurationManager.AppSettings.Get("OnDemandLoad") != "true")
                            LoadSourcesExplorer();
                        else
                        {
                            LoadSourcesExplorerOnDemand();
                            tvwSourcesExplorer.AfterExpand -= new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                            tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                        }
                        // SelectSourceNode is expected to leave the new source's node selected.
                        // The next two lines set image 1 on tvwSourcesExplorer.SelectedNode, so
                        // they need a node to be selected.
                        this.Select();
                        SelectSourceNode(src, true);
                        tvwSourcesExplorer.SelectedNode.ImageIndex = 1;
                        tvwSourcesExplorer.SelectedNode.SelectedImageIndex = 1;
                    }
                    else
                    {
                        // Reached when "New Source" itself is free. The source keeps that base
                        // name and is saved with the same fields as above.
                        src.ConnectionString = VelroNo.BI.constrvalue();
                        src.Name = "New Source";

                        src.TableName = VelvimexRepository.Instance.SourceTableName;
                        src.SourceDelimater = VelroNo.BI.SourceDelimater;

                        src.DatabaseName = GetDataBase(src.ConnectionString);
                        src.Save();
                        _repository.Sources.Add(src);
                        if (ConfigurationManager.AppSettings.Get("OnDemandLoad") != "true")
                            LoadSourcesExplorer();
                        else
                        {
                            LoadSourcesExplorerOnDemand();
                            tvwSourcesExplorer.AfterExpand -= new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                            tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                        }
                        this.Select();
                        SelectSourceNode(src, true);
                        tvwSourcesExplorer.SelectedNode.ImageIndex = 1;
                        tvwSourcesExplorer.SelectedNode.SelectedImageIndex = 1;
                  }
                }
                cstr = string.Empty;
            }
            catch (Exception ex)
            {
                // On any failure, the exception message is logged and a fixed message is shown.
                // The user is then moved to the OLE DB dialog path in AddBuildSourceConnection.
                TelraVia.Utility.VelvimexLogger.Log(ex.Message);
                MessageBox.Show("Provider not exits. (data source information not found)", "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                AddBuildSourceConnection();
            }
        }

        /// <summary>
        /// Builds a source from the OLE DB connection dialog. It checks that SQL Server providers
        /// name a database, derives the provider and type from the string, reads a DEFAULT
        /// COLLECTION value and asks for a table for DB2-family types, then saves under a free "New
        /// Source" name. Unlike the ODBC path, the stored connection string is rebuilt by
        /// constrvaluemicrosoft.
        /// </summary>
        private void AddBuildSourceConnection()
        {
            try
            {

                DbConnectionStringBuilder Builder = new DbConnectionStringBuilder(false);
                
                VelroNo.BI.SourceDelimater = "";
                VelvimexRepository.Instance.SourceTableName = "";
                
                string strDefaultCollection=string.Empty;
                ConnectionStringBuilder connectionDialog = new ConnectionStringBuilder(this);

                 VelvimexRepository.Instance.CycOutputValue = cycoutput();
                string cstr = connectionDialog.ShowConnectionDialog("");
                // The builder is created with false, so it parses ordinary connection-string
                // syntax, not ODBC syntax. Its key lookups ignore case, so "initial catalog" also
                // passes the check below.
                Builder.ConnectionString = cstr;

                // SQL Server providers must name a database. Without "Initial Catalog" the method
                // stops before anything is saved. A cancelled dialog gives "", which has no Provider.
                if (cstr.Length > 0 && (Convert.ToString(Builder["Provider"]) == "SQLOLEDB.1" || Convert.ToString(Builder["Provider"]) == "SQLOLEDB" || 
                    Convert.ToString(Builder["Provider"]) == "SQLNCLI.1" || Convert.ToString(Builder["Provider"]) == "SQLNCLI" || 
                    Convert.ToString(Builder["Provider"]) == "SQLNCLI10.1"))
                {
                    if (!Builder.ContainsKey("Initial Catalog"))
                    {                        
                      MessageBox.Show("Provider doesn't exist. (data source information not found)", "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                      return;
                    }                    
                }

                if (cstr.Length > 0)
                {

                    // concharvalue keeps the dialog's string without the prefix added next. That
                    // unprefixed string is the one later passed to constrvaluemicrosoft.
                    string concharvalue = cstr;
                    // The "factory=System.Data.OleDb;" prefix is present when ProviderName and
                    // GetProvider read the string. connectiontypeformicrosoft also stores this
                    // prefixed form as ConnectionValue.
                    cstr = "factory=System.Data.OleDb;" + cstr;
                    string prname = VelvimexRepository.ProviderName(cstr);

                    string procheck = VelvimexRepository.Instance.GetProvider(cstr);
                    string contype = connectiontypeformicrosoft(cstr, procheck);

                    // The singleton's ConnectionType was just set by connectiontypeformicrosoft,
                    // so it holds the same value as contype.
                    if (VelvimexRepository.Instance.ConnectionType == "AS400" || VelvimexRepository.Instance.ConnectionType == "DB2" || VelvimexRepository.Instance.ConnectionType == "DB2.1")
                    {

                        // The string is upper-cased before parsing, so the collection name is
                        // saved in upper case. For example, "Default Collection=mylib" gives
                        // "MYLIB". Without the key, strDefaultCollection stays empty.
                        if (cstr.ToUpper().Contains("DEFAULT COLLECTION"))
                        {
                            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                            builder.ConnectionString = cstr.ToUpper();
                            object defaultCollection = null;
                            if (builder.TryGetValue("DEFAULT COLLECTION", out defaultCollection))
                            {
                                strDefaultCollection = defaultCollection.ToString();
                            }
                        }
                        // Unlike the ODBC path, the table-name dialog is shown here without
                        // checking okbtnstatus, because any DB2-family type reaching this point
                        // came from a non-empty string.
                        VelvimexRepository.Instance.SourceTableName = "";

                            VELVIMEXSourceTableName ambtst = new VELVIMEXSourceTableName();
                            ambtst.ShowDialog();
                      
                    }


                    // Add to Repository

                    IVelvimexSource src = _factory.CreateSource();
                    src.Name = "New Source";

                    int i = 0;
                    string srcname = null;
                    // Uses the same free-name search as the ODBC path: "New Source", then "New
                    // Source1", "New Source2" and so on until Read finds no existing SourceID.
                    src.Read(src.Name);
                    if (src.SourceID > 0)
                    {
                        while (src.SourceID > 0)
                        {
                            i++;
                            srcname = "New Source" + i;
                            src.Name = srcname;
                            src.Read(src.Name);
                        }
                        src.Name = srcname;
                        // The stored connection string is rebuilt from the unprefixed string, the
                        // provider name and the type code, not taken straight from the dialog.
                        src.ConnectionString = VelroNo.BI.constrvaluemicrosoft(concharvalue, prname,contype);
                        src.TableName = VelvimexRepository.Instance.SourceTableName;
                        src.SourceDelimater = VelroNo.BI.SourceDelimater;
                        // This is empty for every type except a DB2-family connection whose string
                        // has DEFAULT COLLECTION.
                        src.AS400DefaultCollection = strDefaultCollection; // Default Collection for AS400


                        src.DatabaseName = GetDataBase(src.ConnectionString);
                        src.Save();
                        _repository.Sources.Add(src);
                        // Reads the same OnDemandLoad key through ConfigurationSettings. The
                        // comparison and the reattached AfterExpand handler work as in the ODBC
                        // path.
                        if (ConfigurationSettings.AppSettings.Get("OnDemandLoad") != "true")
                            LoadSourcesExplorer();
                        else
                        {
                            LoadSourcesExplorerOnDemand();
                            tvwSourcesExplorer.AfterExpand -= new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                            tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                        }
                        this.Select();
                        SelectSourceNode(src, true);
                        tvwSourcesExplorer.SelectedNode.ImageIndex = 1;
                        tvwSourcesExplorer.SelectedNode.SelectedImageIndex = 1;
                    }
                    else
                    {
                        src.ConnectionString = VelroNo.BI.constrvaluemicrosoft(concharvalue, prname,contype);
                        src.Name = "New Source";

                        src.TableName = VelvimexRepository.Instance.SourceTableName;
                        src.SourceDelimater = VelroNo.BI.SourceDelimater;
                        src.AS400DefaultCollection = strDefaultCollection; // Default Collection for AS400

                        src.DatabaseName = GetDataBase(src.ConnectionString);
                        src.Save();
                        _repository.Sources.Add(src);

                        if (ConfigurationSettings.AppSettings.Get("OnDemandLoad") != "true")
                           LoadSourcesExplorer();
                        else
                        {
                            LoadSourcesExplorerOnDemand();
                            tvwSourcesExplorer.AfterExpand -= new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                            tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                        }
                       this.Select();
                        SelectSourceNode(src, true);
                        tvwSourcesExplorer.SelectedNode.ImageIndex = 1;
                        tvwSourcesExplorer.SelectedNode.SelectedImageIndex = 1;
                   }

                    cstr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The method calls itself after a failure, so the dialog opens again. Cancelling
                // gives an empty string, which skips both checks above and ends the chain without
                // saving.
                TelraVia.Utility.VelvimexLogger.Log(ex.Message);
                MessageBox.Show("Provider doesn't exist. (data source information not found)", "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              
                AddBuildSourceConnection();
            }
        }

        /// <summary>
        /// The toolbar button always takes the OLE DB path. Exceptions that escape
        /// AddBuildSourceConnection are shown with their own message.
        /// </summary>
        private void tsbAddSourceConnection_ClickEvent(object sender, EventArgs e)
        {
            try
            {
                AddBuildSourceConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        
        private void tvwSourcesExplorer_DoubleClickEvent(object sender, EventArgs e)
        {

        }

    }
}

/*
 * A tree view that skips background erasing, selects the node under a right click, sends cut, copy
 * and paste shortcuts to the label editor while one is open, and can lay itself out right to left.
 * The label-edit overrides set and clear the editor handle that the key handler checks, so
 * shortcuts go to the editor only between those two events.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using CDBurnerXP;
using CDBurnerXP.Controls;
using Microsoft.Win32;

// Generic controls with application-specific functionality 

namespace CDBurnerXP.Controls
{
    public class TreeViewEx : TreeView, IMirrorControl
    {
        private IntPtr m_EditBox = IntPtr.Zero;

        [DebuggerStepThrough]
        protected override void WndProc(ref Message message)
        {
            switch (message.Msg)
            {
                // Returning without calling the base drops the erase message, so the background is
                // not cleared before painting.
                case 20: // WM_ERASEBKGND
                    break;

                default:
                    base.WndProc(ref message);
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Selecting before the base call means mouse-down handlers and any context menu see
            // the clicked node as selected; a click on empty space keeps the selection.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode oNode = GetNodeAt(e.Location);
                if (oNode != null)
                {
                    SelectedNode = oNode;
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            // The first child Edit window of the tree is taken as the label editor.
            m_EditBox = User32.FindWindowEx(Handle, IntPtr.Zero, "Edit", null);
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            this.m_EditBox = IntPtr.Zero;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_EditBox != IntPtr.Zero)
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.X:
                        // Sends WM_CUT, WM_COPY or WM_PASTE to the editor and returns true so the
                        // tree does not process the key further.
                        User32.SendMessage(m_EditBox, 0x300, IntPtr.Zero, IntPtr.Zero);
                        return true;

                    case Keys.Control | Keys.C: 
                        User32.SendMessage(m_EditBox, 0x301, IntPtr.Zero, IntPtr.Zero);
                        return true;

                    case Keys.Control | Keys.V: 
                        User32.SendMessage(m_EditBox, 0x302, IntPtr.Zero, IntPtr.Zero);
                        return true;

                    case Keys.Control | Keys.W:
                        break;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public bool Mirror { get; set; }

        protected override CreateParams CreateParams
        {
            get
            {
                if (Mirror || CDBurnerXP.Forms.BaseForm.IsRightToLeftCulture)
                {
                    CreateParams parms = base.CreateParams;
                    // Adds WS_EX_LAYOUTRTL, which mirrors the window layout.
                    parms.ExStyle |= 0x400000;
                    return parms;
                }

                return base.CreateParams;
            }
        }
        
    }
}

/*
 * A dialog that lists an Outlook item's attachments with check boxes and reports which ones the
 * user ticked. The caller passes the Attachments collection to showItems before showing the form.
 * OK maps each checked row back to the collection by position and stores the matches; Cancel, or
 * closing the window any other way, leaves the result null. Afterwards the caller reads
 * getSelectedAttachments and isMassClassification.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;

#endregion

namespace renraVo
{
    public class evtaLorMailAttachments : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept from showItems so the OK handler can map checked rows back to attachments: row i
        /// matches item i + 1.
        /// </summary>
        private Attachments theAttachments;
        private ArrayList selectedAttachments;
        private System.Windows.Forms.Button m_bCancel;
        private System.Windows.Forms.Button m_bOK;
        private System.Windows.Forms.ListView attachmentView;
        private System.Windows.Forms.CheckBox m_cMass;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public evtaLorMailAttachments()
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                InitializeComponent();
            }
            catch
            {
                // Releases whatever InitializeComponent had already created before the exception
                // propagates.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.attachmentView = new System.Windows.Forms.ListView();
            this.m_bCancel = new System.Windows.Forms.Button();
            this.m_bOK = new System.Windows.Forms.Button();
            this.m_cMass = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // attachmentView
            // 
            this.attachmentView.CheckBoxes = true;
            this.attachmentView.FullRowSelect = true;
            this.attachmentView.GridLines = true;
            this.attachmentView.Location = new System.Drawing.Point(12, 12);
            this.attachmentView.Name = "attachmentView";
            this.attachmentView.ShowGroups = false;
            this.attachmentView.Size = new System.Drawing.Size(291, 198);
            this.attachmentView.TabIndex = 0;
            this.attachmentView.UseCompatibleStateImageBehavior = false;
            this.attachmentView.View = System.Windows.Forms.View.Details;
            // 
            // m_bCancel
            // 
            this.m_bCancel.Location = new System.Drawing.Point(227, 227);
            this.m_bCancel.Name = "m_bCancel";
            this.m_bCancel.Size = new System.Drawing.Size(75, 23);
            this.m_bCancel.TabIndex = 1;
            this.m_bCancel.Text = "Abbrechen";
            this.m_bCancel.UseVisualStyleBackColor = true;
            this.m_bCancel.Click += new System.EventHandler(this.m_bCancel_Click);
            // 
            // m_bOK
            // 
            this.m_bOK.Location = new System.Drawing.Point(146, 227);
            this.m_bOK.Name = "m_bOK";
            this.m_bOK.Size = new System.Drawing.Size(75, 23);
            this.m_bOK.TabIndex = 2;
            this.m_bOK.Text = "Ok";
            this.m_bOK.UseVisualStyleBackColor = true;
            this.m_bOK.Click += new System.EventHandler(this.m_bOK_Click);
            // 
            // m_cMass
            // 
            this.m_cMass.AutoSize = true;
            this.m_cMass.Location = new System.Drawing.Point(12, 231);
            this.m_cMass.Name = "m_cMass";
            this.m_cMass.Size = new System.Drawing.Size(128, 17);
            this.m_cMass.TabIndex = 3;
            this.m_cMass.Text = "Massenklassifizierung";
            this.m_cMass.UseVisualStyleBackColor = true;
            // 
            // evtaLorMailAttachments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 262);
            this.Controls.Add(this.m_cMass);
            this.Controls.Add(this.m_bOK);
            this.Controls.Add(this.m_bCancel);
            this.Controls.Add(this.attachmentView);
            this.Name = "evtaLorMailAttachments";
            this.Text = "Anhänge archivieren";
            this.Load += new System.EventHandler(this.evtaLorMailAttachments_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public void showItems(Attachments attachments)
        {
            theAttachments = attachments;

            // A width of -2 sizes the column to fit its header text.
            attachmentView.Columns.Add("Folgende Anhänge archivieren:", -2, HorizontalAlignment.Left);

            ArrayList lvArray = new ArrayList();
            for (int i = 0; i < attachments.Count; i++)
            {
                // Outlook collections start at 1, so row i = 0 shows attachments[1].
                System.Windows.Forms.ListViewItem lItem = new ListViewItem(attachments[i + 1].FileName, 0);
                // Only the first attachment starts out checked.
                if (i == 0)
                {
                    lItem.Checked = true;
                }

                lvArray.Add(lItem);
            }
            System.Windows.Forms.ListViewItem[] arrItems = lvArray.ToArray(typeof(System.Windows.Forms.ListViewItem)) as System.Windows.Forms.ListViewItem[];
            attachmentView.Items.AddRange(arrItems);
        }

        private void m_bOK_Click(object sender, EventArgs e)
        {
            selectedAttachments = new ArrayList();
            for (int i = 0; i < attachmentView.Items.Count; i++)
            {
                if (attachmentView.Items[i].Checked)
                {
                    // Relies on the rows keeping the collection's order, so row 2 maps to
                    // theAttachments[3].
                    selectedAttachments.Add(theAttachments[i + 1]);
                }
            }

            this.Close();
        }

        private void m_bCancel_Click(object sender, EventArgs e)
        {
            // Null lets the caller tell Cancel apart from OK with nothing checked, which returns
            // an empty list.
            selectedAttachments = null;
            this.Close();
        }

        #region Member Accessors

        public ArrayList getSelectedAttachments()
        {
            return selectedAttachments;
        }

        private void evtaLorMailAttachments_Load(object sender, EventArgs e)
        {
            // Reset on load, so a dialog closed without OK returns null rather than an earlier
            // selection.
            selectedAttachments = null;
        }

        public bool isMassClassification()
        {
            return m_cMass.Checked;
        }

        #endregion
    }
}

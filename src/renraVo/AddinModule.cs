/*
 * The add-in module runs inside Word, Excel, PowerPoint or Outlook and archives the active
 * document or mail item. It hands a temporary copy of the item to an external printcomworker.exe
 * process and receives a document id back over a named pipe. SaveToEvtaLorDirect makes the copy,
 * archiveWithPrintComWorker starts the worker with a per-job GUID, and waitForDocIdDirect listens
 * on a pipe named after that GUID; a returned "-1" always means failure. SaveToEvtaLorPrinter is
 * the print-based route that SaveToEvtaLor falls back to when the direct route throws. The
 * saveIsRunning flag, currentProfile and docIdList carry state from one call to the next.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using AddinExpress.MSO;
using System.IO;
using System;

namespace renraVo
{
    /// <summary>
    ///   ADD-IN EXPRESS ADD-IN MODULE
    /// </summary>
    [System.Runtime.InteropServices.Guid("B8D6645B-8138-415D-9DDF-649724E345DE")]
    [System.Runtime.InteropServices.ProgId("renraVo.AddinModule")]
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Temporary copies made by SaveToEvtaLorDirect. They are not deleted after each archive;
        /// AddinModule_AddinFinalize deletes them all at shutdown.
        /// </summary>
        private System.Collections.Generic.List<string> tmpFileList;
        /// <summary>
        /// Document ids collected while doMass is set. doMassClassify joins them with ";" into the
        /// worker's -ids argument, and the batch handlers clear the list before and after a batch.
        /// </summary>
        private System.Collections.Generic.List<string> docIdList;
        /// <summary>
        /// Profile id returned by the worker for the previous item, passed back as -profile so
        /// later items of a batch reuse it. The explorer handlers reset it to null at the start of
        /// each selection.
        /// </summary>
        private string currentProfile;
        /// <summary>
        /// The pipe currently waiting for the worker. The wait methods set it, then dispose it and
        /// set it back to null.
        /// </summary>
        private System.IO.Pipes.NamedPipeServerStream pipeServer;
        private System.Globalization.CultureInfo oldculture;
        private System.Globalization.CultureInfo newculture;
        /// <summary>
        /// Re-entrancy guard: while one save is in progress, a second save call returns false at
        /// once; the finally blocks clear it.
        /// </summary>
        private bool saveIsRunning;

        #region Constructor
        public AddinModule()
        {
            // If InitializeComponent or LoadLibrary throws, the finally block disposes the base
            // module before the exception propagates.
            bool initSucceeded = false;

            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                InitializeComponent();

                #region Windows 7 Fixes
                // A 4-byte IntPtr means a 32-bit process. The printtolib.dll matching the process
                // bitness is loaded from the add-in's folder or from its "64" subfolder.
                if (System.IntPtr.Size == 4)//32 Bit
                {
                    Module.LoadLibrary(System.IO.Path.GetDirectoryName(new System.Uri(GetType().Assembly.CodeBase).LocalPath)
                        + "\\printtolib.dll");
                }
                else //64 Bit
                {
                    Module.LoadLibrary(System.IO.Path.GetDirectoryName(new System.Uri(GetType().Assembly.CodeBase).LocalPath)
                        + "\\64\\printtolib.dll");
                } 
                #endregion

                initSucceeded = true;
            }
            finally
            {
                if (!initSucceeded)
                    base.Dispose(true);
            }
        }
        #endregion

        #region IContainer Accessor
        public override IContainer GetContainer()
        {
            // The container is created lazily when the base class asks for it before
            // InitializeComponent has run.
            if (components == null)
                components = new Container();
            return components;
        }
        #endregion

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        [ComRegisterFunction]
        public static void AddinRegister(Type t) {
            ADXAddinModule.ADXRegister(t);
        }

        [ComUnregisterFunction]
        public static void AddinUnregister(Type t) {
            ADXAddinModule.ADXUnregister(t);
        }

        public static AddinModule CurrentInstance()
        {
            return ADXAddinModule.CurrentInstance as AddinModule;
        }

        /// <summary>
        /// Each host accessor returns null unless the add-in runs in that host; the code everywhere
        /// picks its branch by testing these for null.
        /// </summary>
        public Microsoft.Office.Interop.Excel._Application ExcelApp() {
            return this.HostApplication as Microsoft.Office.Interop.Excel._Application;
        }

        public Microsoft.Office.Interop.Word._Application WordApp()
        {
            return this.HostApplication as Microsoft.Office.Interop.Word._Application;
        }

        public Microsoft.Office.Interop.Outlook._Application OutlookApp()
        {
            return this.HostApplication as Microsoft.Office.Interop.Outlook._Application;
        }

        public Microsoft.Office.Interop.PowerPoint._Application PowerPointApp()
        {
            return this.HostApplication as Microsoft.Office.Interop.PowerPoint._Application;
        }

        private bool SaveToEvtaLorDirect()
        {
            // In Outlook this always reports success; doArchiveItem shows its own message when
            // archiving fails.
            if (OutlookApp() != null)
            {
                doArchiveMail(false);
                return true;
            }

            if (saveIsRunning) return false;
            saveIsRunning = true;

            try
            {
                // Word can't save a copy: the document is saved (a new one gets its file name), then its file copied
                if (WordApp() != null) WordApp().ActiveDocument.Save();

                string fileName;
                if (WordApp() != null) fileName = WordApp().ActiveDocument.FullName;
                else if (ExcelApp() != null) fileName = ExcelApp().ActiveWorkbook.FullName;
                else fileName = PowerPointApp().ActivePresentation.FullName;

                // The temp name is a 32-hex-digit GUID plus the original extension, e.g.
                // "Report.docx" becomes "<guid>.docx", so the worker sees the file type.
                string tmpFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(fileName));
                tmpFileList.Add(tmpFileName);

                // Excel and PowerPoint use SaveCopyAs, which leaves the open workbook or
                // presentation on its original file; Word copies the file it has just saved.
                if (WordApp() != null) System.IO.File.Copy(fileName, tmpFileName);
                else if (ExcelApp() != null) ExcelApp().ActiveWorkbook.SaveCopyAs(tmpFileName);
                else PowerPointApp().ActivePresentation.SaveCopyAs(tmpFileName);

                string profileId;
                // The original file name is the display name, and getDocId passes the existing id,
                // which is "-1" when the document carries none.
                string docId = archiveWithPrintComWorker("-file " + escapeArgument(tmpFileName) + " -name " + escapeArgument(getUtf8String(System.IO.Path.GetFileName(fileName)))
                    + " -docid " + escapeArgument(getDocId()), out profileId);

                if (docId == "-1")
                {
                    // Marking the document unsaved keeps the close handlers' archive prompt active
                    // after a failed archive.
                    setUnsaved();
                    return false;
                }

                // Storing the id as a custom property makes isHandledByEvtaLor return true, so
                // later Save commands are redirected here.
                setDocId(docId);
                setSaved();
                return true;
            }
            finally
            {
                saveIsRunning = false;
            }
        }

        private bool SaveToEvtaLorPrinter()
        {
            string printerName = "evtaLor" + " Printer";

            if (!checkPrinter(printerName))
            {
                System.Windows.Forms.MessageBox.Show("Der " + "evtaLor" + " Drucker konnte nicht gefunden werden, das Dokument wurde nicht archiviert!", "Fehler");
                return false;
            }

            if (saveIsRunning) return false;
            saveIsRunning = true;

            // The current default printer is read before switching, so the finally block can
            // restore it even when printing throws.
            string defaultPrinter = new System.Drawing.Printing.PrinterSettings().PrinterName;

            try
            {
                setDefaultPrinter(printerName);
                // Job-id capture starts before PrintOut and is always ended in finally;
                // waitForDocId then polls that print job's status.
                Module.StartGetJobId(printerName);

                if (WordApp() != null) WordApp().ActiveDocument.PrintOut();
                else if (ExcelApp() != null) ExcelApp().ActiveWorkbook.PrintOut();
                else PowerPointApp().ActivePresentation.PrintOut();

                string profileId;
                string docId = waitForDocId((uint)Module.GetJobId(), out profileId);
                if (docId == "-1") return false;

                setDocId(docId);
                setSaved();
                return true;
            }
            finally
            {
                Module.EndGetJobId();
                setDefaultPrinter(defaultPrinter);
                saveIsRunning = false;
            }
        }

        private void doArchiveMail(Microsoft.Office.Interop.Outlook._MailItem item, bool sendMail, bool doMass)
        {
            // A mail that is to be sent needs at least one recipient, and it is sent only after
            // the archive succeeded.
            if (sendMail && !checkMailItem(item)) return;

            if (doArchiveItem(item, doMass) && sendMail) item.Send();
        }

        private void doArchiveMail(Microsoft.Office.Interop.Outlook._MeetingItem item, bool sendMail, bool doMass)
        {
            doArchiveItem(item, doMass);
        }

        private void doArchiveMail(Microsoft.Office.Interop.Outlook._ReportItem item, bool sendMail, bool doMass)
        {
            doArchiveItem(item, doMass);
        }

        /// <summary>
        /// The property and method are invoked late-bound because mail, meeting and report items
        /// share no interface here. The item is saved as a temp .msg whose display name comes from
        /// its subject, e.g. "Offer" becomes "Offer.msg".
        /// </summary>
        private bool doArchiveItem(object item, bool doMass)
        {
            string subject = OLLateBoundPropertyGetHelper(item, "Subject") as string;
            string tmpFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".msg");

            item.GetType().InvokeMember(
            "SaveAs",
            System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.InvokeMethod |
            System.Reflection.BindingFlags.Instance,
            null,
            item,
            new object[] { tmpFileName, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG });

            bool archived = doArchiveAttachment(tmpFileName, subject + ".msg", doMass);
            // The temp file is deleted whether or not archiving succeeded.
            System.IO.File.Delete(tmpFileName);

            if (!archived)
            {
                System.Windows.Forms.MessageBox.Show("Die E-Mail: " + subject + " wurde nicht archiviert!", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            return archived;
        }

        private bool doArchiveAttachment(string tmpFileName, string fileName, bool doMass)
        {
            string arguments = "-file " + escapeArgument(tmpFileName) + " -name " + escapeArgument(getUtf8String(fileName));
            if (currentProfile != null) arguments += " -profile " + escapeArgument(currentProfile);

            string profileId;
            string docId = archiveWithPrintComWorker(arguments, out profileId);
            if (docId == "-1") return false;

            // The profile is kept for the next item; it becomes null when the worker's reply held
            // no "#".
            currentProfile = profileId;
            if (doMass) docIdList.Add(docId);
            return true;
        }

        private string archiveWithPrintComWorker(string arguments, out string profileId)
        {
            // The GUID is sent to the worker as -jobid and also names the pipe
            // "evtaLorPrinterPipe"+jobId, so each worker reaches only its own pipe.
            string jobId = System.Guid.NewGuid().ToString("N");
            string comPath = getPrinterPath();

            System.Diagnostics.Process printCom = new System.Diagnostics.Process();
            printCom.StartInfo.FileName = comPath + "\\printcomworker.exe";
            printCom.StartInfo.UseShellExecute = false;
            printCom.StartInfo.WorkingDirectory = comPath;
            printCom.StartInfo.Arguments = arguments + " -jobid " + jobId;
            printCom.Start();

            // The wait stops and returns "-1" once the worker exits without connecting.
            string docId = waitForDocIdDirect(jobId, printCom, out profileId);
            printCom.Close();
            return docId;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the owned components are disposed first, and the base class
            // is disposed even if that throws.
            if (disposing)
            {
                try
                {
                    InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void InternalDispose()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        
    }
}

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
        private System.Collections.Generic.List<string> tmpFileList;
        private System.Collections.Generic.List<string> docIdList;
        private string currentProfile;
        private System.IO.Pipes.NamedPipeServerStream pipeServer;
        private System.Globalization.CultureInfo oldculture;
        private System.Globalization.CultureInfo newculture;
        private bool saveIsRunning;

        #region Constructor
        public AddinModule()
        {
            bool initSucceeded = false;

            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                InitializeComponent();

                #region Windows 7 Fixes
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

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            if (A_0)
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
            IContainer iContainer = this.components;
            if (iContainer != null)
            {
                iContainer.Dispose();
            }
        }
        
    }
}

// Stand-in for Add-in Express (AddinExpress.MSO): only the types and members that renraVo uses.
// The Office host that loads an add-in module is played by the example and the tests: they set
// HostApplication and raise the events through ADXAddinModule.Raise, as Office would.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXOfficeHostApp { ohaWord = 1, ohaExcel = 2, ohaOutlook = 4, ohaPowerPoint = 8, ohaExcelWorkbook = 16 }

    public enum ADXHostStartMode { NORMAL, EXCEL_OPEN_XLAM, EXCEL_OPEN_XLS, MSO_ON_PROTECTED_VIEW }

    // The ribbons a ribbon control shows in: Outlook's inspectors, Excel, PowerPoint, Word and
    // Outlook's explorer.
    [Flags]
    public enum ADXRibbons
    {
        msrOutlookMailRead = 1, msrOutlookMailCompose = 2, msrOutlookMeetingRequestRead = 4,
        msrExcelWorkbook = 0x80000, msrPowerPointPresentation = 0x100000, msrWordDocument = 0x400000,
        msrOutlookExplorer = 0x1000000
    }

    public enum ADXRibbonXControlSize { Large }

    public enum ADXMsoButtonStyle { msoButtonIconAndCaption }

    [Flags]
    public enum ADXOlInspectorItemTypes { }

    public interface IRibbonControl { }

    public class ADXCancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ADXHostBeforeActionEventArgs : ADXCancelEventArgs { }

    public class ADXPowerPointPresentationBeforeCloseEventArgs : ADXCancelEventArgs { }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXRibbonBeforeCreate_EventHandler(object sender, string ribbonId);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonCommand_EventHandler(object sender, IRibbonControl control, bool pressed, ADXCancelEventArgs e);
    public delegate void ADXActionEx_EventHandler(object sender, ADXCancelEventArgs e);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXAction_EventHandler(object sender);
    public delegate void ADXHostActiveObject_EventHandler(object sender, object hostObj);
    public delegate void ADXHostBeforeAction_EventHandler(object sender, ADXHostBeforeActionEventArgs e);
    public delegate void ADXPowerPointPresentationBeforeClose_EventHandler(object sender, ADXPowerPointPresentationBeforeCloseEventArgs e);
    public delegate void ADXPowerPointPresentationCloseFinal_EventHandler(object sender, object presentation);
    public delegate void ADXOlInspector_EventHandler(object sender, object inspector, string folderName);
    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);

    public class ADXAddinModule : Component
    {
        public ADXAddinModule()
        {
            CurrentInstance = this;
        }

        public static ADXAddinModule CurrentInstance { get; private set; }

        public object HostApplication { get; set; }
        public ADXHostStartMode HostStartMode { get; set; }
        /// <summary>
        /// Fixed at 16 here unless set, whereas Add-in Express reports the running host's major
        /// version.
        /// </summary>
        public int HostMajorVersion { get; set; } = 16;
        public string AddinName { get; set; }
        public string Description { get; set; }
        public bool HandleShortcuts { get; set; }
        public bool RegisterForAllUsers { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinBeginShutdown;
        public event ADXEvents_EventHandler AddinFinalize;
        public event ADXRibbonBeforeCreate_EventHandler OnRibbonBeforeCreate;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls() { }

        // No Outlook windows here.
        public IntPtr GetOutlookWindowHandle(object window)
        {
            return IntPtr.Zero;
        }

        // Raises the named event of a module or one of its components with the arguments that
        // follow the sender, as the Office host does. Returns false where nobody handles it.
        public static bool Raise(object component, string eventName, params object[] args)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                System.Reflection.FieldInfo field = type.GetField(eventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (field == null) continue;
                Delegate handler = field.GetValue(component) as Delegate;
                if (handler == null) return false;
                object[] handlerArgs = new object[args.Length + 1];
                handlerArgs[0] = component;
                args.CopyTo(handlerArgs, 1);
                try
                {
                    handler.DynamicInvoke(handlerArgs);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return true;
            }
            throw new ArgumentException("No event " + eventName + " in " + component.GetType().Name);
        }

        // Office's add-in registration, under HKLM when registered for all users, else HKCU.
        public static void ADXRegister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                foreach (string key in RegistryKeys(t, module))
                {
                    using (Microsoft.Win32.RegistryKey addin = Hive(module).CreateSubKey(key))
                    {
                        addin.SetValue("FriendlyName", module.AddinName);
                        addin.SetValue("Description", module.Description);
                        addin.SetValue("LoadBehavior", 3);
                    }
                }
            }
        }

        public static void ADXUnregister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                foreach (string key in RegistryKeys(t, module))
                {
                    Hive(module).DeleteSubKeyTree(key, false);
                }
            }
        }

        private static Microsoft.Win32.RegistryKey Hive(ADXAddinModule module)
        {
            return module.RegisterForAllUsers ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
        }

        private static IEnumerable<string> RegistryKeys(Type t, ADXAddinModule module)
        {
            string progId = ((System.Runtime.InteropServices.ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(System.Runtime.InteropServices.ProgIdAttribute))).Value;
            foreach (ADXOfficeHostApp app in new[] { ADXOfficeHostApp.ohaWord, ADXOfficeHostApp.ohaExcel, ADXOfficeHostApp.ohaOutlook, ADXOfficeHostApp.ohaPowerPoint })
            {
                if ((module.SupportedApps & app) != 0) yield return "Software\\Microsoft\\Office\\" + app.ToString().Substring(3) + "\\Addins\\" + progId;
            }
        }
    }

    // What the designer sets on Add-in Express's components, held as set.
    public class ADXComponent : Component
    {
        public ADXComponent(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }
        public List<object> Controls { get; } = new List<object>();
        public bool Enabled { get; set; } = true;
        public string Id { get; set; }
        public string IdMso { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public int Image { get; set; } = -1;
        public System.Windows.Forms.ImageList ImageList { get; set; }
        public System.Drawing.Color ImageTransparentColor { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public string ControlTag { get; set; }
        public int UpdateCounter { get; set; }
        public bool Temporary { get; set; }
        public bool BeginGroup { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public ADXOlInspectorItemTypes OlInspectorItemTypes { get; set; }
        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public ADXOfficeHostApp SupportedApp { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public bool UseForRibbon { get; set; } = true;
        public string ShortcutText { get; set; }
    }

    public class ADXRibbonTab : ADXComponent { public ADXRibbonTab(IContainer c) : base(c) { } }
    public class ADXRibbonGroup : ADXComponent { public ADXRibbonGroup(IContainer c) : base(c) { } }
    public class ADXRibbonSeparator : ADXComponent { public ADXRibbonSeparator(IContainer c) : base(c) { } }
    public class ADXRibbonOfficeMenu : ADXComponent { public ADXRibbonOfficeMenu(IContainer c) : base(c) { } }
    public class ADXRibbonMenu : ADXComponent { public ADXRibbonMenu(IContainer c) : base(c) { } }
    public class ADXMainMenu : ADXComponent { public ADXMainMenu(IContainer c) : base(c) { } }
    public class ADXCommandBarPopup : ADXComponent { public ADXCommandBarPopup(IContainer c) : base(c) { } }
    public class ADXOlInspectorCommandBar : ADXComponent { public ADXOlInspectorCommandBar(IContainer c) : base(c) { } }
    public class ADXOlExplorerCommandBar : ADXComponent { public ADXOlExplorerCommandBar(IContainer c) : base(c) { } }

    public class ADXRibbonButton : ADXComponent
    {
        public ADXRibbonButton(IContainer c) : base(c) { }
        public event ADXRibbonOnAction_EventHandler OnClick;
    }

    public class ADXRibbonCommand : ADXComponent
    {
        public ADXRibbonCommand(IContainer c) : base(c) { }
        public event ADXRibbonCommand_EventHandler OnAction;
    }

    public class ADXCommandBarButton : ADXComponent
    {
        public ADXCommandBarButton(IContainer c) : base(c) { }
        public event ADXClick_EventHandler Click;
    }

    public class ADXBuiltInControl : ADXComponent
    {
        public ADXBuiltInControl(IContainer c) : base(c) { }
        public new int Id { get; set; }
        public object CommandBar { get; set; }
        public event ADXActionEx_EventHandler ActionEx;
    }

    public class ADXKeyboardShortcut : ADXComponent
    {
        public ADXKeyboardShortcut(IContainer c) : base(c) { }
        public event ADXAction_EventHandler Action;
    }

    public class ADXWordAppEvents : ADXComponent
    {
        public ADXWordAppEvents(IContainer c) : base(c) { }
        public event ADXHostActiveObject_EventHandler DocumentOpen;
        public event EventHandler DocumentChange;
        public event ADXHostBeforeAction_EventHandler DocumentBeforeClose;
    }

    public class ADXExcelAppEvents : ADXComponent
    {
        public ADXExcelAppEvents(IContainer c) : base(c) { }
        public event ADXHostActiveObject_EventHandler NewWorkbook;
        public event ADXHostActiveObject_EventHandler WorkbookOpen;
        public event ADXHostActiveObject_EventHandler WorkbookActivate;
        public event ADXHostBeforeAction_EventHandler WorkbookBeforeClose;
    }

    public class ADXPowerPointAppEvents : ADXComponent
    {
        public ADXPowerPointAppEvents(IContainer c) : base(c) { }
        public event ADXHostActiveObject_EventHandler PresentationOpen;
        public event ADXHostActiveObject_EventHandler NewPresentation;
        public event ADXPowerPointPresentationBeforeClose_EventHandler PresentationBeforeClose;
        public event ADXPowerPointPresentationCloseFinal_EventHandler PresentationCloseFinal;
    }

    public class ADXOutlookAppEvents : ADXComponent
    {
        public ADXOutlookAppEvents(IContainer c) : base(c) { }
        public event ADXOlInspector_EventHandler InspectorActivate;
        public event ADXOlInspector_EventHandler InspectorClose;
        public event ADXOlExplorer_EventHandler ExplorerSelectionChange;
    }
}

// The start: plays Office's and Add-in Express's part for renraVo, with the stand-ins of stubs/.
// It loads the add-in into a host, opens the input, passes each command on to the add-in's
// controls and the host's events, and prints what the add-in changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using Core = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;

namespace renraVo.Example
{
    /// <summary>
    /// Models one running Office application for one add-in module. The host string picks the
    /// branch in Open, close and State, while hostApp and ribbons decide which of the module's
    /// menus, ribbon tabs and keyboard shortcuts belong to this host. An event raised here reaches
    /// every component of the named type, so several event components of one kind all hear it.
    /// </summary>
    public class OfficeHost
    {
        /// <summary>
        /// Created before the constructor body runs. The stub module's constructor records itself
        /// in CurrentInstance, so the module of the most recent OfficeHost is the current one.
        /// </summary>
        public readonly renraVo.AddinModule Addin = new renraVo.AddinModule();
        /// <summary>
        /// Only filled for Outlook. Open appends one item per input; the first becomes the
        /// inspector's item, and all of them together form the explorer's selection.
        /// </summary>
        public readonly List<object> Items = new List<object>();
        private readonly string host;
        /// <summary>
        /// hostApp is compared with a main menu's SupportedApp and tested as a flag against a
        /// keyboard shortcut's SupportedApps. ribbons is an ADXRibbons mask that is tested against
        /// each ribbon tab's and Office menu's Ribbons.
        /// </summary>
        private readonly ADXOfficeHostApp hostApp;
        private readonly ADXRibbons ribbons;

        /// <summary>
        /// uiLanguage only reaches Excel's LanguageSettings; the other hosts ignore it. An unknown
        /// host name throws ArgumentException before any event is raised.
        /// </summary>
        public OfficeHost(string host, ADXHostStartMode startMode = ADXHostStartMode.NORMAL, int uiLanguage = 1031)
        {
            this.host = host;
            string ribbonId;
            switch (host)
            {
                case "word":
                    Addin.HostApplication = new Word._Application();
                    hostApp = ADXOfficeHostApp.ohaWord;
                    ribbons = ADXRibbons.msrWordDocument;
                    ribbonId = "Microsoft.Word.Document";
                    break;
                case "excel":
                    Excel._Application excel = new Excel._Application();
                    excel.LanguageSettings.UILanguage = uiLanguage;
                    Addin.HostApplication = excel;
                    hostApp = ADXOfficeHostApp.ohaExcel;
                    ribbons = ADXRibbons.msrExcelWorkbook;
                    ribbonId = "Microsoft.Excel.Workbook";
                    break;
                case "powerpoint":
                    Addin.HostApplication = new PowerPoint._Application();
                    hostApp = ADXOfficeHostApp.ohaPowerPoint;
                    ribbons = ADXRibbons.msrPowerPointPresentation;
                    ribbonId = "Microsoft.PowerPoint.Presentation";
                    break;
                case "outlook":
                    Addin.HostApplication = new Outlook._Application();
                    hostApp = ADXOfficeHostApp.ohaOutlook;
                    // Outlook puts both inspector and explorer ribbons in the mask, but
                    // OnRibbonBeforeCreate is raised once, with the explorer's ribbon id only.
                    ribbons = ADXRibbons.msrOutlookMailRead | ADXRibbons.msrOutlookMailCompose | ADXRibbons.msrOutlookMeetingRequestRead | ADXRibbons.msrOutlookExplorer;
                    ribbonId = "Microsoft.Outlook.Explorer";
                    break;
                default:
                    throw new ArgumentException("Unbekannte Anwendung: " + host);
            }

            // The start mode is set first so that AddinInitialize handlers can read it;
            // OnRibbonBeforeCreate follows initialization.
            Addin.HostStartMode = startMode;
            ADXAddinModule.Raise(Addin, "AddinInitialize", EventArgs.Empty);
            ADXAddinModule.Raise(Addin, "OnRibbonBeforeCreate", ribbonId);
        }

        // Word, Excel, PowerPoint: a file, "new" or "embedded:<file>". Outlook: one item each,
        // <kind>:<subject>[:<attachment>,...[:<recipient>,...]] with the kinds newmail, mail
        // (received), meeting, report, document and note (one the add-in doesn't know).
        public void Open(params string[] inputs)
        {
            foreach (string input in inputs)
            {
                // Worked example: "embedded:a.docx" drops its nine-character prefix and becomes
                // the full path of a.docx. "new" becomes the name Neu rather than a path. Any
                // other input is made absolute against the current folder.
                string file = input.StartsWith("embedded:") ? Path.GetFullPath(input.Substring(9)) : input == "new" ? "Neu" : Path.GetFullPath(input);
                if (host == "word")
                {
                    Word.Document document = new Word.Document(file);
                    // An embedded Word document is told apart by having its container set to the
                    // add-in module.
                    if (input.StartsWith("embedded:")) document.Container = Addin;
                    ((Word._Application)Addin.HostApplication).Documents.Add(document);
                    // A new document gets no DocumentOpen, but every document, new or not, is
                    // followed by DocumentChange.
                    if (input != "new") raise<ADXWordAppEvents>("DocumentOpen", document);
                    raise<ADXWordAppEvents>("DocumentChange", EventArgs.Empty);
                }
                else if (host == "excel")
                {
                    // Each workbook replaces ActiveWorkbook, so after several inputs only the last
                    // one is the Document. NewWorkbook or WorkbookOpen is raised first, then
                    // WorkbookActivate.
                    Excel.Workbook workbook = new Excel.Workbook(file) { IsInplace = input.StartsWith("embedded:") };
                    ((Excel._Application)Addin.HostApplication).ActiveWorkbook = workbook;
                    raise<ADXExcelAppEvents>(input == "new" ? "NewWorkbook" : "WorkbookOpen", workbook);
                    raise<ADXExcelAppEvents>("WorkbookActivate", workbook);
                }
                else if (host == "powerpoint")
                {
                    PowerPoint.Presentation presentation = new PowerPoint.Presentation(file);
                    ((PowerPoint._Application)Addin.HostApplication).Presentations.Add(presentation);
                    raise<ADXPowerPointAppEvents>(input == "new" ? "NewPresentation" : "PresentationOpen", presentation);
                }
                else
                {
                    // Outlook inputs are split at every colon into kind, subject, attachments and
                    // recipients.
                    Items.Add(outlookItem(input.Split(':')));
                }
            }

            // The inspector and selection events are raised once after all inputs, not per item,
            // and not at all when no item was given.
            if (host == "outlook" && Items.Count > 0)
            {
                Outlook._Application outlook = (Outlook._Application)Addin.HostApplication;
                outlook.Inspector = new Outlook._Inspector { CurrentItem = Items[0] };
                outlook.Explorer.Selection.AddRange(Items);
                raise<ADXOutlookAppEvents>("InspectorActivate", outlook.Inspector, "Posteingang");
                raise<ADXOutlookAppEvents>("ExplorerSelectionChange", outlook.Explorer);
            }
        }

        /// <summary>
        /// Builds an item from the split input. Worked example: newmail:Test:: gives an unsent
        /// _MailItem whose subject and body are Test; the empty fields are dropped by
        /// RemoveEmptyEntries, so it has no attachments or recipients. mail:Hi:a.pdf,b.pdf:x,y
        /// gives a sent _MailItem with two attachments made absolute and recipients x and y. An
        /// unknown kind throws ArgumentException.
        /// </summary>
        private static object outlookItem(string[] parts)
        {
            Outlook.OutlookItem item;
            switch (parts[0])
            {
                case "newmail": item = new Outlook._MailItem(); break;
                case "mail": item = new Outlook._MailItem { Sent = true }; break;
                case "meeting": item = new Outlook._MeetingItem(); break;
                case "report": item = new Outlook._ReportItem(); break;
                case "document": item = new Outlook._DocumentItem(); break;
                case "note": item = new Outlook.OutlookItem(); break;
                default: throw new ArgumentException("Unbekannte Art: " + parts[0]);
            }

            item.Subject = parts.Length > 1 ? parts[1] : "";
            item.Body = item.Subject;
            foreach (string file in parts.Length > 2 ? parts[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0]) item.Attachments.Add(Path.GetFullPath(file));
            if (parts.Length > 3) item.Recipients.AddRange(parts[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            return item;
        }

        // <place>:<caption> clicks a control (places: ribbon, officemenu, menu, explorer); edit,
        // save, savebutton, ctrl+s and close are the host's own actions; register, unregister.
        public void Run(string command)
        {
            // Only the first colon splits, so "ribbon:Speichern: PDF" looks for place ribbon and
            // caption "Speichern: PDF". A command with no colon, or one that starts with it, goes
            // to the host actions below.
            int colon = command.IndexOf(':');
            ADXCancelEventArgs cancel = new ADXCancelEventArgs();
            if (colon > 0)
            {
                // Takes the first button, in Controls order, whose place and caption both match
                // exactly.
                ADXComponent control = Controls().Where(c => c.Key == command.Substring(0, colon) && c.Value.Caption == command.Substring(colon + 1)).Select(c => c.Value).FirstOrDefault();
                if (control == null) throw new ArgumentException("Kein Steuerelement " + command);
                // A disabled control only prints a note: its event is not raised and nothing
                // throws.
                if (!control.Enabled) Console.WriteLine(command + " ist nicht aktiv");
                else if (control is ADXRibbonButton) ADXAddinModule.Raise(control, "OnClick", null, false);
                else ADXAddinModule.Raise(control, "Click");
                return;
            }

            switch (command)
            {
                case "edit":
                    setSaved(false);
                    break;
                case "save":
                    // Raises OnAction on every ADXRibbonCommand in the module with one shared
                    // cancel object, so a cancel set by any of them keeps the document unsaved.
                    raise<ADXRibbonCommand>("OnAction", null, false, cancel);
                    if (!cancel.Cancel) setSaved(true);
                    break;
                case "savebutton":
                    // Works the same way for the built-in controls' ActionEx. Without a subscriber
                    // that cancels, the document simply becomes saved.
                    raise<ADXBuiltInControl>("ActionEx", cancel);
                    if (!cancel.Cancel) setSaved(true);
                    break;
                case "ctrl+s":
                    bool handled = false;
                    // Only shortcuts whose text is exactly Ctrl+S and whose SupportedApps includes
                    // this host take part. Raise reports true whenever a shortcut has a
                    // subscriber, and handled keeps the result of the last shortcut. When handled
                    // is false, the host saves the document itself.
                    foreach (ADXKeyboardShortcut shortcut in components<ADXKeyboardShortcut>().Where(s => s.ShortcutText == "Ctrl+S" && (s.SupportedApps & hostApp) != 0))
                    {
                        handled = ADXAddinModule.Raise(shortcut, "Action");
                    }
                    if (!handled) setSaved(true);
                    break;
                case "close":
                    close();
                    break;
                case "register":
                    renraVo.AddinModule.AddinRegister(typeof(renraVo.AddinModule));
                    break;
                case "unregister":
                    renraVo.AddinModule.AddinUnregister(typeof(renraVo.AddinModule));
                    break;
                default:
                    throw new ArgumentException("Unbekannter Befehl: " + command);
            }
        }

        /// <summary>
        /// Each host raises its before-close event with a fresh cancel object and stops if a
        /// handler cancels. Word then drops its active document and reports DocumentChange. Excel
        /// clears ActiveWorkbook. PowerPoint removes the active presentation and afterwards passes
        /// it to PresentationCloseFinal. Outlook only reports InspectorClose, leaving Items and the
        /// selection as they are.
        /// </summary>
        private void close()
        {
            ADXHostBeforeActionEventArgs beforeClose = new ADXHostBeforeActionEventArgs();
            if (host == "word")
            {
                Word._Application word = (Word._Application)Addin.HostApplication;
                raise<ADXWordAppEvents>("DocumentBeforeClose", beforeClose);
                if (beforeClose.Cancel) return;
                word.Documents.Remove(word.ActiveDocument);
                raise<ADXWordAppEvents>("DocumentChange", EventArgs.Empty);
            }
            else if (host == "excel")
            {
                raise<ADXExcelAppEvents>("WorkbookBeforeClose", beforeClose);
                if (!beforeClose.Cancel) ((Excel._Application)Addin.HostApplication).ActiveWorkbook = null;
            }
            else if (host == "powerpoint")
            {
                PowerPoint._Application powerPoint = (PowerPoint._Application)Addin.HostApplication;
                ADXPowerPointPresentationBeforeCloseEventArgs presentationBeforeClose = new ADXPowerPointPresentationBeforeCloseEventArgs();
                raise<ADXPowerPointAppEvents>("PresentationBeforeClose", presentationBeforeClose);
                if (presentationBeforeClose.Cancel) return;
                PowerPoint.Presentation presentation = powerPoint.ActivePresentation;
                powerPoint.Presentations.Remove(presentation);
                raise<ADXPowerPointAppEvents>("PresentationCloseFinal", presentation);
            }
            else
            {
                raise<ADXOutlookAppEvents>("InspectorClose", ((Outlook._Application)Addin.HostApplication).Inspector, "Posteingang");
            }
        }

        /// <summary>
        /// Ends the module the way the host does on exit: AddinBeginShutdown, then AddinFinalize,
        /// then Dispose.
        /// </summary>
        public void Shutdown()
        {
            ADXAddinModule.Raise(Addin, "AddinBeginShutdown", EventArgs.Empty);
            ADXAddinModule.Raise(Addin, "AddinFinalize", EventArgs.Empty);
            Addin.Dispose();
        }

        // The active document, or null.
        public Core.OfficeDocument Document
        {
            // Word and PowerPoint count the last document in their collection as the active one,
            // while Excel uses its ActiveWorkbook. Outlook has no document and gives null.
            get
            {
                object application = Addin.HostApplication;
                if (application is Word._Application) return ((Word._Application)application).Documents.LastOrDefault();
                if (application is Excel._Application) return ((Excel._Application)application).ActiveWorkbook;
                if (application is PowerPoint._Application) return ((PowerPoint._Application)application).Presentations.LastOrDefault();
                return null;
            }
        }

        /// <summary>
        /// Needs an open Word, Excel or PowerPoint document. PowerPoint keeps a tri-state, and only
        /// msoTrue counts as saved.
        /// </summary>
        public bool Saved
        {
            get
            {
                if (Document is Word.Document) return ((Word.Document)Document).Saved;
                if (Document is Excel.Workbook) return ((Excel.Workbook)Document).Saved;
                return ((PowerPoint.Presentation)Document).Saved == Core.MsoTriState.msoTrue;
            }
        }

        private void setSaved(bool saved)
        {
            if (Document is Word.Document) ((Word.Document)Document).Saved = saved;
            else if (Document is Excel.Workbook) ((Excel.Workbook)Document).Saved = saved;
            else ((PowerPoint.Presentation)Document).Saved = saved ? Core.MsoTriState.msoTrue : Core.MsoTriState.msoFalse;
        }

        /// <summary>
        /// Reads the custom document property evtaLorDocId. An ArgumentException from the lookup
        /// gives null, which State shows as -; any other exception passes on.
        /// </summary>
        public string DocId
        {
            get
            {
                try
                {
                    return (string)((Core.DocumentProperties)Document.CustomDocumentProperties)["evtaLorDocId"].Value;
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }

        // The add-in's buttons that this host shows, with their place.
        public IEnumerable<KeyValuePair<string, ADXComponent>> Controls()
        {
            // Roots are the module's components of the types tested below. Each root is given a
            // place, and later checks overwrite earlier ones; roots with no place are skipped. The
            // sequence is lazy and is computed again on each enumeration, so it reflects the
            // current Enabled values and captions.
            foreach (ADXComponent root in components<ADXComponent>())
            {
                string place = null;
                // Worked example: a tab with Ribbons msrOutlookMailRead | msrOutlookExplorer
                // matches Outlook's mask. Because it holds the explorer bit, it is placed as
                // explorer, so its buttons cannot be reached as ribbon.
                if (root is ADXRibbonTab && (root.Ribbons & ribbons) != 0) place = (root.Ribbons & ADXRibbons.msrOutlookExplorer) != 0 ? "explorer" : "ribbon";
                if (root is ADXRibbonOfficeMenu && (root.Ribbons & ribbons) != 0) place = "officemenu";
                // && binds before ||, so a main menu needs a SupportedApp equal to this host,
                // while an inspector command bar counts whenever the host is Outlook.
                if (root is ADXMainMenu && root.SupportedApp == hostApp || root is ADXOlInspectorCommandBar && host == "outlook") place = "menu";
                if (root is ADXOlExplorerCommandBar && host == "outlook") place = "explorer";
                if (place == null) continue;
                foreach (ADXComponent control in buttons(root)) yield return new KeyValuePair<string, ADXComponent>(place, control);
            }
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each ribbon or command bar button before
        /// the buttons nested under it. Every entry of Controls must be an ADXComponent, because
        /// the foreach casts each one.
        /// </summary>
        private static IEnumerable<ADXComponent> buttons(ADXComponent parent)
        {
            foreach (ADXComponent control in parent.Controls)
            {
                if (control is ADXRibbonButton || control is ADXCommandBarButton) yield return control;
                foreach (ADXComponent button in buttons(control)) yield return button;
            }
        }

        /// <summary>
        /// ToList takes a snapshot, so handlers that add components to the container do not disturb
        /// loops over the result.
        /// </summary>
        private IEnumerable<T> components<T>()
        {
            return Addin.GetContainer().Components.OfType<T>().ToList();
        }

        // Raises the event on each of the add-in's components of that type; false where none handles it.
        private bool raise<T>(string eventName, params object[] args) where T : ADXComponent
        {
            bool handled = false;
            // |= lets every component receive the event even after one of them has handled it.
            foreach (T component in components<T>()) handled |= ADXAddinModule.Raise(component, eventName, args);
            return handled;
        }

        /// <summary>
        /// For Outlook it gives one line per item, such as _MailItem "Hallo", gesendet: ja. Other
        /// hosts get one line for the Document, and Saved is read only when a document is open. The
        /// last two lines list place:caption, first of the enabled controls and then of the
        /// disabled ones.
        /// </summary>
        public string State()
        {
            List<string> lines = new List<string>();
            if (host == "outlook")
            {
                foreach (Outlook.OutlookItem item in Items) lines.Add(item.GetType().Name + " \"" + item.Subject + "\"" + (item is Outlook._MailItem ? ", gesendet: " + (((Outlook._MailItem)item).Sent ? "ja" : "nein") : ""));
            }
            else
            {
                lines.Add(Document == null ? "kein Dokument offen" : Path.GetFileName(Document.FullName) + ": evtaLorDocId " + (DocId ?? "-") + ", gespeichert: " + (Saved ? "ja" : "nein"));
            }

            lines.Add("aktiv: " + string.Join(", ", Controls().Where(c => c.Value.Enabled).Select(c => c.Key + ":" + c.Value.Caption)));
            lines.Add("inaktiv: " + string.Join(", ", Controls().Where(c => !c.Value.Enabled).Select(c => c.Key + ":" + c.Value.Caption)));
            return string.Join(Environment.NewLine, lines);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            // After the host, everything before "--" is input and everything after it is a
            // command. Worked example: excel-xls a.xlsx -- edit save finds "--" at 2, opens a.xlsx
            // from args 1..1 and runs edit and save. Without "--" the index is args.Length, so
            // every remaining argument is input and no command runs.
            int commands = Array.IndexOf(args, "--");
            if (commands < 0) commands = args.Length;
            try
            {
                if (args.Length == 0) throw new ArgumentException("Keine Anwendung angegeben");
                // Splits at the first '-' only: "excel-xls" gives excel and xls. Any suffix other
                // than xlam or xls selects MSO_ON_PROTECTED_VIEW, and the mode is passed on
                // whatever the host.
                string[] hostAndMode = args[0].Split(new[] { '-' }, 2);
                ADXHostStartMode startMode = hostAndMode.Length == 1 ? ADXHostStartMode.NORMAL
                    : hostAndMode[1] == "xlam" ? ADXHostStartMode.EXCEL_OPEN_XLAM : hostAndMode[1] == "xls" ? ADXHostStartMode.EXCEL_OPEN_XLS : ADXHostStartMode.MSO_ON_PROTECTED_VIEW;
                OfficeHost host = new OfficeHost(hostAndMode[0], startMode);
                host.Open(args.Skip(1).Take(commands - 1).ToArray());
                Console.WriteLine(host.State());
                foreach (string command in args.Skip(commands + 1))
                {
                    Console.WriteLine("> " + command);
                    // An ArgumentException ends the run with the usage text. It may come from an
                    // unknown command or control, or from inside an add-in handler, since Raise
                    // rethrows the handler's own exception. Any other exception is printed and the
                    // next command runs.
                    try
                    {
                        host.Run(command);
                    }
                    catch (ArgumentException)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        // Office reports an add-in's exception and goes on.
                        Console.WriteLine("Fehler im Add-in: " + e.Message);
                    }
                    Console.WriteLine(host.State());
                }
                // Shutdown runs only after every command has gone through; the usage path returns
                // without it.
                host.Shutdown();
                return 0;
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("Aufruf: renraVo.Example.exe <word|excel|powerpoint|outlook>[-xlam|-xls|-protected] <Eingabe>... [-- <Befehl>...]");
                Console.Error.WriteLine("  Eingabe, Word/Excel/PowerPoint: <Datei> | new | embedded:<Datei>");
                Console.Error.WriteLine("  Eingabe, Outlook: <newmail|mail|meeting|report|document|note>:<Betreff>[:<Anhang>,...[:<Empfänger>,...]]");
                Console.Error.WriteLine("  Befehl: <ribbon|officemenu|menu|explorer>:<Beschriftung> | edit | save | savebutton | ctrl+s | close | register | unregister");
                return 2;
            }
        }
    }
}

// Stand-in for the Office object model (Microsoft.Office.Core and the Word, Excel, PowerPoint and
// Outlook interop assemblies): only what renraVo uses. Documents are real files; what a user would
// do in Office (open, edit, close, select) the example and the tests do by setting these objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }
    public enum MsoDocProperties { msoPropertyTypeString = 4 }
    public enum MsoAppLanguageID { msoLanguageIDUI = 2 }
    public enum MsoControlType { msoControlButton = 1 }

    public class DocumentProperty
    {
        internal DocumentProperties Parent;
        public string Name { get; internal set; }
        public object Value { get; set; }

        public void Delete()
        {
            Parent.Items.Remove(Name);
        }
    }

    public class DocumentProperties
    {
        internal readonly Dictionary<string, DocumentProperty> Items = new Dictionary<string, DocumentProperty>();

        // As Office's, the indexer throws for a name it doesn't hold.
        public DocumentProperty this[object index]
        {
            get
            {
                DocumentProperty property;
                if (!Items.TryGetValue((string)index, out property)) throw new ArgumentException("Invalid procedure call or argument", "index");
                return property;
            }
        }

        public DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value, object LinkSource)
        {
            if (Items.ContainsKey(Name)) throw new ArgumentException("A property named " + Name + " exists");
            DocumentProperty property = new DocumentProperty { Parent = this, Name = Name, Value = Value };
            Items[Name] = property;
            return property;
        }
    }

    public class LanguageSettings
    {
        public int UILanguage = 1033;

        public int get_LanguageID(MsoAppLanguageID id)
        {
            return UILanguage;
        }
    }

    public class CommandBarControl
    {
        public Action OnExecute;

        public void Execute()
        {
            OnExecute();
        }
    }

    public class CommandBars
    {
        public readonly Dictionary<string, CommandBarControl> Controls = new Dictionary<string, CommandBarControl>();

        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
        {
            CommandBarControl control;
            return Controls.TryGetValue(Id.ToString(), out control) ? control : null;
        }
    }

    // A document of a host: the file it was opened from, and its custom properties.
    public class OfficeDocument
    {
        public OfficeDocument(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; set; }
        public string Path { get { return System.IO.Path.GetDirectoryName(FullName); } }
        public object CustomDocumentProperties { get; } = new DocumentProperties();

        // A document without a file (a new one) has no folder; its copy is empty, as it holds nothing here.
        public void SaveCopyAs(string Filename)
        {
            if (Path.Length == 0) System.IO.File.WriteAllBytes(Filename, new byte[0]);
            else System.IO.File.Copy(FullName, Filename, true);
        }

        // No printer here: the printer route is not run.
        public void PrintOut()
        {
            throw new NotSupportedException("No printer");
        }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public class Document : Microsoft.Office.Core.OfficeDocument
    {
        public Document(string fullName) : base(fullName) { }
        public bool Saved { get; set; } = true;
        public object Container { get; set; }

        // The first save of a new document stores it under its name in the current folder,
        // taken as the user's answer to where it should go.
        public void Save()
        {
            if (Path.Length == 0)
            {
                FullName = System.IO.Path.GetFullPath(FullName);
                System.IO.File.WriteAllBytes(FullName, new byte[0]);
            }
            Saved = true;
        }
    }

    public class _Application
    {
        public List<Document> Documents { get; } = new List<Document>();

        // As Word's, it throws when no document is open.
        public Document ActiveDocument
        {
            get
            {
                if (Documents.Count == 0) throw new System.Runtime.InteropServices.COMException("This command is not available because no document is open.");
                return Documents[Documents.Count - 1];
            }
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook : Microsoft.Office.Core.OfficeDocument
    {
        public Workbook(string fullName) : base(fullName) { }
        public bool Saved { get; set; } = true;
        public bool IsInplace { get; set; }

        public void Save()
        {
            Saved = true;
        }
    }

    public class _Application
    {
        public _Application()
        {
            // The built-in Save button
            CommandBars.Controls["3"] = new Microsoft.Office.Core.CommandBarControl { OnExecute = () => ActiveWorkbook.Save() };
        }

        public Workbook ActiveWorkbook { get; set; }
        public Microsoft.Office.Core.LanguageSettings LanguageSettings { get; } = new Microsoft.Office.Core.LanguageSettings();
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Presentation : Microsoft.Office.Core.OfficeDocument
    {
        public Presentation(string fullName) : base(fullName) { }
        public Microsoft.Office.Core.MsoTriState Saved { get; set; } = Microsoft.Office.Core.MsoTriState.msoTrue;
    }

    public class _Application
    {
        public List<Presentation> Presentations { get; } = new List<Presentation>();

        public Presentation ActivePresentation
        {
            get { return Presentations[Presentations.Count - 1]; }
        }
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlSaveAsType { olMSG = 3 }

    public class Attachment
    {
        public Attachment(string path)
        {
            FileName = System.IO.Path.GetFileName(path);
            Content = System.IO.File.ReadAllBytes(path);
        }

        public string FileName { get; set; }
        public byte[] Content { get; set; }

        public void SaveAsFile(string Path)
        {
            System.IO.File.WriteAllBytes(Path, Content);
        }
    }

    public class Attachments : IEnumerable
    {
        internal readonly List<Attachment> Items = new List<Attachment>();

        public int Count { get { return Items.Count; } }

        // 1-based, as Outlook's
        public Attachment this[int Index] { get { return Items[Index - 1]; } }

        public void Add(object Source)
        {
            Items.Add(Source as Attachment ?? new Attachment((string)Source));
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    // What Outlook's items share here: a subject, a body and attachments, saved as a text file
    // in place of Outlook's .msg format.
    public class OutlookItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public Attachments Attachments { get; } = new Attachments();
        public List<string> Recipients { get; } = new List<string>();

        public void SaveAs(string Path, object Type)
        {
            List<string> lines = new List<string> { "Subject: " + Subject, "To: " + string.Join("; ", Recipients) };
            foreach (Attachment attachment in Attachments) lines.Add("Attachment: " + attachment.FileName);
            lines.Add("");
            lines.Add(Body);
            System.IO.File.WriteAllLines(Path, lines);
        }
    }

    public class _MailItem : OutlookItem
    {
        public bool Sent { get; set; }

        public void Send()
        {
            Sent = true;
        }
    }

    public class _MeetingItem : OutlookItem { }
    public class _ReportItem : OutlookItem { }
    public class _DocumentItem : OutlookItem { }

    public class _Inspector
    {
        public object CurrentItem { get; set; }
    }

    public class Selection : List<object>
    {
        // 1-based, as Outlook's
        public new object this[int Index] { get { return base[Index - 1]; } }
    }

    public class _Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    public class _Application
    {
        public _Inspector Inspector { get; set; }
        public _Explorer Explorer { get; } = new _Explorer();

        public _Inspector ActiveInspector()
        {
            return Inspector;
        }

        public _Explorer ActiveExplorer()
        {
            return Explorer;
        }
    }
}

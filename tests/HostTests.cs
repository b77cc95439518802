/*
 * Checks the add-in's life cycle around OfficeHost: writing and removing its registry keys for
 * four Office hosts, the starting state of Outlook's explorer controls, Excel's start modes and UI
 * culture, and reading a document id from a side .info file. The remaining tests open documents,
 * items or selections, then read each control's Enabled flag through Enabled(), keyed as
 * location:caption. Where a host event has to fire without a user action, ADXAddinModule.Raise
 * invokes the named event on the single events component taken from the add-in's container.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AddinExpress.MSO;
using renraVo.Example;
using Xunit;

namespace renraVo.Tests
{
    // Registering, loading into a host, opening documents and the controls that follow them.
    public class HostTests : TestHost
    {
        [Fact]
        public void Register_WritesTheOfficeRegistration_AndUnregisterRemovesIt()
        {
            // One key per host under the machine's Office Addins branch. All four must exist after
            // registering and be gone after unregistering.
            string[] keys = new[] { "Word", "Excel", "Outlook", "PowerPoint" }.Select(app => "Software\\Microsoft\\Office\\" + app + "\\Addins\\renraVo.AddinModule").ToArray();

            AddinModule.AddinRegister(typeof(AddinModule));
            foreach (string key in keys)
            {
                using (Microsoft.Win32.RegistryKey addin = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key))
                {
                    // A LoadBehavior of 3 tells Office to load the add-in at startup.
                    Assert.Equal(3, addin.GetValue("LoadBehavior"));
                    Assert.Equal("evtaLor Outlook Addin", addin.GetValue("FriendlyName"));
                }
            }

            AddinModule.AddinUnregister(typeof(AddinModule));
            // OpenSubKey returns null for a missing key, so every key must have been deleted.
            Assert.All(keys, key => Assert.Null(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key)));
        }

        [Fact]
        public void Initialize_TurnsTheExplorerButtonsOff()
        {
            OfficeHost host = new OfficeHost("outlook");

            // Before anything is selected, both explorer archive buttons start disabled, and the
            // explorer command bar is not used for the ribbon.
            Assert.False(Enabled(host, "explorer:Archivieren..."));
            Assert.False(Enabled(host, "explorer:Archivieren (Massenklassifizierung)..."));
            Assert.False(host.Addin.GetContainer().Components.OfType<ADXOlExplorerCommandBar>().Single().UseForRibbon);
        }

        [Fact]
        public void ExcelStartedForAnAddinFile_DropsTheComponents()
        {
            // When Excel starts only to open an .xlam add-in file, the container ends up with no
            // components at all.
            OfficeHost host = new OfficeHost("excel", ADXHostStartMode.EXCEL_OPEN_XLAM);

            Assert.Empty(host.Addin.GetContainer().Components);
        }

        [Fact]
        public void Excel_TakesOfficesUiLanguage_UntilShutdown()
        {
            // Starting from en-US makes the switch visible. The host started with UI language 1031
            // sets the thread to de-DE, and Shutdown restores en-US.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            OfficeHost host = new OfficeHost("excel", ADXHostStartMode.NORMAL, 1031);
            Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name);

            host.Shutdown();
            Assert.Equal("en-US", Thread.CurrentThread.CurrentCulture.Name);
        }

        [Fact]
        public void OpenedDocument_TakesItsIdFromTheInfoFile_AndLosesItWithout()
        {
            string file = NewFile("Brief.docx");
            // The .info file beside the document holds Base64 of UTF-8 text with fields split by
            // U+FEFF. Its second field, 42, is the id that DocId then reports.
            File.WriteAllText(file + ".info", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Brief.docx\uFEFF42\uFEFFProfil")));
            OfficeHost host = new OfficeHost("word");

            host.Open(file);
            Assert.Equal("42", host.DocId);

            // Deleting the .info file and raising DocumentOpen again makes the add-in re-read it,
            // so the id is cleared.
            File.Delete(file + ".info");
            ADXAddinModule.Raise(host.Addin.GetContainer().Components.OfType<ADXWordAppEvents>().Single(), "DocumentOpen", host.Document);
            Assert.Null(host.DocId);
        }

        [Fact]
        public void WordControls_FollowTheDocument()
        {
            OfficeHost host = new OfficeHost("word");
            string file = NewFile("Brief.docx");

            // The same file is opened plainly and as embedded, and the embedded one, opened last,
            // disables archiving. The first close leaves the plain one, which enables it, and
            // closing that disables it again.
            host.Open(file, "embedded:" + file);
            Assert.False(Enabled(host, "ribbon:Archivieren"));

            host.Run("close");
            Assert.True(Enabled(host, "ribbon:Archivieren"));

            host.Run("close");
            Assert.False(Enabled(host, "ribbon:Archivieren"));
        }

        [Fact]
        public void ExcelControls_FollowTheWorkbook()
        {
            OfficeHost host = new OfficeHost("excel");

            host.Open("embedded:" + NewFile("Tabelle.xlsx"));
            Assert.False(Enabled(host, "ribbon:Archivieren"));

            // Opening a new workbook after the embedded one enables the button, and closing it
            // disables the button again.
            host.Open("new");
            Assert.True(Enabled(host, "ribbon:Archivieren"));

            host.Run("close");
            Assert.False(Enabled(host, "ribbon:Archivieren"));
        }

        [Fact]
        public void PowerPointControls_FollowThePresentation()
        {
            OfficeHost host = new OfficeHost("powerpoint");

            // An opened presentation enables archiving, and closing it disables archiving again.
            host.Open(NewFile("Folien.pptx"));
            Assert.True(Enabled(host, "ribbon:Archivieren"));

            host.Run("close");
            Assert.False(Enabled(host, "ribbon:Archivieren"));
        }

        [Fact]
        public void OutlookInspectorControls_FollowTheItem()
        {
            OfficeHost newMail = new OfficeHost("outlook");
            // A new mail with an attachment enables only send and archive. A received mail enables
            // archiving the item and its attachment instead.
            newMail.Open("newmail:Angebot:" + NewFile("Rechnung.pdf"));
            Assert.True(Enabled(newMail, "ribbon:Senden und archivieren"));
            Assert.False(Enabled(newMail, "menu:Archivieren..."));
            Assert.False(Enabled(newMail, "ribbon:Anhang archivieren"));

            OfficeHost received = new OfficeHost("outlook");
            received.Open("mail:Rechnung:" + NewFile("Rechnung.pdf"));
            Assert.False(Enabled(received, "ribbon:Senden und archivieren"));
            Assert.True(Enabled(received, "ribbon:Archivieren"));
            Assert.True(Enabled(received, "menu:Anhang archivieren..."));
        }

        [Fact]
        public void OutlookExplorerControls_FollowTheSelectionsSize()
        {
            // The mass-classification button stays off with one selected mail and turns on with
            // two.
            OfficeHost one = new OfficeHost("outlook");
            one.Open("mail:Rechnung");
            Assert.True(Enabled(one, "explorer:Archivieren"));
            Assert.False(Enabled(one, "explorer:Archivieren (Massenkl.)"));

            OfficeHost two = new OfficeHost("outlook");
            two.Open("mail:Rechnung", "mail:Mahnung");
            Assert.True(Enabled(two, "explorer:Archivieren (Massenkl.)"));
            Assert.True(Enabled(two, "explorer:Archivieren (Massenklassifizierung)..."));

            // The selection is emptied on the explorer, then ExplorerSelectionChange is raised so
            // the add-in re-evaluates it. With nothing selected, even the single archive button
            // goes off.
            Microsoft.Office.Interop.Outlook._Explorer explorer = ((Microsoft.Office.Interop.Outlook._Application)two.Addin.HostApplication).ActiveExplorer();
            explorer.Selection.Clear();
            ADXAddinModule.Raise(two.Addin.GetContainer().Components.OfType<ADXOutlookAppEvents>().Single(), "ExplorerSelectionChange", explorer);
            Assert.False(Enabled(two, "explorer:Archivieren"));
        }
    }
}

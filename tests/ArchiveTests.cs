/*
 * Drives OfficeHost through archiving in Word, Excel and PowerPoint. It runs named commands such
 * as edit, save and ribbon or menu captions, then checks the document's id, its saved flag and the
 * id/version/name paths that Archived() finds under the worker's archive folder. Every test starts
 * from the fresh folder and registry setting that TestHost prepares, so ids start at 1 in each
 * test. Dialogs answers the boxes the add-in shows while a command blocks, in the order given.
 */
using System.IO;
using System.Linq;
using renraVo.Example;
using Xunit;

namespace renraVo.Tests
{
    // Archiving the active Word, Excel or PowerPoint document, and saving or closing it.
    public class ArchiveTests : TestHost
    {
        [Fact]
        public void ArchivingADocument_StoresItsId_AndNextTimeANewVersion()
        {
            OfficeHost host = new OfficeHost("word");
            host.Open(NewFile("Brief.docx", "Sehr geehrte"));
            host.Run("edit");

            // The first archive gives the document id 1 and stores version 1, then marks it saved.
            // Reading the stored file back shows its content was written, not just its name.
            host.Run("ribbon:Archivieren");
            Assert.Equal("1", host.DocId);
            Assert.True(host.Saved);
            Assert.Equal("Sehr geehrte", File.ReadAllText(Path.Combine(Archive, "1", "1", "Brief.docx")));

            // Archiving again from the Office menu keeps id 1 and adds version 2 instead of a new
            // id.
            host.Run("officemenu:Archivieren...");
            Assert.Equal(new[] { "1/1/Brief.docx", "1/2/Brief.docx" }, Archived());
            Assert.Equal("1", host.DocId);
        }

        [Fact]
        public void ArchivingANewDocument_GoesDirect_WordsFirstSaveGivingItsFile()
        {
            // Word's first save of a new document places it in the current directory, so the test
            // points that at Folder and puts the old one back in finally, even when an assertion
            // fails.
            string currentFolder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Folder);
            try
            {
                OfficeHost word = new OfficeHost("word");
                word.Open("new");
                // A never-saved document is archived at once as version 1. The later edit and save
                // store version 2, and the document then has the path Folder\Neu.
                word.Run("ribbon:Archivieren");
                word.Run("edit");
                word.Run("save");
                Assert.Equal("1", word.DocId);
                Assert.Equal(Path.Combine(Folder, "Neu"), word.Document.FullName);

                // A second host in the same test gets the next id, 2, so ids run on across hosts.
                OfficeHost excel = new OfficeHost("excel");
                excel.Open("new");
                excel.Run("ribbon:Archivieren");
                Assert.Equal("2", excel.DocId);
                Assert.Equal(new[] { "1/1/Neu", "1/2/Neu", "2/1/Neu" }, Archived());
            }
            finally
            {
                Directory.SetCurrentDirectory(currentFolder);
            }
        }

        [Fact]
        public void Saving_AnArchivedDocument_GoesToTheArchive()
        {
            // Before archiving, save is the host's own save: the document is saved and nothing
            // reaches the archive.
            OfficeHost host = new OfficeHost("word");
            host.Open(NewFile("Brief.docx"));
            host.Run("edit");
            host.Run("save");
            Assert.True(host.Saved);
            Assert.Empty(Archived());

            // Once archived as version 1, both the save command and the save button store further
            // versions, 2 and 3.
            host.Run("menu:Archivieren...");
            host.Run("edit");
            host.Run("save");
            host.Run("edit");
            host.Run("savebutton");
            Assert.True(host.Saved);
            Assert.Equal(new[] { "1/1/Brief.docx", "1/2/Brief.docx", "1/3/Brief.docx" }, Archived());
        }

        [Fact]
        public void ExcelCtrlS_SavesNormally_UntilTheWorkbookIsArchived()
        {
            OfficeHost host = new OfficeHost("excel");
            host.Open(NewFile("Tabelle.xlsx"));
            host.Run("edit");
            host.Run("ctrl+s");
            Assert.True(host.Saved);
            Assert.Empty(Archived());

            // After archiving, Ctrl+S in Excel stores version 2 instead of saving normally.
            host.Run("menu:Archivieren");
            host.Run("edit");
            host.Run("ctrl+s");
            Assert.Equal(new[] { "1/1/Tabelle.xlsx", "1/2/Tabelle.xlsx" }, Archived());
        }

        [Fact]
        public void Closing_AnArchivedUnsavedDocument_Yes_Archives_No_MarksItSaved()
        {
            OfficeHost powerPoint = new OfficeHost("powerpoint");
            powerPoint.Open(NewFile("Folien.pptx"));
            powerPoint.Run("menu:Archivieren...");
            powerPoint.Run("edit");
            // Answering Yes on closing an archived document with unsaved edits stores those edits
            // as version 2.
            using (new Dialogs(Dialogs.Yes))
            {
                powerPoint.Run("close");
            }
            Assert.Equal(new[] { "1/1/Folien.pptx", "1/2/Folien.pptx" }, Archived());

            OfficeHost word = new OfficeHost("word");
            word.Open(NewFile("Brief.docx"));
            word.Run("ribbon:Archivieren");
            word.Run("edit");
            // Answering No stores nothing on close. Three files in total means Word added only its
            // version 1 to PowerPoint's two.
            using (Dialogs dialogs = new Dialogs(Dialogs.No))
            {
                word.Run("close");
                Assert.Equal("Wollen Sie das Dokument in evtaLor speichern?: Dokument in evtaLor speichern?", dialogs.Shown.Single());
            }
            Assert.Equal(3, Archived().Length);
        }

        [Fact]
        public void AWorkerThatAnswersNothing_LeavesTheDocumentUnsaved_AndTheMailUnsent()
        {
            // a program that exits without answering, in place of the worker
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "renraVo.Example.exe"), Path.Combine(Folder, "worker", "printcomworker.exe"), true);
            // With the copied executable in place of printcomworker.exe, archiving leaves DocId
            // null and the document unsaved.
            OfficeHost word = new OfficeHost("word");
            word.Open(NewFile("Brief.docx"));
            word.Run("edit");
            word.Run("ribbon:Archivieren");
            Assert.Null(word.DocId);
            Assert.False(word.Saved);

            OfficeHost outlook = new OfficeHost("outlook");
            outlook.Open("newmail:Angebot::anna@example.org");
            using (Dialogs dialogs = new Dialogs(Dialogs.Ok))
            {
                // Send and archive reports the failure in exactly one info box, and the mail stays
                // unsent.
                outlook.Run("ribbon:Senden und archivieren");
                Assert.Equal("Info: Die E-Mail: Angebot wurde nicht archiviert!", dialogs.Shown.Single());
            }
            Assert.False(((Microsoft.Office.Interop.Outlook._MailItem)outlook.Items[0]).Sent);
        }

        [Fact]
        public void ArchivingAnEmbeddedExcelWorkbook_IsRefused()
        {
            OfficeHost host = new OfficeHost("excel");
            // The embedded: prefix opens the workbook as embedded. Archiving it shows one
            // information box and writes nothing.
            host.Open("embedded:" + NewFile("Tabelle.xlsx"));
            using (Dialogs dialogs = new Dialogs(Dialogs.Ok))
            {
                host.Run("menu:Archivieren");
                Assert.StartsWith("Information: Excel ist in ein anderes Programm eingebettet", dialogs.Shown.Single());
            }
            Assert.Empty(Archived());
        }
    }
}

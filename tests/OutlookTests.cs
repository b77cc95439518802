/*
 * Archives Outlook mails, meetings, reports, documents and attachments through OfficeHost
 * commands. It checks the resulting id/version/name files, the Sent flag and the dialog texts the
 * add-in shows. Attachment and mass-classification tests also read the archive's classifications
 * file, a single trimmed line such as 1;2;#pdf. The attachment dialog tests drive
 * evtaLorMailAttachments through controls looked up by name in the form's Controls collection.
 * They check what getSelectedAttachments returns after OK, Cancel or closing the window.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using renraVo.Example;
using Xunit;

namespace renraVo.Tests
{
    // Archiving Outlook's items and attachments.
    public class OutlookTests : TestHost
    {
        /// <summary>
        /// The file is read again on every access and trimmed, so a trailing newline doesn't affect
        /// the comparison.
        /// </summary>
        private string classifications { get { return File.ReadAllText(Path.Combine(Archive, "classifications")).Trim(); } }

        [Fact]
        public void SendAndArchive_ArchivesTheMail_ThenSendsIt()
        {
            OfficeHost host = new OfficeHost("outlook");
            // The empty field between the double colons leaves out attachments. The last field
            // becomes the To: line that the stored .msg must contain.
            host.Open("newmail:Angebot::anna@example.org");

            host.Run("ribbon:Senden und archivieren");
            Assert.Equal(new[] { "1/1/Angebot.msg" }, Archived());
            Assert.Contains("To: anna@example.org", File.ReadAllLines(Path.Combine(Archive, "1", "1", "Angebot.msg")));
            Assert.True(((_MailItem)host.Items[0]).Sent);
        }

        [Fact]
        public void SendAndArchive_WithoutRecipient_ShowsTheMessage_AndNeitherArchivesNorSends()
        {
            OfficeHost host = new OfficeHost("outlook");
            // Without a recipient, one user-error box appears, and the mail is neither archived
            // nor sent.
            host.Open("newmail:Angebot");
            using (Dialogs dialogs = new Dialogs(Dialogs.Ok))
            {
                host.Run("menu:Senden und archivieren...");
                Assert.StartsWith("Anwenderfehler: Sie müssen", dialogs.Shown.Single());
            }
            Assert.Empty(Archived());
            Assert.False(((_MailItem)host.Items[0]).Sent);
        }

        [Fact]
        public void ArchivingTheOpenItem_FromTheRibbonAndTheMenu()
        {
            OfficeHost host = new OfficeHost("outlook");
            host.Open("mail:Rechnung");

            // Archiving the open item twice gives two ids, 1 and 2, each at version 1, unlike
            // documents, which keep their id.
            host.Run("ribbon:Archivieren");
            host.Run("menu:Archivieren...");
            Assert.Equal(new[] { "1/1/Rechnung.msg", "2/1/Rechnung.msg" }, Archived());
        }

        [Fact]
        public void ArchivingTheOnlyAttachment_ArchivesItsBytes()
        {
            OfficeHost host = new OfficeHost("outlook");
            // With exactly one attachment, no chooser is shown, and its content is stored
            // unchanged.
            host.Open("mail:Rechnung:" + NewFile("Rechnung.pdf", "%PDF-1.4"));

            host.Run("ribbon:Anhang archivieren");
            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(Archive, "1", "1", "Rechnung.pdf")));
        }

        [Fact]
        public void ArchivingOneOfSeveralAttachments_FollowsTheDialog()
        {
            OfficeHost host = new OfficeHost("outlook");
            // Attachments are comma-separated in the spec. The dialog checks the first item
            // itself, so the first answer keeps a.pdf, adds c.txt at index 2 and asks for mass
            // classification. Both are archived, as ids 1 and 2, and classified once together. The
            // second answer checks b.pdf and cancels, so nothing more is archived.
            host.Open("mail:Lieferung:" + NewFile("a.pdf") + "," + NewFile("b.pdf") + "," + NewFile("c.txt"));
            using (new Dialogs(form => choose(form, 2, true, "m_bOK"), form => choose(form, 1, false, "m_bCancel")))
            {
                host.Run("menu:Anhang archivieren...");
                host.Run("menu:Anhang archivieren...");
            }
            Assert.Equal(new[] { "1/1/a.pdf", "2/1/c.txt" }, Archived());
            Assert.Equal("1;2;#pdf", classifications);
        }

        /// <summary>
        /// Checks one list row by index, sets the mass checkbox and clicks the named button,
        /// finding each control by its Name among the form's top-level controls.
        /// </summary>
        private static void choose(Form form, int check, bool mass, string button)
        {
            ((ListView)form.Controls["attachmentView"]).Items[check].Checked = true;
            ((CheckBox)form.Controls["m_cMass"]).Checked = mass;
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void ArchivingAttachments_NoneOrOneLeavingTheTemporaryFolder_IsRefused()
        {
            OfficeHost host = new OfficeHost("outlook");
            // Renaming the only attachment to .. makes its path leave the temporary folder, so the
            // add-in refuses it with an info box.
            host.Open("mail:Rechnung:" + NewFile("Rechnung.pdf"), "mail:Leer");
            ((_MailItem)host.Items[0]).Attachments[1].FileName = "..";
            // The button is fetched before the inspector switches items, then clicked through
            // Raise. On the second mail, which has no attachments, this gives the no-attachments
            // box.
            ADXComponent attachmentButton = host.Controls().Single(c => c.Value.Caption == "Anhang archivieren").Value;
            using (Dialogs dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok))
            {
                host.Run("ribbon:Anhang archivieren");
                ((_Application)host.Addin.HostApplication).Inspector.CurrentItem = host.Items[1];
                ADXAddinModule.Raise(attachmentButton, "OnClick", null, false);
                Assert.Equal(new[] { "Info: Der Anhang: .. wurde nicht archiviert!", "Info: Keine Anhänge zum archivieren vorhanden!" }, dialogs.Shown);
            }
            Assert.Empty(Archived());
        }

        [Fact]
        public void ArchivingTheSelection_ReachesTheArchiveForEachKind_AndNamesAnUnknownOne()
        {
            OfficeHost host = new OfficeHost("outlook");
            // Of the five kinds selected, all but the note are archived under ids 1 to 4. The note
            // causes one message whose title is empty.
            host.Open("mail:Rechnung", "meeting:Termin", "report:Unzustellbar", "document:Scan:" + NewFile("Scan.pdf"), "note:Notiz");
            using (Dialogs dialogs = new Dialogs(Dialogs.Ok))
            {
                host.Run("explorer:Archivieren...");
                Assert.Equal(": Dieser E-Mail Typ kann nicht verarbeitet werden!", dialogs.Shown.Single());
            }
            Assert.Equal(new[] { "1/1/Rechnung.msg", "2/1/Termin.msg", "3/1/Unzustellbar.msg", "4/1/Scan.pdf" }, Archived());
        }

        [Fact]
        public void MassClassification_ArchivesEachMail_ThenClassifiesAllOnce()
        {
            OfficeHost host = new OfficeHost("outlook");
            host.Open("mail:Rechnung", "mail:Mahnung");

            // Each mail is archived under its own id, and then one classification line covers both
            // ids.
            host.Run("explorer:Archivieren (Massenklassifizierung)...");
            Assert.Equal(new[] { "1/1/Rechnung.msg", "2/1/Mahnung.msg" }, Archived());
            Assert.Equal("1;2;#msg", classifications);
        }

        [Fact]
        public void AttachmentDialog_ChecksTheFirst_AndReturnsTheChoice()
        {
            // An Attachments collection is built directly, so the dialog is tested without a host.
            Attachments attachments = new Attachments();
            attachments.Add(NewFile("a.pdf"));
            attachments.Add(NewFile("b.pdf"));
            bool firstChecked = false;
            ArrayList ok = null, cancelled = new ArrayList(), closed = new ArrayList();

            // The first answer records whether row 0 came pre-checked, unchecks it and clicks OK.
            // The second answer cancels, and the third just closes the window.
            using (new Dialogs(
                form => { firstChecked = ((ListView)form.Controls["attachmentView"]).Items[0].Checked; ((ListView)form.Controls["attachmentView"]).Items[0].Checked = false; ((Button)form.Controls["m_bOK"]).PerformClick(); },
                form => ((Button)form.Controls["m_bCancel"]).PerformClick(),
                form => form.Close()))
            {
                ok = show(attachments);
                cancelled = show(attachments);
                closed = show(attachments);
            }
            Assert.True(firstChecked);
            // OK with nothing checked yields an empty list, while Cancel and closing both yield
            // null.
            Assert.Empty(ok);
            Assert.Null(cancelled);
            Assert.Null(closed);
        }

        /// <summary>
        /// showItems fills the list before the modal ShowDialog. The choice is read before the
        /// using block disposes the dialog.
        /// </summary>
        private static ArrayList show(Attachments attachments)
        {
            using (renraVo.evtaLorMailAttachments dialog = new renraVo.evtaLorMailAttachments())
            {
                dialog.showItems(attachments);
                dialog.ShowDialog();
                return dialog.getSelectedAttachments();
            }
        }
    }
}

// Stand-in for the evtaLor printer product's printcomworker.exe: a small archive in the folder
// "archive" beside this program. A document is archive/<id>, each version archive/<id>/<n>/<name>,
// its profile archive/<id>/profile; each classification is a line "<id>;<id>;#<profile>" of
// archive/classifications.
//   printcomworker -file <path> -name <name> -jobid <job> [-docid <id>] [-profile <profile>]
//       archives the file and answers "<id>#<profile>" on the pipe evtaLorPrinterPipe<job>
//   printcomworker -ids <id>;<id>; [-profile <profile>]    classifies archived documents
//   printcomworker -register                               registers this folder as InstallPath
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace printcomworker
{
    public static class Program
    {
        // The add-in starts this program by a Windows path (folder\\printcomworker.exe).
        private static readonly string Folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
        private static readonly string Archive = Path.Combine(Folder, "archive");

        public static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                options[args[i]] = args[i] != "-register" && i + 1 < args.Length ? args[++i] : "";
            }

            string profile;
            options.TryGetValue("-profile", out profile);
            if (options.ContainsKey("-register")) return Register();
            if (options.ContainsKey("-ids")) return Classify(options["-ids"], profile);
            if (options.ContainsKey("-file") && options.ContainsKey("-name") && options.ContainsKey("-jobid"))
            {
                string docId;
                options.TryGetValue("-docid", out docId);
                return ArchiveFile(options["-file"], options["-name"], options["-jobid"], docId, profile);
            }

            Console.Error.WriteLine("Aufruf: printcomworker -file <Datei> -name <Name> -jobid <Job> [-docid <Id>] [-profile <Profil>]");
            Console.Error.WriteLine("       printcomworker -ids <Id>;<Id>; [-profile <Profil>]");
            Console.Error.WriteLine("       printcomworker -register");
            return 2;
        }

        private static int Register()
        {
            Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\calvotec gmbh\\evtaLor Printer", "InstallPath", Folder);
            Console.WriteLine("InstallPath: " + Folder);
            return 0;
        }

        private static int ArchiveFile(string file, string name, string jobId, string docId, string profile)
        {
            byte[] content;
            try
            {
                content = File.ReadAllBytes(file);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Nicht archiviert: " + e.Message);
                return 1;
            }

            Directory.CreateDirectory(Archive);
            int id;
            if (!int.TryParse(docId, out id) || !Directory.Exists(Path.Combine(Archive, docId)))
            {
                id = Directory.GetDirectories(Archive).Select(d => int.TryParse(Path.GetFileName(d), out int number) ? number : 0).DefaultIfEmpty(0).Max() + 1;
            }

            string document = Path.Combine(Archive, id.ToString());
            int version = Directory.Exists(document) ? Directory.GetDirectories(document).Length + 1 : 1;
            string fileName = name;
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':' })) fileName = fileName.Replace(c, '_');
            if (fileName.Trim('.').Length == 0) fileName = "Datei";
            Directory.CreateDirectory(Path.Combine(document, version.ToString()));
            File.WriteAllBytes(Path.Combine(document, version.ToString(), fileName), content);

            if (string.IsNullOrEmpty(profile))
            {
                profile = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
                if (profile.Length == 0) profile = "Datei";
            }
            File.WriteAllText(Path.Combine(document, "profile"), profile);
            Console.WriteLine("Dokument " + id + " Version " + version + " archiviert: " + fileName + " (" + profile + ")");

            using (System.IO.Pipes.NamedPipeClientStream pipe = new System.IO.Pipes.NamedPipeClientStream(".", "evtaLorPrinterPipe" + jobId, System.IO.Pipes.PipeDirection.InOut))
            {
                pipe.Connect(30000);
                byte[] answer = System.Text.Encoding.ASCII.GetBytes(id + "#" + profile);
                pipe.Write(answer, 0, answer.Length);
                pipe.Flush();
                byte[] reply = new byte[2];
                int read = pipe.Read(reply, 0, reply.Length);
                return System.Text.Encoding.ASCII.GetString(reply, 0, read) == "OK" ? 0 : 1;
            }
        }

        private static int Classify(string ids, string profile)
        {
            int result = 0;
            string classified = "";
            foreach (string id in ids.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Directory.Exists(Path.Combine(Archive, id)))
                {
                    classified += id + ";";
                    continue;
                }

                Console.Error.WriteLine("Dokument " + id + " nicht gefunden");
                result = 1;
            }

            File.AppendAllText(Path.Combine(Archive, "classifications"), classified + "#" + profile + Environment.NewLine);
            Console.WriteLine("Klassifiziert: " + classified + " (" + profile + ")");
            return result;
        }
    }
}

/*
 * Runs Updater.exe as a separate mono process from a temporary copy of the build output. Update
 * zips are served from a folder by Python's http.server on a free loopback port. xUnit makes a new
 * instance for each test, so each test gets its own root folder, program copy and server, and
 * `Dispose` kills the server and deletes the folder. The tests check the unpacked files, the
 * Update and Backup folders, and the text of Update.log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Tests
{
    // 004: Updater.exe started as 003's SpustUpdater starts it, against a folder served by a static HTTP server.
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// A GUID suffix keeps each instance's folder apart from the others.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        readonly string program, served, update;
        readonly Process http;
        readonly int port;

        public UpdaterTests()
        {
            // Layout: root/program holds the copied updater with its Update subfolder, and
            // root/served is the HTTP server's document root.
            program = Directory.CreateDirectory(Path.Combine(root, "program")).FullName;
            served = Directory.CreateDirectory(Path.Combine(root, "served")).FullName;
            update = Path.Combine(program, "Update");
            Directory.CreateDirectory(update);
            // Every DLL in the folder of the loaded `Updater` assembly, plus Updater.exe, is
            // copied, so the updater runs from a folder the test owns.
            string outDir = Path.GetDirectoryName(typeof(Updater.frmUpdateApp).Assembly.Location);
            foreach (var f in Directory.GetFiles(outDir, "*.dll").Append(Path.Combine(outDir, "Updater.exe")))
                File.Copy(f, Path.Combine(program, Path.GetFileName(f)));
            // Binding to port 0 lets the OS pick a free port; the listener is stopped so that
            // Python can bind to the same number.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            http = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {served}") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Polls up to 50 × 100 ms = 5 s for the server to accept a connection. If it never
            // does, the constructor still returns and the test fails later.
            for (int i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; } catch { System.Threading.Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // Both cleanups swallow errors, so a server that has already exited or a locked file
            // does not fail the test.
            try { http.Kill(); } catch { }
            try { Directory.Delete(root, true); } catch { }
        }

        /// <summary>
        /// Arguments in order: the base URL ending in /upd, the zip's file name, the Update folder,
        /// and the version string 2023.2.22.1.
        /// </summary>
        Process RunUpdater(string zip) =>
            Process.Start(new ProcessStartInfo("mono", $"Updater.exe \"http://127.0.0.1:{port}/upd\" \"{zip}\" \"{update}\" \"2023.2.22.1\"")
            { WorkingDirectory = program, UseShellExecute = false });

        /// <summary>
        /// Read in code page 1250. A missing log gives "", so the `Contains` checks fail instead of
        /// throwing.
        /// </summary>
        string Log => File.Exists(Path.Combine(update, "Update.log"))
            ? File.ReadAllText(Path.Combine(update, "Update.log"), Encoding.GetEncoding(1250)) : "";

        [Fact]
        public void ZipFromServerIsUnpackedIntoProgramFolder()
        {
            // The zip holds one file at the top and one in Reports/, so the test also covers
            // creating subfolders.
            Directory.CreateDirectory(Path.Combine(served, "upd"));
            using (var zip = ZipFile.Open(Path.Combine(served, "upd", "Update_2024.zip"), ZipArchiveMode.Create))
            {
                using (var w = new StreamWriter(zip.CreateEntry("novy.txt").Open())) w.Write("nová verze");
                using (var w = new StreamWriter(zip.CreateEntry("Reports/rpt01.frx").Open())) w.Write("<Report/>");
            }
            var p = RunUpdater("Update_2024.zip");
            // Waits up to 60 s, because a successful run ends the process.
            Assert.True(p.WaitForExit(60000), "the updater did not finish");

            Assert.Equal("nová verze", File.ReadAllText(Path.Combine(program, "novy.txt")));
            Assert.True(File.Exists(Path.Combine(program, "Reports", "rpt01.frx")));
            // After unpacking, the zip is expected in Update/Backup and no longer in Update.
            Assert.True(File.Exists(Path.Combine(update, "Backup", "Update_2024.zip")));
            Assert.False(File.Exists(Path.Combine(update, "Update_2024.zip")));
            Assert.Contains("Soubor s aktualizací: Update_2024.zip", Log);
            Assert.Contains("Aktualizován soubor", Log);
            Assert.Contains("Konec aktualizace", Log);
        }

        [Fact]
        public void FileThatCannotBeReplacedEndsWithError()
        {
            Directory.CreateDirectory(Path.Combine(served, "upd"));
            using (var zip = ZipFile.Open(Path.Combine(served, "upd", "Update_2024.zip"), ZipArchiveMode.Create))
                using (var w = new StreamWriter(zip.CreateEntry("novy.txt").Open())) w.Write("nová verze");
            // a target that cannot be written, even by root: a link into a folder that does not exist
            Process.Start("ln", $"-s /neexistuje/novy.txt \"{Path.Combine(program, "novy.txt")}\"").WaitForExit();
            // Here the process stays open, so the test polls the log instead of waiting for exit.
            var p = RunUpdater("Update_2024.zip");
            // Polls up to 300 × 100 ms = 30 s for the end line, then asserts on whatever the log
            // holds by then.
            for (int i = 0; i < 300 && !Log.Contains("Konec aktualizace"); i++) System.Threading.Thread.Sleep(100);

            Assert.Contains("Nepodařilo se zkopírovat soubor", Log);
            // the error message box keeps the updater open; a reported success would start the program and exit
            Assert.False(p.WaitForExit(5000), "the update was reported as successful");
            // Ignores errors, since the process may already have exited.
            try { p.Kill(); } catch { }
        }

        [Fact]
        public void ZipMissingOnServerCopiesNothing()
        {
            // Nothing was written to served, so the server answers no file for this name.
            var p = RunUpdater("Neexistuje.zip");
            // the critical path ends with a message box, which keeps the program open
            for (int i = 0; i < 300 && !Log.Contains("nebyl nalezen"); i++) System.Threading.Thread.Sleep(100);
            // Killed once the line appears or after 30 s, since the message box would otherwise
            // keep it running.
            try { p.Kill(); } catch { }

            Assert.Contains("Soubor s aktualizací Neexistuje.zip nebyl nalezen na serveru s aktualizacemi", Log);
            Assert.DoesNotContain("Aktualizován soubor", Log);
            // Passes if Update/Files does not exist or is empty.
            Assert.False(Directory.Exists(Path.Combine(update, "Files")) && Directory.EnumerateFileSystemEntries(Path.Combine(update, "Files")).Any());
            // The program folder's only subfolder must still be Update, meaning nothing was
            // unpacked.
            Assert.Equal(new[] { "Update" }, Directory.GetDirectories(program).Select(Path.GetFileName));
        }
    }
}

/*
 * Runs ftpmgm.exe under mono as its own process against a pyftpdlib server started for each test
 * on a free loopback port. A temporary tree holds the server's directory and a local lampp tree of
 * product photos. Each test writes random photos, runs the program with a product code, the lampp
 * folder, host:port, user and password, and compares the uploaded bytes with the local ones.
 * Dispose stops the server and deletes the tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace VALRALINComanda.Tests {

    /// <summary>
    /// ftpmgm.exe run as a user runs it, against a real FTP server (pyftpdlib) on a free loopback port.
    /// </summary>
    public class FtpTests : IDisposable {

        /// <summary>
        /// A new GUID for each instance, so every test gets its own directories.
        /// </summary>
        readonly string raiz = Path.Combine(Path.GetTempPath(), "ftpmgm-" + Guid.NewGuid().ToString("N"));
        readonly string servidor, lampp, produtos;
        readonly Process ftp;
        readonly int porta;

        public FtpTests() {
            servidor = Path.Combine(raiz, "servidor");
            lampp = Path.Combine(raiz, "lampp");
            produtos = Path.Combine(lampp, "xampp/htdocs/k2t/produtos");
            Directory.CreateDirectory(Path.Combine(servidor, "thumbs"));
            Directory.CreateDirectory(Path.Combine(produtos, "thumbs"));
            // Port 0 lets the system choose a free port, which is read and released so the server
            // can bind it.
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + porta + " -u loja -P segredo -w -d " + servidor) { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is drained and discarded so the server never blocks on a full pipe.
            ftp.ErrorDataReceived += (s, e) => { };
            ftp.BeginErrorReadLine();
            // Up to 100 tries, 50 ms apart (about five seconds), until the server accepts a
            // connection.
            for (int i = 0; i < 100; i++) {
                try {
                    new TcpClient("127.0.0.1", porta).Close();
                    break;
                }
                catch (SocketException) {
                    Thread.Sleep(50);
                }
            }
        }

        public void Dispose() {
            ftp.Kill();
            Directory.Delete(raiz, true);
        }

        byte[] Foto(string arquivo, int tamanho) {
            byte[] bytes = new byte[tamanho];
            // Seeding with the size makes the bytes repeatable. Photo and thumb sizes differ, so
            // swapped files would not compare equal.
            new Random(tamanho).NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(produtos, arquivo), bytes);
            return bytes;
        }

        string Enviar(params string[] argumentos) {
            ProcessStartInfo inicio = new ProcessStartInfo("mono", "ftpmgm.exe " + string.Join(" ", argumentos)) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process programa = Process.Start(inicio)) {
                string saida = programa.StandardOutput.ReadToEnd();
                programa.WaitForExit();
                // The program must exit 0 even when it reports a failure, and it prints its
                // messages to standard output.
                Assert.Equal(0, programa.ExitCode);
                return saida;
            }
        }

        [Fact]
        public void ProdutoComFotoEnviaAFotoEOThumb() {
            byte[] foto = Foto("7.jpg", 3000), thumb = Foto("thumbs/7_thumb.jpg", 700);
            Assert.Equal("", Enviar("7", lampp, "127.0.0.1:" + porta, "loja", "segredo"));
            Assert.Equal(foto, File.ReadAllBytes(Path.Combine(servidor, "7.jpg")));
            Assert.Equal(thumb, File.ReadAllBytes(Path.Combine(servidor, "thumbs/7_thumb.jpg")));
        }

        [Fact]
        public void ProdutoSemFotoEnviaOPadraoComONomeDoProduto() {
            // No 8.jpg exists, so the -1 default photo and thumb are uploaded under product 8's
            // names.
            byte[] foto = Foto("-1.jpg", 2000), thumb = Foto("thumbs/-1_thumb.jpg", 500);
            Enviar("8", lampp, "127.0.0.1:" + porta, "loja", "segredo");
            Assert.Equal(foto, File.ReadAllBytes(Path.Combine(servidor, "8.jpg")));
            Assert.Equal(thumb, File.ReadAllBytes(Path.Combine(servidor, "thumbs/8_thumb.jpg")));
        }

        [Fact]
        public void FaltaDeArgumentosEEnvioRecusadoSaoImpressos() {
            // With only two arguments the exception message is printed and the exit code is still
            // 0.
            Assert.Equal("Index was outside the bounds of the array.", Enviar("7", "/tmp").Trim());
            Foto("7.jpg", 100);
            Foto("thumbs/7_thumb.jpg", 50);
            string saida = Enviar("7", lampp, "127.0.0.1:" + porta, "loja", "errada");
            // A wrong password makes two 530 (not logged in) replies appear in the output, and no
            // file reaches the server.
            Assert.Equal(2, saida.Split(new[] { "(530)" }, StringSplitOptions.None).Length - 1);
            Assert.Empty(Directory.GetFiles(servidor, "*", SearchOption.AllDirectories));
        }
    }
}

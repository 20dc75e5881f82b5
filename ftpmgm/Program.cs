/*
 * Uploads a product image and its thumbnail to an FTP server, choosing the local files from a web
 * folder by product id. Main takes the id, base folder, server, user and password from the
 * arguments. If the id's image is missing, it sends the "-1" placeholder files under the id's
 * remote names. Upload reads each file fully into memory and sends it as one binary FTP upload.
 */
using System;
using System.IO;
using System.Net;

namespace ftpmgm
{
    class Program
    {
        static void Upload(string ftpfilepath, string inputfilepath,string ftpserver,string usuario,string senha)
        {
            try
            {
                string ftphost = "ftp://"+ftpserver+ftpfilepath;

                FtpWebRequest ftpwebrequest = (FtpWebRequest)FtpWebRequest.Create(ftphost);
                ftpwebrequest.Credentials = new NetworkCredential(usuario,senha);

                ftpwebrequest.KeepAlive = true;
                ftpwebrequest.UseBinary = true;
                ftpwebrequest.Method = WebRequestMethods.Ftp.UploadFile;

                FileStream fs = File.OpenRead(inputfilepath);
                byte[] filedata = new byte[fs.Length];
                fs.Read(filedata, 0, filedata.Length);
                fs.Close();

                Stream stream = ftpwebrequest.GetRequestStream();
                stream.Write(filedata, 0, filedata.Length);
                stream.Close();
            }
            catch (Exception ex)
            {
                // Errors are only printed, so Main still tries the thumbnail after a failed image
                // upload.
                Console.WriteLine(ex.Message);
            }
        }


        static void Main(string[] args)
        {
            try
            {
                // With fewer than five arguments, this line throws; the catch below prints the
                // message and exits with code 0.
                string id = args[0];
                string lampp = args[1];
                string ftpserver = args[2];
                string  user = args[3];
                string password = args[4];
                string noimg = "-1";
              // Only the full-size image decides the branch, and the thumbnail path is assumed to
              // follow from it.
              if (File.Exists(lampp + "/xampp/htdocs/k2t/produtos/" + id + ".jpg"))
                {
                    Upload("/" + id + ".jpg", lampp + "/xampp/htdocs/k2t/produtos/" + id + ".jpg", ftpserver, user, password);
                    Upload("/thumbs/" + id + "_thumb.jpg", lampp + "/xampp/htdocs/k2t/produtos/thumbs/" + id + "_thumb.jpg", ftpserver, user, password);
                }
                else
                {
                    Upload("/" + id + ".jpg", lampp + "/xampp/htdocs/k2t/produtos/" + noimg + ".jpg", ftpserver, user, password);
                    Upload("/thumbs/" + id + "_thumb.jpg", lampp + "/xampp/htdocs/k2t/produtos/thumbs/" + noimg + "_thumb.jpg", ftpserver, user, password);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                Environment.Exit(0);
            }
        }

    }
}

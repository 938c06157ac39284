using System.IO;
using System.Net;

namespace HRMS.Common
{
    public static class FTPClass
    {
        /// <summary>
        /// Uploads a local file into the FTP folder ftpFolder (an ftp:// address ending in "/"), under the file's own name.
        /// </summary>
        public static void uploadfile(string localFile, string ftpFolder, string user, string password)
        {
            var request = (FtpWebRequest)WebRequest.Create(ftpFolder + Path.GetFileName(localFile));
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(user, password);
            request.UseBinary = true;
            using (Stream target = request.GetRequestStream())
            using (FileStream source = File.OpenRead(localFile))
                source.CopyTo(target);
            request.GetResponse().Close();
        }
    }
}

/*
 * Reads a whole file from a given folder into a byte array and reports the outcome in
 * GetDocumentResult instead of throwing; IsInsideFolder rejects any combined path that resolves
 * outside the folder.
 */
using System;
using System.Globalization;
using System.IO;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class GetDocumentResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public byte[] Response { get; set; }
    }

    public class GetPDFDocument
    {
        public GetDocumentResult GetDocumentPDF(string PDFFilePath, string PDFFileName)
        {
            GetDocumentResult result = new GetDocumentResult();
            // Joined without adding a separator, so PDFFilePath must end with one for the name to
            // land inside the folder.
            string PDFFile = PDFFilePath + PDFFileName;

            try
            {
                if (!IsInsideFolder(PDFFilePath, PDFFile))
                {
                    throw new UnauthorizedAccessException("The requested document is outside the document folder.");
                }

                // Read the document File into byte array to transfer it back to Front End application.
                BinaryReader stream = new BinaryReader(File.Open(PDFFile, FileMode.Open, FileAccess.Read));

                stream.BaseStream.Position = 0;
                // Convert.ToInt32 throws for files of 2 GB or more, which ends in the catch like
                // any other failure.
                byte[] bytesBuffer = stream.ReadBytes(Convert.ToInt32(stream.BaseStream.Length, CultureInfo.InvariantCulture));
                stream.Close();

                result.Success = true;
                result.Response = bytesBuffer;
            }
            catch (Exception ex)
            {
                // Success stays false and Response null, so callers must check Success before
                // reading bytes.
                result.Message = ex.ToString();
            }

            return result;
        }

        private static bool IsInsideFolder(string basePath, string filePath)
        {
            // Appending "_" and taking the directory keeps a folder given with a trailing
            // separator: C:\docs\ gives C:\docs, but C:\docs gives C:\, its parent.
            string baseFolder = Path.GetDirectoryName(Path.GetFullPath((basePath ?? string.Empty) + "_"));
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }

            string fullPath = Path.GetFullPath(filePath);
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}

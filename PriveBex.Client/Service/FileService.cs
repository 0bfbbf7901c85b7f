using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace PriveBex.Service
{
    public class FileService
    {
        /// <summary>
        /// Copies the file and adds the hex SHA-256 hash of its content to hashs; false when the
        /// copy fails.
        /// </summary>
        public static bool FileCopy(string source, string dest, bool overwrite, List<string> hashs)
        {
            try
            {
                File.Copy(source, dest, overwrite);
                using (var sha = SHA256.Create())
                using (var stream = File.OpenRead(dest))
                {
                    hashs.Add(BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", ""));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The SourceHash entry of a copied file: its source path and its hash.
        /// </summary>
        public static string GetSourceFileInfo(string sourceFile, string hash)
        {
            return sourceFile + "|" + hash;
        }
    }
}

/*
 * Saves the shared BiddingProjectInfo singleton with BinaryFormatter to the path in its TbptFile;
 * FileMode.Create replaces an existing file, and the type must be serializable or Serialize
 * throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using PriveBex.Model;

namespace PriveBex.Client.Handler
{
    public class ExportHandler
    {
        /// <summary>
        /// Writes the current project to its .tbpt file.
        /// </summary>
        public void SaveTbpt()
        {
            var project = Singleton<BiddingProjectInfo>.Instance;
            using (var stream = new FileStream(project.TbptFile, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, project);
            }
        }
    }
}

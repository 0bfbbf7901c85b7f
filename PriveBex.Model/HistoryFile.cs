/*
 * Describes one row of the history_file table, linking a file path to a hash file, the file's
 * hash, a project name, a project id and a creation time. All values are strings, and ID is the
 * key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PriveBex.Dal;

namespace PriveBex.Model
{
    [Table("history_file")]
    public class HistoryFile
    {

        [Key]
        [SqliteColumn("id")]
        public string ID { set; get; }

        [SqliteColumn("file_path")]
        public string FilePath { set; get; }

        [SqliteColumn("hash_file")]
        public string HashFile { set; get; }

        [SqliteColumn("file_hash")]
        public string FileHash { set; get; }


        [SqliteColumn("project_name")]
        public string ProjectName { set; get; }

        [SqliteColumn("create_time")]
        public string CreateTime { set; get; }

        [SqliteColumn("project_id")]
        public string ProjectId { set; get; }
    }
}

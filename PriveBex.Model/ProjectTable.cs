/*
 * Describes one row of the project table, holding a project's name, section, work directory and
 * name, the tbpt and other file names, and the creation time. ID is the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PriveBex.Dal;

namespace PriveBex.Model
{
    [Table("project")]
    public class ProjectTable
    {
        [Key]
        [SqliteColumn("id")]
        public string ID { set; get; }

        [SqliteColumn("project_name")]
        public string ProjectName { set; get; }

        /// <summary>
        /// Property Pack maps to column project_section, and Rocatition below maps to rocatition;
        /// these are the only int columns.
        /// </summary>
        [SqliteColumn("project_section")]
        public int Pack { set; get; }

        [SqliteColumn("create_time")]
        public string CreateTime { set; get; }

        [SqliteColumn("tbpt_file")]
        public string TbptFile { set; get; }

        [SqliteColumn("work_dir")]
        public string WorkDir { set; get; }

        [SqliteColumn("work_name")]
        public string WorkName { set; get; }

        [SqliteColumn("rocatition")]
        public int Rocatition { set; get; }

        [SqliteColumn("file_name")]
        public string FileName { set; get; }
    }
}

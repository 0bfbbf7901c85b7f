/*
 * Describes one row of the bidder_internal table: [Table] names the table and each property
 * carries its snake_case column name in a SqliteColumn attribute. Every value is held as a string,
 * including the create and update times and the state.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PriveBex.Dal;

namespace PriveBex.Model
{
    [Table("bidder_internal")]
    public class Bidder
    {
        /// <summary>
        /// ID is the only member marked [Key], so it is the primary key under the DataAnnotations
        /// convention.
        /// </summary>
        [Key]
        [SqliteColumn("id")]
        public string ID { set; get; }

        [SqliteColumn("user_name")]
        public string UserName { set; get; }

        [SqliteColumn("user_company")]
        public string UserCompany { set; get; }


        [SqliteColumn("user_mac_address")]
        public string UserMacAddress { set; get; }

        [SqliteColumn("user_hard_disk")]
        public string UserHardDisk { set; get; }

        [SqliteColumn("user_mobile")]
        public string UserMobile { set; get; }

        [SqliteColumn("user_mail")]
        public string UserMail { set; get; }

        [SqliteColumn("create_time")]
        public string CreateTime { set; get; }

        [SqliteColumn("update_time")]
        public string UpdateTime { set; get; }

        [SqliteColumn("last_version")]
        public string LastVersion { set; get; }

        [SqliteColumn("state")]
        public string State { set; get; }
    }
}

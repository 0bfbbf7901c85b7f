using System;
using System.Windows.Forms;
using PriveBex.Model;

namespace PriveBex.Client
{
    static class Program
    {
        /// <summary>
        /// Starts a new project on the ImportBidder page; its .tbpt file sits in the program's folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var project = Singleton<BiddingProjectInfo>.Instance;
            project.ProjectId = Guid.NewGuid().ToString();
            project.TbptFile = AppDomain.CurrentDomain.BaseDirectory + project.ProjectId + ".tbpt";
            Application.Run(new ImportBidder());
        }
    }
}

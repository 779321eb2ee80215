using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
    public static class ChecksWhenLoadingTheProjectClass
    {
        /// <summary>
        /// True while no project is loaded; else the user is told that the other project opens
        /// after a restart, and the answer is false.
        /// </summary>
        public static bool Check()
        {
            if (Program.Project == null)
            {
                return true;
            }
            XtraMessageBox.Show("Проект уже загружен. Выбранный проект откроется после перезапуска программы.", "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }
}

using System.Windows.Forms;
using DalreDor.forms;

namespace CyleRel.classes
{
    /// <summary>
    /// Shows and closes a wait_form from one field; after Close a new window is made, so the same
    /// instance can be shown again.
    /// </summary>
    public class WaitWindowFunc
    {
        private wait_form waitForm;

        public void Show(Form owner)
        {
            if (waitForm == null || waitForm.IsDisposed)
            {
                waitForm = new wait_form(owner);
            }
            if (!waitForm.Visible)
            {
                waitForm.Show(owner);
            }
            waitForm.Refresh();
        }

        public void Close()
        {
            if (waitForm != null && !waitForm.IsDisposed)
            {
                waitForm.Close();
            }
            waitForm = null;
        }
    }
}

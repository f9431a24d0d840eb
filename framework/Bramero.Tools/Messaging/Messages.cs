using System;
using System.Windows.Forms;

namespace Bramero.Tools.Messaging
{
    /// <summary>Messages shown to the user of a desktop program.</summary>
    public static class Messages
    {
        public static void Error(Exception ex)
        {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

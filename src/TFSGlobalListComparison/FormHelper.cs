/*
 * Shows an open-file dialog for XML or any file and returns the chosen path, or null if the user
 * cancels.
 */
using System.Windows.Forms;


namespace TFSGlobalListComparison
{
    static class FormHelper
    {

        internal static string GetFileName()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            ofd.Title = "Select a global list file";
            if (ofd.ShowDialog() != DialogResult.OK)
                return null;

            return ofd.FileName;
        }
      
    }
}

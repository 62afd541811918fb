// Stand-in for the maker's file viewer plug-ins: a window showing an image file as a picture and
// any other data file as text, its header (year, make, model, component, condition) and its note.
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TALTANOR.Common;

namespace PlainFileViewer
{
    public class PlainFileViewerForm : Form
    {
        public PlainFileViewerForm(DortatroFile file)
        {
            if (!file.FileInfo.Exists)
                throw new FileNotFoundException("File not found", file.FullPathName);

            Text = file.FullFileName;
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;

            if (file.Type == DortatroFileType.Image)
            {
                // A copy is shown, so the file itself is not kept open while the window is.
                Image picture;
                using (Image image = Image.FromFile(file.FullPathName))
                    picture = new Bitmap(image);
                Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = picture, SizeMode = PictureBoxSizeMode.Zoom });
            }
            else
            {
                Controls.Add(new TextBox
                {
                    Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
                    Text = Describe(file)
                });
            }
        }

        /// <summary>
        /// The file's name, header fields and note, one per line; fields the file lacks are left out.
        /// </summary>
        private static string Describe(DortatroFile file)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(CommonStrings.Text_FileName + ": " + file.FullFileName);
            text.AppendLine(CommonStrings.Text_Type + ": " + file.FileExtension);
            IHeaderInfo header = file.ContainsHeaderInfo ? file.GetHeaderInfo() : null;
            if (header != null)
            {
                if (header.Year > 0)
                    text.AppendLine(CommonStrings.Text_Year + ": " + header.Year);
                AppendField(text, CommonStrings.Text_Make, header.Make);
                AppendField(text, "Model", header.Model);
                AppendField(text, CommonStrings.Text_Component, header.TestSensor);
                AppendField(text, CommonStrings.Text_Condition, header.TestConditionResult);
            }
            if (file.ContainsHeaderInfo)
            {
                text.AppendLine();
                text.Append(file.GetAdditionalInfo());
            }
            return text.ToString();
        }

        private static void AppendField(StringBuilder text, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                text.AppendLine(name + ": " + value);
        }
    }
}

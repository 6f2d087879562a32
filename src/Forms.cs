using System.Drawing;
using System.Windows.Forms;

namespace ZalvoDex {
    /// <summary>
    /// Keeps each form's position and size in PSettings under the form's Name, so a form opens
    /// where it was last closed.
    /// </summary>
    public class Forms {
        static readonly Forms forms = new Forms();

        public static Forms Inst {
            get {
                return forms;
            }
        }

        /// <summary>
        /// A form never saved keeps its own start position and size.
        /// </summary>
        public void LoadPosAndSize(Form form) {
            int x = PSettings.Inst.LoadInt(form.Name + "X", int.MinValue);
            if (x == int.MinValue) {
                return;
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, PSettings.Inst.LoadInt(form.Name + "Y", form.Top));
            form.Size = new Size(PSettings.Inst.LoadInt(form.Name + "Width", form.Width),
                PSettings.Inst.LoadInt(form.Name + "Height", form.Height));
        }

        /// <summary>
        /// A minimized or maximized form saves its normal bounds.
        /// </summary>
        public void SavePosAndSize(Form form) {
            Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            PSettings.Inst.SaveObject(form.Name + "X", r.X);
            PSettings.Inst.SaveObject(form.Name + "Y", r.Y);
            PSettings.Inst.SaveObject(form.Name + "Width", r.Width);
            PSettings.Inst.SaveObject(form.Name + "Height", r.Height);
        }
    }
}

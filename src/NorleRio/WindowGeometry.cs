using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NorleRio
{
    /// <summary>
    /// Keeps a form's location, size and window state as "x,y,width,height,state".
    /// </summary>
    public static class WindowGeometry
    {
        public static string GeometryToString(Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}",
                bounds.X, bounds.Y, bounds.Width, bounds.Height, form.WindowState);
        }

        /// <summary>
        /// An empty or unreadable string leaves the form as its designer made it.
        /// </summary>
        public static void GeometryFromString(string geometry, Form form)
        {
            string[] parts = (geometry ?? string.Empty).Split(',');
            int[] values = new int[4];
            FormWindowState state;
            if (parts.Length != 5 || !Enum.TryParse(parts[4], out state))
            {
                return;
            }
            for (int i = 0; i < 4; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]))
                {
                    return;
                }
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(values[0], values[1], values[2], values[3]);
            // A window closed minimized comes back in its normal state.
            form.WindowState = state == FormWindowState.Minimized ? FormWindowState.Normal : state;
        }
    }
}

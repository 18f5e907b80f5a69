/*
 * A TrackBar subclass that takes its parent's background colour when its control is created, so it
 * blends into the surface behind it.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace Drarivel
{
    partial class classGlobal
    {
        //########################################VYLISTOVANIE##########################################
        public class MyTransparentTrackBar : TrackBar
        {
            protected override void OnCreateControl()
            {
                // Set the control's BackColor to the actual transparent color.
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // Without a parent yet, the default colour stays.
                if (Parent != null)
                    BackColor = Parent.BackColor;

                base.OnCreateControl();
            }
        }
    }
}

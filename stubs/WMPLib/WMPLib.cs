/*
 * Stand-in for Windows Media Player (the WMPLib COM types and the AxWMPLib control), a device not
 * rebuilt here: it plays nothing, it keeps the URL it was given and whether play or stop was last
 * called.
 */
namespace WMPLib
{
    public class IWMPControls
    {
        public bool Playing { get; private set; }

        public void play()
        {
            Playing = true;
        }

        public void stop()
        {
            Playing = false;
        }
    }

    public class WindowsMediaPlayer
    {
        private readonly IWMPControls controlsValue = new IWMPControls();

        public string URL { get; set; }

        public IWMPControls controls
        {
            get { return controlsValue; }
        }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : System.Windows.Forms.Control
    {
        private readonly WMPLib.IWMPControls controls = new WMPLib.IWMPControls();

        public string URL { get; set; }

        public WMPLib.IWMPControls Ctlcontrols
        {
            get { return controls; }
        }
    }
}

using System.Drawing;

namespace HTO
{
    /// <summary>
    /// A struct with no initialiser, so every colour starts as the default empty Color until
    /// assigned.
    /// </summary>
    public struct STATUS_COLOR
    {
        public Color PASS_COLOR;
        public Color FAIL_COLOR;
        public Color WARN_COLOR;
        public Color DEFAULT_COLOR;
        public Color IDLE_COLOR;
        /// <summary>
        /// The background color for the Last Status line, which is set to IDLE at start of
        /// new test and set PASS/FAIL instead of the determined status value color at the end.
        /// </summary>
        public Color BCKGRND_IDLE, BCKGRND_DEFAULT;
        public Color BCKGRND_PASS, BCKGRND_FAIL;
    }
}

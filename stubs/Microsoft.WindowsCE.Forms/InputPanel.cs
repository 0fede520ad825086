// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the soft keyboard of a Windows CE device,
// which no package serves off the device. It keeps the state the programs set and shows nothing.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        /// <summary>
        /// True while the soft keyboard would be shown.
        /// </summary>
        public bool Enabled { get; set; }
    }
}
